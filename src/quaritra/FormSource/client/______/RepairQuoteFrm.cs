using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using ZalbeRio.BLL;
using ZalbeRio.Common;
using ZalbeRio.Data;
using ZalbeRio.DevControlEx;
using System.Reflection;
using DevExpress.XtraGrid.Columns;

namespace RaldeRel
{
    /// <summary>
    /// 维修报价单详细信息表单类
    /// </summary>
    public partial class RepairQuoteOrderFrm : BaseOrderFrm
    {
        #region 显示数据

        /// <summary>
        /// 显示数据
        /// </summary>
        protected override void LoadData()
        {
            ZalbeRio.BLL.VCustomerReturnOrderList line = null;
            dgvRepairInfo.SetColumnsVisible(40);
            if (CurrentEditState == EditStatus.New)
            {
                line = (ZalbeRio.BLL.VCustomerReturnOrderList)GetParentEntity(SerialNumber);
                if (line == null)
                {
                    return;
                }
                SetComboBoxValue(cboCustomer, (ObjectType)line.ClientClass, line.ClientID);
                txtCustomerTel.Text = line.CustomerUserTEL;
                txtCustomerAddress.Text = line.CustomerAddress;
                txtCustomerUser.Text = line.CustomerUser;
                SetComboBoxValue(cboWarehouse, line.WarehouseType, line.WarehouseID);
                txtProductGuid.Text = line.GuID;
                txtBarCode.Text = line.BarCode;
                SetComboBoxValue(cboProduct, line.ProductID);
                cboProduct.Text = line.ProductName;
                txtProductProblems.Text = line.ReturnProblem;
                txtDetailsRemark.Text = line.DetailsRemark;
                if (CurrentPageName.EqualsEx("RepairQuoteFrm_New"))
                {
                    //返修信息表格
                    gcRepairInfo.SetDataSource(new List<VRepairQuoteOrderDetails>());
                }
                else if (CurrentPageName.EqualsEx("RepairQuoteFrm_RepairSelect"))
                {
                    //程序产品表格
                    gcProduct.SetDataSource(new List<VRepairProductPartsList>());
                }
            }
            else
            {
                LoadOrderItem();
                if (OrderItem != null)
                {
                    txtOrderCode.Text = OrderItem.OrderCode;
                    txtOrderDt.SetTextValue(OrderItem.OrderDt);
                    ButtonEditHelper.SetTextValue(cboOrderUser, OrderItem.MakedUser, null);
                    SetComboBoxValue(cboCustomer, OrderItem.ObjectType, OrderItem.ObjectID);
                    txtCustomerTel.Text = OrderItem.CustomerUserTEL;
                    txtCustomerAddress.Text = OrderItem.CustomerAddress;
                    txtCustomerUser.Text = OrderItem.CustomerUser;
                    SetComboBoxValue(cboWarehouse, OrderItem.WarehouseType, OrderItem.WarehouseID);
                    txtProductGuid.Text = OrderItem.GuID;
                    txtBarCode.Text = OrderItem.BarCode;
                    SetComboBoxValue(cboProduct, OrderItem.ProductID);
                    cboProduct.Text = OrderItem.ProductName;
                    txtProductProblems.Text = OrderItem.ProductProblems;
                    txtRemark.Text = OrderItem.Remark;
                    txtDetailsRemark.Text = OrderItem.DetailsRemark;
                    if (OrderItem.PlanCompleteDt != null)
                    {

                        var dt = OrderItem.PlanCompleteDt;
                        txtPlanCompletedDt.Text = dt.Value.ToString("yyyy-MM-dd");

                    }
                    if (CurrentPageName.EqualsEx("RepairQuoteFrm_New"))
                    {
                        //返修信息表格
                        gcRepairInfo.SetDataSource(OrderDetails);
                    }
                }
            }
        }
        #endregion

        #region 加载包含改变事件
        private void LoadData(DataProblemEventArgs e)
        {
            if (e.IsChanged && e.Entity != null)
            {
                (gcRepairInfo.DataSource as List<VRepairQuoteOrderDetails>).Add((VRepairQuoteOrderDetails)e.Entity);
                gcRepairInfo.RefreshDataSource();
            }
        }
        #endregion
        /// <summary>
        /// 编辑
        /// </summary>
        protected override void Edit(int primaryKeyValue = 0)
        {
            if (IsAuthority(this.GetType().Name, ActionType.New, true))
            {
                if (CurrentPageName.EqualsEx("RepairQuoteFrm_New"))
                {
                    AddRepairCheckFrm fm2 = new AddRepairCheckFrm(AdditionalUserLimit, SerialNumber, 0, "");
                    fm2.DataChanged += AddRepairRow;
                    fm2.Show(this);
                    return;
                }
                if (CurrentPageName.EqualsEx("RepairQuoteFrm_RepairSelect"))
                {
                    OrderSelectHelperFrm fm1 = new OrderSelectHelperFrm(ModuleID.RepairQuoteOrder, -1, ObjectType.Customer, cboCustomer.EditValue.ToInt(0), GridViewHelper.GetStringList(dgvProduct, "ProductID"));
                    fm1.DataChanged += AddProductRow;
                    fm1.Show(this);
                }
            }
        }
        /// <summary>
        /// 删除
        /// </summary>
        private void Delete()
        {
            RepairState repairState;
            if (IsAuthority(this.GetType().Name, ActionType.Delete, true))
            {
                repairState = TestProductManager.CheckRepairState(SerialNumber);
                if (repairState == RepairState.RepairQuote)
                {
                    ShowMsg("订单已经报价，无法修改" + repairState.ToString());
                    return;
                }
                if (!MsgBox("确认报价单已经确认，是否删除报价单？", MsgType.Alarm))
                {
                    return;
                }
                ReturnInfo info = new ReturnInfo(1, "");
                if (CurrentPageName.EqualsEx("RepairQuoteFrm_New"))
                {
                    info = (ReturnInfo)vRepairQuoteOrderDetailsManager.Delete(GridViewHelper.GetFocusedValue(dgvRepairInfo, "GuID", 0));
                }
                else if (CurrentPageName.EqualsEx("RepairQuoteFrm_RepairSelect"))
                {
                    info = (ReturnInfo)VRepairProductPartsManager.Delete(GridViewHelper.GetFocusedValue(dgvRepairInfo, "PartsGuID", 0));
                }
                if (info.State == 1)
                {
                    LoadData();
                }
                else
                {
                    ShowMsg("删除失败！");
                }
            }
        }
        #region 返修确认功能
        private void CheckYes(bool allowMsgbox = true)
        {

            if (IsAuthorityAndList(this.GetType().Name, ActionType.CheckYes, true))
            { 
                if (CheckRepairRow() > 0)
                {
                    if (allowMsgbox)
                    {
                        if (!MsgBox("是否返修已确认？", MsgType.Ask))
                        {
                            return;
                        }
                    }

                    WaitDialog dlg = new WaitDialog(DialogType.Check);
                    try
                    { 
                        ReturnInfo info = (ReturnInfo)BaoJiaCommonSer.CheckRepairOrdYes(CheckRepairRow());
                        if (info.State == 1)
                        {
                            LogWrite(this, MethodInfo.GetCurrentMethod(), ActionType.CheckYes, "返修报价单" + txtOrderCode.Text);
                        }
                        else
                        {
                            MsgBox(info.Description, MsgType.Msg);
                            return;
                        }
                        LoadOrderItem();
                        LoadData();
                        CurrentEditState = EditStatus.View;
                        DataEventArgs e = new DataEventArgs(true, null);
                        OnChanged(e);
                    }
                    finally
                    {
                        dlg.Close();
                    }
                }
                else
                {
                    return;
                }
                   
            }
        }
        #endregion
        #region 取消返修确认功能
        private void CheckNo()
        {
           

            if (IsAuthority(this.GetType().Name, ActionType.CheckNo, true))
            {
                var Id = txtOrderCode.EditValue.ToInt(0);
                if (Id > 0)
                {
                    ReturnInfo info = (ReturnInfo)BaoJiaCommonSer.CheckRepairOrdNo(Id);
                    if (info.State != 1)
                    {
                        ShowMsg(info.Description);
                    }
                }
                else
                {
                    ShowMsg("单据未保存！");
                }
            }
        }
        #endregion
        #region 新增
        /// <summary>
        /// 新增
        /// </summary>
        private void Add()
        {
            VUser user = VUserManager.GetCurrentUser();
            txtOrderDt.SetServerDate();
            SetComboBoxValue(cboOrderUser, user.UserID);
            cboOrderUser.Text = user.Name;
            SetComboBoxValue(cboWarehouse, VWarehouseManager.GetDefault().GuID);
            cboWarehouse.Text = VWarehouseManager.GetDefault().Name;

            txtOrderCode.Text = (-1).ToString();
            txtCreatedUser.Text = VUserManager.GetCurrentUser().Name;

            List<VProductProblemsList> lineList = TestProductManager.GetList(SerialNumber, new RepairState[0]);
            if (lineList != null)
            {
                int serialNumber = 1;
                StringBuilder sb = new StringBuilder();
                foreach (var item in lineList)
                {
                    sb.AppendFormat("{0}、{1}；\r\n ", serialNumber++, item.TestContent);
                }
                txtTestContent.Text = sb.ToString();

                serialNumber = 1;
                sb = new StringBuilder();
                foreach (var item in lineList)
                {
                    sb.AppendFormat("{0}、{1}；\r\n ", serialNumber++, item.ResolventContent);
                }
                txtResolventContent.Text = sb.ToString();
            }
        }
        #endregion
    }
}
