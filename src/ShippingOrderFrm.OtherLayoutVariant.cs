/*
 * Edit form for a shipping order: a header of sender, receiver, date and order code, plus a grid
 * of detail lines. The overridden hooks load and bind the controls, fill them from the edited
 * header or a freshly generated order code, reload the detail lines, validate them, and copy the
 * controls back into a VShippingOrderHeader. State is shared through two fields: the list bound to
 * the grid and the allow-edit flag read from configuration. LoadGrdDetail must run before any
 * SetEditState call, because that call reads the flag. A selection handler writes values picked in
 * another form into the current grid row.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using ZalbeRio.Common;
using ZalbeRio.BLL;
using ZalbeRio.Config;
using ZalbeRio.Data;
using ZalbeRio.DevControlEx;
using DevExpress.XtraBars;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors;
using DevExpress.LookAndFeel;
using DevExpress.XtraGrid;


namespace RaldeRel
{
    public partial class ShippingOrderFrm : BaseOrderFrm
    {
        #region 装载前

        /// <summary>
        /// Empty override; nothing is prepared before the form loads.
        /// </summary>
        protected override void BeforeFormLoad()
        {

        }

        #endregion


        #region 装载后



        /// <summary>
        /// Runs LoadGrdDetail first because it sets bolAllowEditOnAdd, which the edit-state choice
        /// at the end depends on.
        /// </summary>
        protected override void AfterFormLoad()
        {
            //装载表格
            LoadGrdDetail();

            //绑定发货人
            BindSend();

            //绑定收货人
            BindReceive();

            DefaultDate();

            // The grid becomes editable only when configuration enabled editing on add; otherwise
            // it is read-only.
            SetEditState(bolAllowEditOnAdd == true ? EditStatus.EdittingOnAdd : EditStatus.ReadOnly);
        }


        #endregion

        #region 绑定发货人
        /// <summary>
        /// 绑定发货人
        /// </summary>
        private void BindSend()
        {
            //发货客户             
            CommonHelper.BindCom_T(cboSend, UserManager.CurrentUser.CompanyId);

            //发货地址
            ComboBoxEditHelper.SetTextValue(cboSendAddress, UserManager.CurrentUser.CompanyAddress,0 );

            // Sender contact starts blank, while the address is pre-filled with the current user's
            // company address and the value 0.
            ComboBoxEditHelper.SetTextValueEmpty(cboSendUser);
        }

        #endregion

        #region 绑定收货人
        /// <summary>
        /// 绑定收货人
        /// </summary>
        private void BindReceive()
        {
            //收货客户             
            CommonHelper.BindCom_T(cboReceive);

            //收货地址
            ComboBoxEditHelper.SetTextValue(cboReceiveAddress, "",0 );

            // The receiver has no default: its address is set to empty text with value 0, and its
            // contact is cleared.
            ComboBoxEditHelper.SetTextValueEmpty(cboReceiveUser);

        }
        #endregion

        #region 默认日期
        /// <summary>
        /// 默认日期
        /// </summary>
        private void DefaultDate()
        {
            // Uses the full current date and time, not just the date.
            txtOrderDt.DateTime = DateTime.Now;

        }
        #endregion


        #region 加载表格

        /// <summary>
        /// One list instance bound as the grid's DataSource; it is cleared and refilled in place,
        /// so the grid keeps the same object.
        /// </summary>
        List<VShippingOrderDetails> arrVShippingOrderDetails = new List<VShippingOrderDetails>();

        /// <summary>
        /// Set true by LoadGrdDetail when the config value is "YES"; nothing in this file sets it
        /// back to false.
        /// </summary>
        bool bolAllowEditOnAdd = false;

        private void LoadGrdDetail()
        {
            string editTab = ConfigManager.GetValueToString("AllowEditOnAdd");
            // Exact, case-sensitive comparison: "yes" or "Yes" leaves the flag unchanged.
            if (editTab == "YES")
            {
                bolAllowEditOnAdd = true;
            }

            // Clearing before rebinding empties the grid, so that callers such as GridBindData can
            // AddRange without duplicating rows.
            arrVShippingOrderDetails.Clear();
            grdDetail.DataSource = arrVShippingOrderDetails;
        }

        #endregion      


        #region 装载数据

        /// <summary>
        /// Splits on add versus edit: a new order gets defaults and a generated code, while an
        /// existing one is copied from EditItem into the controls.
        /// </summary>
        protected override void FormToData()
        {
            //公司名称
            txtCompanyName.Text = UserManager.CurrentUser.CompanyName;

            if (this.IsAddMode)// 新增
            {
                // On add, the sender is forced to the user's own company and locked.
                ComboBoxEditHelper.SetTextValue(cboSend, UserManager.CurrentUser.CompanyName, UserManager.CurrentUser.CompanyId);

                cboSend.Enabled = false;
                
                DefaultDate();

                //单据编号
                string code = ShippingOrderManager.GetNewOrderCode(3);
                //编码规则未明确时
                if (string.IsNullOrEmpty(code))
                {
                    txtShipOrderCode.Enabled = true;
                }

                txtShipOrderCode.Text = code;

                SetEditState(bolAllowEditOnAdd == true ? EditStatus.EdittingOnAdd : EditStatus.ReadOnly);
            }
            else
            {
                // Cast to VShippingOrderHeader; in edit mode EditItem must be of that type.
                VShippingOrderHeader shortt = (VShippingOrderHeader)this.EditItem;

               //单据日期
                txtOrderDt.DateTime = shortt.OrderDt;

                PropertyBind(typeof(VShippingOrderHeader));


                //绑定发货客户
                CommonHelper.BindCom_T(cboSend, shortt.SendCompanyId, shortt.SendCompany);

                //绑定收货客户
                CommonHelper.BindCom_T(cboReceive, shortt.ReceiveCompanyId, shortt.ReceiveCompany);
            }


        }

        #endregion

        #region 新增
        /// <summary>
        /// 新增，父类调用
        /// </summary>
        protected override void OnAdd()
        {
            
            // Empties the detail list so a new order starts with no rows.
            LoadGrdDetail();

            // On add the code box is always unlocked, unlike FormToData, which unlocks it only
            // when no code was generated.
            this.txtShipOrderCode.Enabled = true;

            //默认日期
            DefaultDate();

            cboSendUser.Text = string.Empty;
            cboReceiveUser.Text = string.Empty;

            cboSendAddress.Text = string.Empty;

            txtSendTel.Clear();

            cboReceive.ClearValue();

            cboReceiveAddress.Text = string.Empty;

            cboReceiveUser.Text = string.Empty;

            txtReceiveTel.Clear();

           

            ZalbeRio.DevControlEx.GroupControlHelper.SetReadonly(this.grpMain, true);


        }
        #endregion


        #region 编辑表体

        /// <summary>
        /// Reloads the details: LoadGrdDetail clears the shared list, the stored rows for
        /// PrimaryKeyValue are appended, and the grid is refreshed, because the list was changed in
        /// place.
        /// </summary>
        protected override void GridBindData()
        {

            LoadGrdDetail();

            List<VShippingOrderDetails> find = ShippingOrderManager.Get_VShippingOrderDetails(PrimaryKeyValue);

            arrVShippingOrderDetails.AddRange(find);

            grdDetail.RefreshDataSource();

        }

        #endregion


        #region 保存前检验

        /// <summary>
        /// Returning false stops the save; all checks are in CheckMain.
        /// </summary>
        protected override bool BeforeFormSave()
        {

            //检查主控件
            if (!CheckMain())
            {
                return false;
            }

            return true;
        }


        #region 检查主控件

        /// <summary>
        /// Checks run in a fixed order: code, receiver company, receiver contact, then the detail
        /// rows. The first failure shows its message and returns false.
        /// </summary>
        private bool CheckMain()
        {



            //检查单据编码 是否为空
            if (string.IsNullOrEmpty(txtShipOrderCode.Text))
            {
                BaseFrm.MsgBox("单据编码不能为空");
                return false;
            }


            //检查收货公司 是否为空
            if (cboReceive.ControlToID() <= 0)
            {
                BaseFrm.MsgBox("收货公司不能为空");
                return false;
            }

            //检查收货人 是否为空
            if (string.IsNullOrEmpty(cboReceiveUser.Text))
            {
                BaseFrm.MsgBox("收货人不能为空");
                return false;
            }

          


            #region 检查表格明细数据
            //检验表格明细数据
            grdViewDetail.PostEditor();

            //是否有编辑行
            if (grdViewDetail.IsEditing)
            {
                // The active cell editor is posted and validated first, so a value still being
                // typed is included in the row checks below.
                if (grdViewDetail.ActiveEditor != null)
                {
                    grdViewDetail.ActiveEditor.DoValidate();
                }
            }

            //获取表格明细数据
            List<VShippingOrderDetails> findDetail = grdDetail.DataSource as List<VShippingOrderDetails>;
            //是否有数据
            if (findDetail.Count <= 0)
            {
                // An order with no detail rows is rejected.
                BaseFrm.MsgBox("无表体数据不能保存");
                return false;
            }
            //商品数量不能为空或等于0 的 数据
            List<VShippingOrderDetails> find_DetailGoodsCount = (from p in findDetail
                                                        where p.Count <= 0
                                                        select p).ToList<VShippingOrderDetails>();
            //存在  报错
            if (find_DetailGoodsCount.Count > 0)
            {
                // Any row with Count zero or negative blocks the save; for example, counts 5 and 0
                // fail because of the second row.
                BaseFrm.MsgBox("表体商品数量不能为空或等于0");
                return false;
            }
            #endregion

            return true;
        }
        #endregion


        #endregion

        #region 保存到实体


        /// <summary>
        /// In add mode a new header is created before the assignments below, since each assignment
        /// casts EditItem.
        /// </summary>
        protected override void DataToModel()
        {


            if (this.IsAddMode)//新增时
            {
                this.EditItem = new VShippingOrderHeader();
            }

            //单据日期
            ((VShippingOrderHeader)this.EditItem).OrderDt = txtOrderDt.DateTime;

            //制单人
            ((VShippingOrderHeader)this.EditItem).CreatedUser = UserManager.CurrentUser.UserName;

            //订单号
            ((VShippingOrderHeader)this.EditItem).ShipOrderCode = txtShipOrderCode.Text.Trim();


            ((VShippingOrderHeader)this.EditItem).CompanyId = UserManager.CurrentUser.CompanyId;


            ((VShippingOrderHeader)this.EditItem).CompanyName = txtCompanyName.Text.Trim();

         

            //发货公司
            ((VShippingOrderHeader)this.EditItem).SendCompanyId = ComboBoxEditHelper.ControlToID(cboSend);

            ((VShippingOrderHeader)this.EditItem).SendCompany = ComboBoxEditHelper.ControlToVaue(cboSend);

            ((VShippingOrderHeader)this.EditItem).SendAddress = ComboBoxEditHelper.ControlToVaue(cboSendAddress);

            ((VShippingOrderHeader)this.EditItem).SendUser = ComboBoxEditHelper.ControlToVaue(cboSendUser);

            ((VShippingOrderHeader)this.EditItem).SendTel = txtSendTel.Text.Trim();

            //收货公司
            ((VShippingOrderHeader)this.EditItem).ReceiveCompanyId = ComboBoxEditHelper.ControlToID(cboReceive);

            ((VShippingOrderHeader)this.EditItem).ReceiveCompany = ComboBoxEditHelper.ControlToVaue(cboReceive);

            ((VShippingOrderHeader)this.EditItem).ReceiveAddress = ComboBoxEditHelper.ControlToVaue(cboReceiveAddress);

            ((VShippingOrderHeader)this.EditItem).ReceiveUser = ComboBoxEditHelper.ControlToVaue(cboReceiveUser);

            ((VShippingOrderHeader)this.EditItem).ReceiveTel = txtReceiveTel.Text.Trim();

           

            //备注
            ((VShippingOrderHeader)this.EditItem).Remark = txtRemark.Text.Trim();
         
            
            
            // Called after all the explicit field assignments above.
            InfoToModel(typeof(VShippingOrderHeader));
        }

        #endregion


        #region 保存后
        /// <summary>
        /// Takes OrderId from the saved header and stores it in EditItemId, then shows the success
        /// message.
        /// </summary>
        protected override void AfterFormSave()
        {

            int id = ((VShippingOrderHeader)(this.EditItem)).OrderId;

            EditItemId = id;

            CommonFuc.ShowSuccessDialog("保存成功！");
        }


        #endregion


        #region 格拉子尉

        #region 从基础数据中获取数据

        #region 加载选取界面

        #region 获取数据后赋值

        #region 收获选取的数据

        /// <summary>
        /// Handles a selection from a picker form. The sender's Tag picks the lookup branch, and
        /// TagData is the column-name prefix; for example, with TagData "cust" the results go to
        /// "custid", "custcode" and "custname".
        /// </summary>
        void frm_OnSelectChanged(object sender, DataSelectEventArgs args)
        {
            string tagDataType = "",TagData = "";

            if (sender is BaseFrm)
            {
                if (((BaseFrm)sender).Tag != null)
                {
                    tagDataType = ((BaseFrm)sender).Tag.ToString();
                }

                if (((BaseFrm)sender).TagData != null)
                {
                    TagData = ((BaseFrm)sender).TagData.ToString();
                }
            }
            
            // Results must hold at least three entries, read as id, code and name in that order.
            this.grdViewDetail.SetRowCellValue(args.EditRowHandle, TagData +"id", args.Results[0]);

            this.grdViewDetail.SetRowCellValue(args.EditRowHandle, TagData +"code", args.Results[1]);

            this.grdViewDetail.SetRowCellValue(args.EditRowHandle, TagData +"name", args.Results[2]);
           

            // Customer loads the customer and fills "customertype" from its category; Supplier
            // writes a fixed label to "suppliertype"; any other tag sets only the three columns
            // above.
            switch (tagDataType)
            {
                case "Customer":
                    TCustomer ObjCustomerInfo = CustomerManager.Get(args.GetPrimaryKeyValue());
                    this.grdViewDetail.SetRowCellValue(args.EditRowHandle, "customertype", CommonHelper.GetComInfoType_T(ObjCustomerInfo.CustomerCategory));
                    break;

                case "Supplier":
                SupplierInfo ObjSupplierInfo = SupplierManager.Get(args.GetPrimaryKeyValue());
                this.grdViewDetail.SetRowCellValue(args.EditRowHandle, "suppliertype", "供应商");

                break;

              

            }

        }

        #endregion

        #endregion

        #endregion

        #endregion

        #endregion

    }
}
