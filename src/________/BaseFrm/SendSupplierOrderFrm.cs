using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Reflection;
using DevExpress.XtraRichEdit;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using ZalbeRio.Common;
using ZalbeRio.Data;
using ZalbeRio;
using ZalbeRio.BLL;
using ZalbeRio.DevControlEx;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraPrinting;

namespace RaldeRel
{
    public partial class SendSupplierOrderFrm : BaseOrderFrm
    {
        #region 事件处理

        protected override void Update_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            //保存前 Message
            if (!UpdateData())
            {
                return;
            }

            UpdateLaterEvent eventType = CheckUpdate();

            //是否需要关闭窗体
            if (eventType == UpdateLaterEvent.Close)
            {
                this.Close();
                return;
            }

            if (eventType == UpdateLaterEvent.CheckAndClose)
            {
                CheckYes(false);
                this.Close();
                return;
            }


            if (eventType == UpdateLaterEvent.CheckAndPrint)
            {
                CheckYes(false);

                //保存审核后自动打印
                if (IsAuthorityAndList(this.ModuleID, ActionType.Print))
                {
                    SendSupplierOrderFrm_Load(null, null);
                    PrintOrder_ItemClick(null, null);
                }
                return;
            }

            if (eventType == UpdateLaterEvent.CheckAndStop)
            {
                CheckYes(false);
                return;
            }

            if (eventType == UpdateLaterEvent.CheckAndNew)
            {
                CheckYes(false);

                if (IsAuthorityAndList(this.ModuleID, ActionType.New))
                {
                    AddOrder_ItemClick(null, null);
                }
            }

        }

        protected override void Cancel_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            
        }

        protected override void PrintView_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (!IsAuthorityAndList(this.ModuleID, ActionType.Print))
            {
                return;
            }

            LoadRptDataEventHandler addFun = new LoadRptDataEventHandler(LoadRptData);

            Print(ModuleID, addFun, true, dgv.RowCount, -1);
        }

        protected override void Print_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (!IsAuthorityAndList(this.ModuleID, ActionType.Print))
            {
                return;
            }

            LoadRptDataEventHandler addFun = new LoadRptDataEventHandler(LoadRptData);

            Print(ModuleID, addFun, false, dgv.RowCount,-1);
        }

        private void AddRow_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            Edit();
        }

        private void DeleteRow_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (!MsgBox("您确实要删除数据？", MsgType.Ask))
            {
                return;
            }
            string ids = dgv.GetStringSelectRowsList("ID");

            DetailItems = gcMain.DataSource as List<VSendSupplierOrderDetails>;

            var items = DetailItems.Where(o => ids.Contains(o.ID.ToString())).ToList();
            foreach (var item in items)
            {
                DetailItems.Remove(item);
            }

            gcMain.SetDataSourceEx(DetailItems);
            gcMain.RefreshDataSource();
        }

        private void btnNewProduct_Click(object sender, EventArgs e)
        {
            Edit();
        }

        protected override void UpdateColumnWidth_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            dgv.UpdateColumnWidth(this.ModuleID);
        }

        protected override void CopyToAll_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            string fieldName = dgv.FocusedColumn.FieldName;

            object focusedCellValue = dgv.GetFocusedRowCellValue(fieldName);
            if (focusedCellValue == null || focusedCellValue.ToString() == "")
            {
                return;
            }

            string CopyValue = dgv.FocusedValue.GetStringValue("");
            for (int i = 0; i <= dgv.RowCount - 1; i++)
            {
                dgv.SetRowCellValueEx(i, fieldName, CopyValue);
            }
        }

        protected override void CopyCell_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            dgv.CopyFocusedRowCell();
        }

        private void cboWarehouse_TextChanged(object sender, EventArgs e)
        {
            //由于需要给DetailItems逐行赋值，所以先判断是否初始化完成
            if (!IsLoadDataCompleted())
            {
                return;
            }

            DetailItems.SetWarehouseID(cboWarehouse);
            gcMain.SetDataSourceEx(DetailItems);
            gcMain.RefreshDataSource();
        }

        #endregion

        #region 自定义函数

        /// <summary>
        ///  载入订单项
        /// </summary>
        private void LoadOrderItem()
        {
            if (InitID > 0)
            {
                SendSuppOrderManager.GetOrder(InitID, out OrderItem, out DetailItems);
            }
        }

        /// <summary>
        /// 审核
        /// </summary>
        private void CheckYes(bool allowMsgbox=true)
        {
            if (!IsAuthorityAndList(this.ModuleID, ActionType.CheckYes))
            {
                return;
            }

            if (InitID <= 0)
            {
                return;
            }

            if (allowMsgbox)
            {
                if (!MsgBox("您确实要审核当前订单？", MsgType.Ask))
                {
                    return;
                }
            }

            using (WaitDialog wd = new WaitDialog(DialogType.AutoCheck))
            {
                ReturnInfo result = SendSuppOrderManager.GetCheckYesResult(InitID);
                if (result.result != 1)
                {
                    MsgBox(result.returnInfo, MsgType.Msg);
                    return;
                }

                LogWrite(this, MethodInfo.GetCurrentMethod(), ActionType.CheckYes, "审核订单_" + txtOrderCode.Text);

                LoadOrderItem();

                SetEditState(EditStatus.View);

                this.OnChanged(new DataEventArgs(true, null));
            }
        }

        protected override void Edit(int primaryKeyValue = 0)
        {
            int? SupplierId = cboSupplier.GetIDValue().ToNullInt();

            if (SupplierId == null || string.IsNullOrEmpty(cboSupplier.Text))
            {
                MsgBox("请选择" + lblSupplier.Text, MsgType.Msg);
                cboSupplier.Focus();
                return;
            }

            int? WarehouseID = cboWarehouse.GetIDValue().ToNullInt();

            if (WarehouseID == null || string.IsNullOrEmpty(cboWarehouse.Text))
            {
                MsgBox("请选择" + lblWarehouse.Text, MsgType.Msg);
                cboWarehouse.Focus();
                return;
            }

            List<string> ExitsOrderProductIDs = dgv.GetStringList("ProductID");

            OrderSelectHelperFrm frm = new OrderSelectHelperFrm(ZalbeRio.BLL.ModuleID.SendSupplierOrderHelper, WarehouseID.Value, ZalbeRio.BLL.ObjectType.Supplier, SupplierId, ExitsOrderProductIDs);
            frm.OrderDetailsEdit += new OrderDetailsEditEventHandler(this.AddRow);
            frm.ShowFormEx(this);
        }

        #endregion

        #region 委托成员

        //数据改变事件
        private void OnChanged(DataEventArgs e)
        {
            if (baq != null)
            {
                baq(e);
            }
        }

        #endregion

        #region 自定义范型方法

        protected override void SetEditState(EditStatus state)
        {
            CurrentEditState = state;

            switch (state)
            {
                case EditStatus.New:
                    btnNewProduct.Visible = true;

                    lblBarCodeTip.Visible = true;
                    txtBarCode.Visible = true;

                    gpTitle.Visible = false;

                    dgv.OptionsBehavior.ReadOnly = false;

                    Add();

                    break;

                case EditStatus.View:
                    btnNewProduct.Visible = false;

                    lblBarCodeTip.Visible = false;
                    txtBarCode.Visible = false;

                    gpTitle.Visible = true;
                    dgv.OptionsBehavior.ReadOnly = true;

                    break;
            }

            bool? CheckState = null;
            if (OrderItem != null)
            {
                CheckState = OrderItem.CheckState;
            }

            SetOrderToolBarState(bmMain, state, CheckState);
        }

        #endregion

        #region 自定义函数

        /// <summary>
        /// 添加新订单
        /// </summary>
        private void Add()
        {
            txtOrderDt.Text = DateTime.Now.ToString("yyyy-MM-dd");
            txtCreatedUser.Text = CurrentUser.UserName;

            VUser tempUser = (VUser)CurrentUser;
            cboOrderUser.SetIDValue(tempUser.ID);
            cboOrderUser.Text = tempUser.UserName;

            cboSupplier.SetIDValue(null);

            cboSupplier.Text = "";

            DetailItems.SetWarehouseID(cboWarehouse);
            gcMain.SetDataSourceEx(DetailItems);
            gcMain.RefreshDataSource();

            txtRemark.Text = "";

            txtSupplierUser.Text = "";
            txtSupplierTel.Text = "";
            txtSupplierAddress.Text = "";

            txtOrderCode.SetIDValue(null);

            txtBarCode.Visible = true;


        }

        #endregion

    }
}
