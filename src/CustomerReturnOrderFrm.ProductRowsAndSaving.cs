/*
 * Handles the product rows and the saving of a customer return order form. LoadDefaultData sets up
 * the grid and the header lookups. RefreshGrid rebuilds the grid columns when data has changed.
 * AddRow turns chosen products into detail rows in DetailItems, which is bound to gcMain.
 * UpdateData checks the header fields, then checks each row through IsVaildDetails, and in New
 * state registers the customer and adds the order. After a successful save it switches the form to
 * View and raises OnChanged.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

using ZalbeRio.BLL;
using ZalbeRio.Common;
using ZalbeRio.DevControlEx;
using ZalbeRio.Data;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Views.Grid;

using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.Data;

namespace RaldeRel
{
    /// <summary>
    /// 售后返修单窗体
    /// </summary>
    public partial class CustomerReturnOrderFrm : BaseOrderFrm
    {
        #region override
        /// <summary>
        /// Hides grouping and the footer, binds each header combo to its lookup source in
        /// select-only mode, formats the order date as year-month-day and makes the created-user
        /// and order-code boxes read-only.
        /// </summary>
        protected override void LoadDefaultData()
        {
            this.dgv.OptionsView.ShowGroupPanel = false;
            this.dgv.OptionsView.ColumnAutoWidth = false;
            this.dgv.OptionsView.ShowFooter = false;
            this.dgv.OptionsView.ShowGroupPanel = false;
            this.dgv.OptionsCustomization.AllowGroup = false;
            DataControlHelper.SetDataGrid(this.cboCustomer, ModuleID.CustomerHelper, ComboboxEditStyle.SelectOnly);
            DataControlHelper.SetDataGrid(this.cboCustomerWebType, ModuleID.WebTypeHelper, ComboboxEditStyle.SelectOnly);
            DataControlHelper.SetDataGrid(this.cboWarehouse, ModuleID.WarehouseHelper, ComboboxEditStyle.SelectOnly);
            DataControlHelper.SetDataGrid(this.cboOrderUser, ModuleID.UserHelper, ComboboxEditStyle.SelectOnly);
            DataControlHelper.SetDataGrid(this.cboShippingCompany, ModuleID.ShippingCompanyHelper, ComboboxEditStyle.SelectOnly);
            //初始设置
            this.txtOrderDt.SetFormatDate();
            this.txtOrderDt.SetFormatDate("yyyy-MM-dd");
            this.txtOrderCode.SetTextAlignment(DevExpress.Utils.HorzAlignment.Center);
            this.txtCreatedUser.SetReadonlyOn();
            this.txtOrderCode.SetReadonlyOn();
            this.dgv.IndicatorWidth = 30;
            this.pnlButtom.Visible = true;
        }
        /// <summary>
        /// Acts only when the event reports a change. It rebuilds the columns for the current
        /// module. Only for a new order does it also reload the combos and turn grid editing on; in
        /// other states Editable is left as it was.
        /// </summary>
        protected override void RefreshGrid(DataEventArgs e)
        {
            if (e.Changed)
            {
                InitGridView(this.dgv,CurrentModuleId,true,true);
                if ((this.CurrentEditState == EditStatus.New))
                {
                    this.dgv.OptionsBehavior.Editable = true;
                    this.LoadCombobox();
                }
            }
        }
        #endregion
        #region 商品录入
        /// <summary>
        /// Returns without any change when the event isn't flagged as changed or carries a null or
        /// empty product list. The default receive mode, warranty and next state are looked up once
        /// and shared by every row added in this call.
        /// </summary>
        private void AddRow(OrderDataEventArgs e)
        {
            if ((e.Changed == false))
            {
                return;
            }
            List<ZalbeRio.Data.VProduct> list = e.ProductList;
            if (list == null)
            {
                return;
            }
            if ((list.Count == 0))
            {
                return;
            }
            MyListItem _aulItem = BaseInfoManager.GetDefaultItem(ModuleID.ReceiveMode);
            MyListItem _reItem = BaseInfoManager.GetDefaultItem(ModuleID.Warranty);
            // Without a default child state of CustomerReturn the whole batch is rejected with a
            // message before any row is appended.
            VRepairState enumItem = RepairStateManager.GetChildrenDefaultState(Convert.ToInt32(RepairState.CustomerReturn));
            if ((enumItem == null))
            {
                BaseFrm.MsgBox(("缺少维修状态：" + (RepairState.CustomerReturn.ToString() + "，无法新增商品。")));
                return;
            }
            foreach (ZalbeRio.Data.VProduct pro in list)
            {
                // The limit is checked before each add. With a limit of 50, 48 existing rows and 5
                // chosen products, 2 rows are added, then the message shows and the loop stops.
                if ((DetailItems.Count >= ProductItem.OrderMaxProductCount))
                {
                    BaseFrm.MsgBox(("一次录入商品的品项超当前限制：" + (ProductItem.OrderMaxProductCount + "条")));
                    break;
                }
                ZalbeRio.BLL.VCustomerReturnOrderDetails item = new ZalbeRio.BLL.VCustomerReturnOrderDetails();
                // The receive date is the date part of the server clock, while CreatedDt below
                // uses the local clock.
                item.ReceiveDt = BaseManager.GetServerDateTime().Date;
                item.ProductId = pro.ProductId;
                item.ProductName = pro.ProductName;
                // Each new row starts with quantity 1, the product's retail price and Bad quality.
                item.Quantity = 1;
                item.Price = pro.RetailPrice;
                item.CreatedDt = DateTime.Now;
                item.DetailsRemark = "";
                item.GoodType = ZalbeRio.BLL.GoodType.Bad.GetValue();
                if ((enumItem != null))
                {
                    item.NextStateId = enumItem.StateId;
                    // The planned completion date is derived from the CustomerReturn state and the
                    // chosen next state.
                    item.PlanCompleteDt = CommonHelper.GetPlanCompletedDt(Convert.ToInt32(RepairState.CustomerReturn), enumItem.StateId);
                }
                else
                {
                    item.NextStateId = Convert.ToInt32(ZalbeRio.BLL.RepairState.Init);
                }
                // Warranty and receive mode are set only when a default exists. A row left without
                // a positive WarrantyId is later rejected by IsVaildDetails.
                if ((_reItem != null))
                {
                    item.WarrantyId = _reItem.Value;
                }
                if ((_aulItem != null))
                {
                    item.ReceiveModeId = _aulItem.Value;
                }
                item.SaleDt = pro.SaleDt;
                // Each row gets a fresh product GUID from StockManager, keyed by the registered
                // customer id.
                item.ProductGuid = StockManager.CreateNewProductGuid(ProductItem.RegeditCustomerID);
                item.BarCode = pro.BarCode;
                item.InvoiceNo = pro.InvoiceNo;
                item.ExpirationDate = pro.ExpirationDate;
                DetailItems.Add(item);
            }
            // Rebinding and refreshing make the grid show the appended rows.
            this.gcMain.DataSource = this.DetailItems;
            this.gcMain.RefreshDataSource();
        }
        #endregion

        #region general
        /// <summary>
        /// Checks the required header controls in order: customer, warehouse, order date, order
        /// code. Each check is given its label and stops at the first empty control. Returns true
        /// only on a successful save.
        /// </summary>
        private bool UpdateData()
        {
            ZalbeRio.Data.TCustomerReturnOrder info = new ZalbeRio.Data.TCustomerReturnOrder();
            if (this.cboCustomer.IsNullOrEmpty(this.lblCustomer))
            {
                return false;
            }
            if (this.cboWarehouse.IsNullOrEmpty(this.lblWarehouse))
            {
                return false;
            }
            if (this.txtOrderDt.IsNullOrEmpty(this.lblOrderDt))
            {
                return false;
            }
            if (this.txtOrderCode.IsNullOrEmpty(this.lblOrderCode))
            {
                return false;
            }
            // At least one grid row and one detail item are required.
            if ((this.dgv.DataRowCount <= 0) || (this.DetailItems == null) || (this.DetailItems.Count == 0))
            {
                BaseFrm.MsgBox("商品录入");
                return false;
            }
            // Commits the cell being edited into the data source, so the values read and checked
            // below include it.
            this.dgv.CloseEditor();
            // OrderId and the combo ids are read from each control's Tag and fall back to 0 when
            // they don't convert.
            info.OrderId = this.txtOrderCode.Tag.ToInt(0);
            info.OrderCode = this.txtOrderCode.Text.Trim();
            info.OrderDt = this.txtOrderDt.DateTime;
            info.ShippingCompanyId = this.cboShippingCompany.Tag.ToInt(0);

            // The shipping order code is trimmed and passed through ToDBC before it is stored.
            info.ShippingOrderCode = this.txtShippingOrderCode.Text.Trim().ToDBC();
            info.CustomerId = this.cboCustomer.Tag.ToInt(0);
            info.CustomerName = this.cboCustomer.Text.Trim();
            info.CustomerAddress = this.txtCustomerAddress.Text.Trim();
            info.CustomerMobile = this.txtCustomerTel.Text.Trim();
            info.CustomerUser = this.txtCustomerUser.Text.Trim();
            info.CustomerWebType = this.cboCustomerWebType.Text.Trim();
            info.CustomerWebId = this.txtCustomerWebId.Text.Trim();
            info.WarehouseId = this.cboWarehouse.Tag.ToInt(0);
            info.WarehouseName = this.cboWarehouse.Text.Trim();
            info.OrderUser = this.cboOrderUser.Text.Trim();
            
            info.Remark = this.txtRemark.Text.Trim();
            // Row checks run after the header is copied but before any save call, so a failing row
            // saves nothing.
            if ((!IsVaildDetails()))
            {
                return false;
            }
            List<ZalbeRio.BLL.VCustomerReturnOrderDetails> list = new List<ZalbeRio.BLL.VCustomerReturnOrderDetails>();
            ZalbeRio.Common.ReturnInfo rtn = new ZalbeRio.Common.ReturnInfo(1, "");
            // customerId starts at -1. The out value from CustomerManager.Add replaces
            // info.CustomerId only when it is positive; otherwise the id from the combo's Tag is
            // kept.
            int customerId = -1;
            // The customer and the order with its details are added only in New state. rtn starts
            // with code 1, so other states go straight to the success steps.
            if ((this.CurrentEditState == EditStatus.New))
            {
                Guid extCustomerId = Guid.NewGuid();
                ZalbeRio.BLL.CustomerManager.Add(info.CustomerName, info.CustomerWebType, info.CustomerWebId, info.CustomerUser, info.CustomerMobile, info.CustomerAddress, out customerId, out extCustomerId);
                if ((customerId > 0))
                {
                    info.CustomerId = customerId;
                }
                list = GetDetails();
                rtn = ZalbeRio.BLL.CustomerReturnOrderManager.AddOrder(info, list);
            }
            // Any code other than 1 counts as a failure. Its message is shown and the edit state
            // is left unchanged.
            if ((rtn.Code != 1))
            {
                BaseFrm.MsgBox(rtn.Message);
                return false;
            }
            // On success the order id is kept in the code box's Tag and the form switches to View.
            // OnChanged is then raised with a changed flag so listeners can reload.
            this.txtOrderCode.Tag = info.OrderId;
            this.CurrentEditState = EditStatus.View;
            BaseFrm.MsgBox(("保存成功：" + info.OrderCode));
            DataEventArgs args = new DataEventArgs(true, null);
            this.OnChanged(args);
            return true;
        }
        /// <summary>
        /// Walks every grid row by index and stops at the first failing cell, showing a message
        /// tied to that row and column. The bar code is required unless the BarCodeAllowEmpty
        /// setting is true; the setting defaults to false.
        /// </summary>
        private bool IsVaildDetails()
        {
            bool isCommonBarCode = Settings.GetValue<bool>(SettingName.BarCodeAllowEmpty, false);
            int rowIndex = 0;
            for (; rowIndex < this.dgv.DataRowCount; )
            {
                // ExpirationDate must hold a date on every row.
                System.Nullable<DateTime> expirationDate = GridViewHelper.GetDateValue(this.dgv, rowIndex, "ExpirationDate");
                if ((!expirationDate.IsDate()))
                {
                    this.dgv.MsgBox(rowIndex, "ExpirationDate", "商品的有效期不允许为空");
                    return false;
                }
                System.Nullable<DateTime> saleDt = GridViewHelper.GetDateValue(this.dgv, rowIndex, "SaleDt");
                // SaleDt is optional: it fails only when a value is present but is not a date.
                if ((saleDt.HasValue && !saleDt.IsDate()))
                {
                    this.dgv.MsgBox(rowIndex, "SaleDt", "商品的有效期不允许为空");
                    return false;
                }
                if (String.IsNullOrEmpty(GridViewHelper.GetStringValue(this.dgv, rowIndex, "ProductGuid", "")))
                {
                    this.dgv.MsgBox(rowIndex, "ProductGuid", "商品的序号不允许为空");
                    return false;
                }
                // WarrantyId and GoodType must be positive; a missing value reads as 0 and fails.
                if ((GridViewHelper.GetIntValue(this.dgv, rowIndex, "WarrantyId", 0) <= 0))
                {
                    this.dgv.MsgBox(rowIndex, "WarrantyId", "是否在维修期内不允许为空");
                    return false;
                }
                if (String.IsNullOrEmpty(GridViewHelper.GetStringValue(this.dgv, rowIndex, "ProductProblems", "")))
                {
                    this.dgv.MsgBox(rowIndex, "ProductProblems", "不良原因不允许为空");
                    return false;
                }
                if ((GridViewHelper.GetIntValue(this.dgv, rowIndex, "GoodType", 0) <= 0))
                {
                    this.dgv.MsgBox(rowIndex, "GoodType", "商品的品质不允许为空");
                    return false;
                }
                if (!isCommonBarCode)
                {
                    if (String.IsNullOrEmpty(GridViewHelper.GetStringValue(this.dgv, rowIndex, "BarCode", "")))
                    {
                        this.dgv.MsgBox(rowIndex, "BarCode", "商品的条码不允许为空");
                        return false;
                    }
                }
                //下一行
                rowIndex = (rowIndex + 1);
            }
            return true;
        }
        #endregion
    }
}
