/*
 * Drives the sale order form's edit cycle and its product detail rows. SetEditState switches
 * between view and editable modes, calling Add to reset the form for a new order. LoadData copies
 * the current OrderItem into the header fields when the form is not creating a new order.
 * LoadDefaultData configures the grid and lookup combos, RefreshGrid rebuilds the grid view when
 * notified of a change, and AddRow expands one scanned product into individual detail rows. Header
 * and rows share the DetailItems list, which is rebound to gcMain after each change.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using ZalbeRio.BLL;
using DevExpress.XtraBars.Docking;
using RaldeRel;
using ZalbeRio.Data;
using ZalbeRio.Common;
using ZalbeRio.DevControlEx;

using DevExpress.XtraEditors.Controls;

namespace RaldeRel
{
    public partial class SaleOrderFrm : BaseOrderFrm
    {
        protected override void SetEditState(EditStatus state)
        {
            // The check state stays null when no order is loaded, so the toolbar can tell a
            // missing order from an unchecked one.
            Boolean? state1 = null;
            if (OrderItem != null)
            {
                state1 = OrderItem.CheckState;
            }
            // The new state is stored before the reset so that LoadData and RefreshGrid, which
            // read CurrentEditState, see the current mode.
            CurrentEditState = state;
            SetOrderToolBarState(bmMain, state, state1);
            if (state == EditStatus.View)
            {
                gpTitle.SetReadonly(true);
                dgv.OptionsBehavior.Editable = false;
                btnNewProduct.Enabled = false;
            }
            else
            {
                // Only New resets the form; any other editable state keeps the loaded order's
                // values.
                if (state == EditStatus.New) { Add(); }
                gpTitle.SetReadonly(false);
                dgv.OptionsBehavior.Editable = true;
                btnNewProduct.Enabled = true;
            }
            // The order code stays read-only in every state because it comes from SaleOrderManager
            // or the stored order.
            txtOrderCode.SetReadonlyOn();
        }

        private void Add()
        {
            VUser user = UserManager.CurrentUser;
            // Tags on the combos and the order code hold the ids behind the displayed text, so
            // they are cleared along with it.
            cboCustomer.Tag = null;
            cboCustomer.Text = "";
            txtCustomerUser.Text = "";
            txtCustomerTel.Text = "";
            cboCustomerWebType.Tag = null;
            cboCustomerWebType.Text = "";
            txtCustomerWebId.Text = "";
            txtCustomerAddress.Text = "";
            txtShippingOrderCode.Text = "";
            txtOrderNO.Text = "";
            txtOrderDt.Text = System.DateTime.Now.ToString("yyyy-MM-dd");
            // The current user is the default order user, with the UserId in Tag and the UserName
            // shown.
            cboOrderUser.Tag = user.UserId;
            cboOrderUser.Text = user.UserName;
            txtRemark.Text = "";
            // A null Tag marks the order as not yet stored; LoadData puts OrderId here for
            // existing orders.
            txtOrderCode.Tag = null;
            txtOrderCode.Text = SaleOrderManager.GetNewOrderCode(-1);
            txtCreatedUser.Text = UserManager.CurrentUser.UserName;
            // Clearing the shared list and rebinding empties the grid of any earlier order's rows.
            DetailItems.Clear();
            gcMain.DataSource = DetailItems;
            gcMain.RefreshDataSource();
        }

        protected override void LoadData()
        {
            try
            {
                // In New mode Add has already filled the form, so there is nothing to load.
                if (CurrentEditState == EditStatus.New)
                {
                    return;
                }
                if (OrderItem == null)
                {
                    MessageBox.Show("订单数据不存在。");
                    return;
                }
                txtOrderCode.Tag = OrderItem.OrderId;
                txtOrderCode.Text = OrderItem.OrderCode;
                txtOrderNO.Text = OrderItem.OrderNO;
                txtShippingOrderCode.Text = OrderItem.ShippingOrderCode;
                cboOrderUser.Text = OrderItem.OrderUser;
                ComboBoxEditHelper.SetTextValue(cboCustomer, OrderItem.CustomerName, OrderItem.CustomerId);
                txtCustomerUser.Text = OrderItem.CustomerUser;
                txtCustomerTel.Text = OrderItem.CustomerMobile;
                cboCustomerWebType.Text = OrderItem.CustomerWebType;
                txtCustomerWebId.Text = OrderItem.CustomerWebId;
                txtCustomerAddress.Text = OrderItem.CustomerAddress;
                txtOrderDt.Text = OrderItem.OrderDt.ToString("yyyy-MM-dd");
                txtCreatedUser.Text = OrderItem.CreatedUser;
                txtRemark.Text = OrderItem.Remark;
                gcMain.DataSource = DetailItems;
                gcMain.RefreshDataSource();
            }
            finally
            {
                // Runs on every path, including both early returns, so loading is always reported
                // as complete.
                SetLoadDataCompleted();
            }
        }

        protected override void LoadDefaultData()
        {
            dgv.OptionsView.ShowGroupPanel = false;
            dgv.OptionsView.ShowIndicator = false;
            dgv.OptionsView.ColumnAutoWidth = false;
            dgv.OptionsView.ShowGroupPanel = false;
            dgv.OptionsMenu.EnableColumnMenu = false;
            // Each combo is bound to its helper lookup in select-only mode, so only listed
            // customers, web types and users can be picked.
            DataControlHelper.SetDataGrid(cboCustomer, ModuleID.CustomerHelper, ComboboxEditStyle.SelectOnly, DevExpress.XtraEditors.Controls.ButtonPredefines.Combo);
            DataControlHelper.SetDataGrid(cboCustomerWebType, ModuleID.WebTypeHelper, ComboboxEditStyle.SelectOnly, DevExpress.XtraEditors.Controls.ButtonPredefines.Combo);
            DataControlHelper.SetDataGrid(cboOrderUser, ModuleID.UserHelper, ComboboxEditStyle.SelectOnly, DevExpress.XtraEditors.Controls.ButtonPredefines.Combo);
            txtOrderDt.SetToday();
            txtOrderDt.SetFormatDate("yyyy-MM-dd");
            txtOrderCode.SetTextAlignment(DevExpress.Utils.HorzAlignment.Center);
            txtCreatedUser.SetReadonlyOn();
            txtOrderCode.SetReadonlyOn();
            dgv.IndicatorWidth = 30;
            pnlButtom.Visible = true;
            txtCustomerCode.Focus();
            txtCustomerCode.SelectAll();
        }
        protected override void RefreshGrid(DataEventArgs e)
        {
            // The grid is rebuilt only when the event reports a change.
            if (!e.Changed)
            {
                return;
            }
            InitGridView(dgv, CurrentModuleId, true, true);
            if (CurrentEditState == EditStatus.New)
            {
                // Rebuilding the view resets editing, so a new order re-enables it and reloads the
                // combos.
                dgv.OptionsBehavior.Editable = true;
                LoadCombobox();
            }
        }
        private void AddRow(OrderDataEventArgs e)
        {
            // Cap on the total number of detail rows in the order, not on rows added per call.
            int maxnum = 500;
            if (!e.Changed) { return; }
            SaleProduct prod = e.SaleProduct;
            if (prod == null) { return; }
            TProduct pd = ProductManager.Get(prod.ProductId);
            if (pd == null)
            {
                MessageBox.Show("未找到产品信息。");
                return;
            }
            // The trimmed barcode length is the pad width, so generated codes keep any leading
            // zeros.
            int len = prod.BarCode.ObjToString().Trim().Length;
            // Each unit becomes its own row with quantity 1, so a quantity of 3 yields three rows.
            for (int i = 1; i <= prod.Quantity; i++)
            {
                int count = DetailItems.Count;
                // Once the list holds 500 rows, the loop stops with a message; rows already added
                // in this call remain in DetailItems.
                if (count >= maxnum)
                {
                    MessageBox.Show("范围超过__" + maxnum + "__条！");
                    return;
                }
                VSaleOrderDetails item = new VSaleOrderDetails();
                item.SerialNumber = Guid.NewGuid().ToString();
                // DetailsIndex is the 1-based position in the list, e.g. the fourth row gets 4.
                item.DetailsIndex = count + 1;
                item.ProductId = prod.ProductId;
                item.ProductName = pd.ProductName;
                item.ProductCode = pd.ProductCode;
                item.Quantity = 1;
                item.Price = prod.Price;
                item.SaleDt = prod.SaleDt;
                item.TotalMoney = prod.Price * decimal.One;
                item.DetailsRemark = string.Empty;
                item.BatchNo = prod.BatchNo;
                item.ProduceDt = prod.ProduceDt;
                item.ExpirationDate = prod.ExpirationDate;
                // The first row takes the barcode as entered, after BarCodeFix. Later rows count
                // up from it when it is numeric, and get no barcode otherwise.
                if (i == 1 && prod.BarCode.HasValue())
                {
                    item.BarCode = prod.BarCodeFix + prod.BarCode;
                }
                else if (prod.BarCode.ObjToString().IsNumeric())
                {
                    {
                        long num;
                        long.TryParse(prod.BarCode.ObjToString().Trim(), out num);
                        // With barcode "0098" and quantity 3, rows two and three get 99 and 100,
                        // padded to "0099" and "0100".
                        num += i - 1;
                        string sd = num.ToString().PadLeft(len, '0');
                        item.BarCode = prod.BarCodeFix + sd;
                    }
                }
                item.DetailsRemark = prod.Remark;
                DetailItems.Add(item);
            }
            gcMain.DataSource = DetailItems;
            gcMain.RefreshDataSource();
        }
    }
}
