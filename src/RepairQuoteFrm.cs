/*
 * Fills and edits a repair quote order form and handles its detail rows, product rows and
 * confirm/cancel actions. LoadData fills the header from a customer return order when the form is
 * new, or from OrderItem otherwise, and binds only the grid of the active tab. Edit opens a
 * modeless child form for the active tab, and that form's DataChanged event feeds AddRepairRow or
 * AddProductRow. Delete, CheckYes and CheckNo call the managers and then reload or report the
 * message. CurrentPageName decides which grid each action uses, and SerialNumber keys the return
 * order and problem lookups.
 */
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
            dgvRepairInfo.SetIndicatorWidth(40);
            // A new form takes the customer, warehouse and product from the customer return order
            // for SerialNumber, and leaves the order code, date and user unset here.
            if (CurrentEditState == EditStatus.New)
            {
                line = CustomerReturnOrderManager.GetList(SerialNumber);
                if (line == null)
                {
                    // When no return order is found, every field stays empty and no grid gets a
                    // data source.
                    return;
                }
                cboCustomer.SetTextValue(line.CustomerName, line.CustomerId);
                txtCustomerTel.Text = line.CustomerMobile;
                txtCustomerAddress.Text = line.CustomerAddress;
                txtCustomerUser.Text = line.CustomerUser;
                cboWarehouse.SetTextValue(line.WarehouseName, line.WarehouseId);
                txtProductGuid.Text = line.ProductGuid;
                txtBarCode.Text = line.BarCode;
                // The Tag keeps the serial number while Text shows the product name, so later code
                // can read the serial number from the combo.
                cboProduct.Tag = line.SerialNumber;
                cboProduct.Text = line.ProductName;
                txtProductProblems.Text = line.ProductProblems;
                txtDetailsRemark.Text = line.DetailsRemark;
                // Only the active tab's grid gets an empty list. The repair grid needs a
                // List<VRepairQuoteOrderDetails> because LoadData(DataProblemEventArgs) casts its
                // DataSource to that type and adds to it.
                if (CurrentPageName.Equals(tpRepairInfo.Name))
                {
                    //返修信息表格
                    gcRepairInfo.DataSource = new List<VRepairQuoteOrderDetails>();
                }
                else if (CurrentPageName.Equals(tpProducts.Name))
                {
                    //程序产品表格
                    gcProduct.DataSource = new List<VRepairProductPartsList>();
                }
            }
            else
            {
                // LoadOrderItem runs first because the lines below read OrderItem and bind
                // OrderDetails.
                LoadOrderItem();
                if (OrderItem != null)
                {
                    txtOrderCode.Text = OrderItem.OrderCode;
                    txtOrderDt.DateTime = OrderItem.OrderDt;
                    cboOrderUser.Text = OrderItem.OrderUser;
                    cboCustomer.SetTextValue(OrderItem.CustomerName, OrderItem.CustomerId);
                    txtCustomerTel.Text = OrderItem.CustomerMobile;
                    txtCustomerAddress.Text = OrderItem.CustomerAddress;
                    txtCustomerUser.Text = OrderItem.CustomerUser;
                    cboWarehouse.SetTextValue(OrderItem.WarehouseName, OrderItem.WarehouseId);
                    txtProductGuid.Text = OrderItem.ProductGuid;
                    txtBarCode.Text = OrderItem.BarCode;
                    cboProduct.Tag = OrderItem.SerialNumber;
                    cboProduct.Text = OrderItem.ProductName;
                    txtProductProblems.Text = OrderItem.ProductProblems;
                    txtRemark.Text = OrderItem.Remark;
                    txtDetailsRemark.Text = OrderItem.DetailsRemark;
                    // When PlanCompleteDt is null the text box is left as it was, so an earlier
                    // value is not cleared.
                    if (OrderItem.PlanCompleteDt != null)
                    {

                        var dt = OrderItem.PlanCompleteDt;
                        txtPlanCompletedDt.Text = dt.Value.ToString("yyyy-MM-dd");

                    }
                    // This branch binds only the repair info grid and leaves the product grid's
                    // source unchanged.
                    if (CurrentPageName.Equals(tpRepairInfo.Name))
                    {
                        //返修信息表格
                        gcRepairInfo.DataSource = OrderDetails;
                    }
                }
            }
        }
        #endregion

        #region 加载包含改变事件
        /// <summary>
        /// Adds a detail only when the event reports a change and carries a detail.
        /// gcRepairInfo.DataSource must already be a List&lt;VRepairQuoteOrderDetails&gt;, as
        /// LoadData or Add sets it.
        /// </summary>
        private void LoadData(DataProblemEventArgs e)
        {
            if (e.Changed && e.QuoteDetail != null)
            {
                (gcRepairInfo.DataSource as List<VRepairQuoteOrderDetails>).Add(e.QuoteDetail);
                // A plain List raises no change notification, so the grid shows the added row only
                // after this refresh.
                gcRepairInfo.RefreshDataSource();
            }
        }
        #endregion
        /// <summary>
        /// 编辑
        /// </summary>
        protected override void Edit(int primaryKeyValue = 0)
        {
            // Both branches require the New action right rather than an edit right.
            if (IsAuthority(this.CurrentModuleId, ActionType.New, true))
            {
                if (CurrentPageName.Equals(tpRepairInfo.Name))
                {
                    AddRepairCheckFrm fm2 = new AddRepairCheckFrm(State, SerialNumber, 0, "");
                    // The handler is attached before Show. Show(this) is modeless, so Edit returns
                    // at once and rows arrive later through AddRepairRow.
                    fm2.DataChanged += AddRepairRow;
                    fm2.Show(this);
                    return;
                }
                if (CurrentPageName.Equals(tpProducts.Name))
                {
                    // Passes the customer id and the ProductID values already listed in dgvProduct
                    // to the selection form.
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
            if (IsAuthority(this.CurrentModuleId, ActionType.Delete, true))
            {
                repairState = TestProductManager.CheckRepairState(SerialNumber);
                // Deletion is refused once the repair state is RepairQuote, and the message ends
                // with the state's name.
                if (repairState == RepairState.RepairQuote)
                {
                    MsgBox("订单已经报价，无法修改" + repairState.ToString());
                    return;
                }
                if (!MsgBox("确认报价单已经确认，是否删除报价单？", MsgType.Alarm))
                {
                    return;
                }
                // Code starts at 1, so when neither tab is active nothing is deleted but the
                // reload still runs as if it succeeded.
                ReturnInfo info = new ReturnInfo(1, "");
                if (CurrentPageName.Equals(tpRepairInfo.Name))
                {
                    // Deletes by the focused row's PId through TestProductManager, or by PartsId
                    // in the product grid through RepairProductPartsManager.
                    info = TestProductManager.Delete(GridViewHelper.GetIntValue(dgvRepairInfo, "PId", 0));
                }
                else if (CurrentPageName.Equals(tpProducts.Name))
                {
                    info = RepairProductPartsManager.Delete(GridViewHelper.GetIntValue(dgvProduct, "PartsId", 0));
                }
                if (info.Code == 1)
                {
                    // The reload rebinds only the grid of the current tab.
                    LoadData();
                }
                else
                {
                    MsgBox("删除失败！");
                }
            }
        }
        #region 返修确认功能
        /// <summary>
        /// Passing false for allowMsgbox skips the confirmation prompt so a caller can confirm
        /// without asking.
        /// </summary>
        private void CheckYes(bool allowMsgbox = true)
        {

            if (IsAuthorityAndList(this.CurrentModuleId, ActionType.CheckYes, true))
            { 
                // An unsaved order with PrimaryKeyValue 0 or less returns silently, while CheckNo
                // shows a message in the same case.
                if (PrimaryKeyValue > 0)
                {
                    if (allowMsgbox)
                    {
                        if (!MsgBox("是否返修已确认？", MsgType.Ask))
                        {
                            return;
                        }
                    }

                    WaitDialog dlg = new WaitDialog(DialogType.Check);
                    // The finally block closes the wait dialog on the early return after a failure
                    // and on exceptions.
                    try
                    { 
                        ReturnInfo info = RepairQuoteOrderManager.CheckYes(PrimaryKeyValue);
                        if (info.Code == 1)
                        {
                            // The log entry is written only on success. A failure shows the
                            // manager's message and returns before any reload.
                            LogWrite(this, MethodInfo.GetCurrentMethod(), ActionType.CheckYes, "返修报价单" + txtOrderCode.Text);
                        }
                        else
                        {
                            MsgBox(info.Message, MsgType.Msg);
                            return;
                        }
                        // The order matters: OrderItem is reloaded before LoadData reads it, then
                        // the form goes to view state, and only then are listeners told of the
                        // change.
                        LoadOrderItem();
                        LoadData();
                        SetEditState(EditStatus.View);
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
           

            if (IsAuthority(this.CurrentModuleId, ActionType.CheckNo, true))
            {
                // The id comes from txtOrderCode.Tag, not PrimaryKeyValue, and nothing is reloaded
                // after a successful cancel.
                var Id = txtOrderCode.Tag.ToInt(0);
                if (Id > 0)
                {
                    ReturnInfo info = RepairQuoteOrderManager.CheckNo(Id);
                    if (info.Code != 1)
                    {
                        MsgBox(info.Message);
                    }
                }
                else
                {
                    MsgBox("单据未保存！");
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
            VUser user = UserManager.CurrentUser;
            txtOrderDt.SetNow();
            cboOrderUser.Tag = user.UserId;
            cboOrderUser.Text = user.UserName;
            cboWarehouse.Tag = UserManager.CurrentWarehouse.WarehouseId;
            cboWarehouse.Text = UserManager.CurrentWarehouse.WarehouseName;

            // The order code comes from the manager with an argument of -1, and the repair grid
            // gets an empty typed list so rows can be added later.
            txtOrderCode.Text = RepairQuoteOrderManager.GetNewOrderCode(-1);
            txtCreatedUser.Text = UserManager.CurrentUser.UserName;
            gcRepairInfo.DataSource = new List<VRepairQuoteOrderDetails>();

            // An empty RepairState array is passed as the state argument of the problem lookup.
            List<VProductProblemsList> lineList = TestProductManager.GetList(SerialNumber, new RepairState[0]);
            if (lineList != null)
            {
                int serialNumber = 1;
                StringBuilder sb = new StringBuilder();
                foreach (var item in lineList)
                {
                    // Each entry is numbered from 1 and ends with "；", CRLF and a space. For
                    // example, test contents A and B give "1、A；\r\n 2、B；\r\n ".
                    sb.AppendFormat("{0}、{1}；\r\n ", serialNumber++, item.TestContent);
                }
                txtTestContent.Text = sb.ToString();

                // The counter and builder are reset so the resolution list also numbers from 1 and
                // does not repeat the test text.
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
