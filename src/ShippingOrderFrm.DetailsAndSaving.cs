/*
 * Holds the detail-row and saving logic of the shipping-order form: it fills the sender fields
 * from a chosen customer or supplier, adds detail rows picked in a helper dialog, checks input and
 * saves a new order. GetData stores the latest selection in SelectItem, and LoadSendCompanyData
 * later reads it. Edit opens OrderSelectHelperFrm, and that dialog's DataChanged event calls
 * AddRow, which adds entries to DetailItems and binds gcMain to that list again. UpdateData checks
 * the header fields, builds the header and checks serial numbers. It then reads rows back through
 * GetDetails and passes both to ShippingOrderManager.AddOrder. On success it reloads OrderItem,
 * switches to View and raises OnChanged.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

using NPOI.HSSF.UserModel;
using ZalbeRio.BLL;
using ZalbeRio.Common;
using ZalbeRio.DevControlEx;

namespace RaldeRel
{
    public partial class ShippingOrderFrm : BaseOrderFrm
    {
        /// <summary>
        /// Depends on SelectItem already being set by GetData. The Tag first gets the raw selected
        /// value and only then is converted with fallback 0. If the value converts to 0 or less,
        /// the method returns and the Tag keeps that raw value while the text fields stay as they
        /// were.
        /// </summary>
        private void LoadSendCompanyData(ObjectType objectType)
        {
            if (SelectItem == null)
            {
                return;
            }
            if (SelectItem.Item == null)
            {
                return;
            }
            cboSendCompany.Tag = SelectItem.Item.Value;
            int companyID = cboSendCompany.Tag.ToInt(0);
            if (companyID <= 0)
            {
                return;
            }
            // Only Customer and Supplier are handled, so any other objectType stops after the Tag
            // is set. A record that is not found also leaves the fields unchanged.
            if (objectType == ObjectType.Customer)
            {
                VCustomer item = CustomerManager.Get(companyID);
                if (item == null)
                {
                    return;
                }
                // Replaces the Tag with the id from the loaded record, so later ToInt calls in
                // UpdateData see the record's own id.
                cboSendCompany.Tag = item.CustomerId;
                cboSendCompany.Text = item.CustomerName;
                txtSendUser.Text = item.ContactUser;
                txtSendTel.Text = item.Tel;
                txtSendAddress.Text = item.Address;
            }
            else if (objectType == ObjectType.Supplier)
            {
                VSupplier item = SupplierManager.Get(companyID);
                if (item == null)
                {
                    return;
                }
                cboSendCompany.Tag = item.SupplierId;
                cboSendCompany.Text = item.SupplierName;
                txtSendUser.Text = item.ContactUser;
                txtSendTel.Text = item.Tel;
                txtSendAddress.Text = item.Address;
            }
        }
        /// <summary>
        /// A changed selection replaces SelectItem. An unchanged one only clears Item on the
        /// existing instance, which makes LoadSendCompanyData return at its second check.
        /// </summary>
        private void GetData(SelectEventArgs e)
        {
            if (e.Changed)
            {
                SelectItem = e;
            }
            else
            {
                SelectItem.Item = null;
            }
        }
        /// <summary>
        /// Does nothing unless e.Changed. It rebuilds the grid for the current module and makes
        /// rows editable only while a new order is being entered.
        /// </summary>
        protected override void RefreshGrid(DataEventArgs e)
        {
            if (e.Changed)
            {
                InitGridView(dgv, CurrentModuleId, true, true);
                if (CurrentEditState == EditStatus.New)
                {
                    dgv.OptionsBehavior.Editable = true;
                    LoadCombobox();
                }
            }
        }
        /// <summary>
        /// Each picked entry becomes one detail with quantity 1 and an empty remark. The limit is
        /// tested before each add. For example, with a limit of 50 and 48 rows already present,
        /// picking 5 adds 2 rows, then shows the message and stops.
        /// </summary>
        private void AddRow(OrderDataEventArgs e)
        {
            if (!e.Changed)
            { return; }
            List<VFullOrderList> oh = e.FullOrderList;
            if (oh == null) { return; }
            if (oh.Count == 0)
            {
                return;
            }
            foreach (var item in oh)
            {
                if (DetailItems.Count >= ProductItem.OrderMaxProductCount)
                {
                    BaseFrm.MsgBox("一张出库单信息数量请不要超过" + ProductItem.OrderMaxProductCount.ToString() + "行！");
                    break;
                }
                VShippingOrderDetails detailItem = new VShippingOrderDetails();
                detailItem.ProductId = item.ProductId;
                detailItem.SerialNumber = item.SerialNumber;
                detailItem.ProductGuid = item.ProductGuid;
                detailItem.ProductName = item.ProductName;
                detailItem.BarCode = item.BarCode;
                detailItem.Quantity = 1;
                detailItem.DetailsRemark = "";
                DetailItems.Add(detailItem);
            }
            // Setting null first makes the grid drop its binding, so assigning the same
            // DetailItems instance again reloads the added rows.
            gcMain.DataSource = null;
            gcMain.DataSource = DetailItems;
        }
        /// <summary>
        /// Checks run in the order shown, and the first empty required field ends the method with
        /// false. The method also returns false when detail checks fail or the save call does not
        /// report success.
        /// </summary>
        private bool UpdateData()
        {
            if (TextEditHelper.IsNullOrEmpty(txtOrderDt, lblOrderDt))
            {
                return false;
            }
            if (TextEditHelper.IsNullOrEmpty(txtOrderCode, lblOrderCode))
            {
                return false;
            }
            if (ComboBoxEditHelper.IsNullOrEmpty(cboCompanyName, lblCompanyName))
            {
                return false;
            }
            if (ComboBoxEditHelper.IsNullOrEmpty(cboReceiveCompany, lblReceiveCompany))
            {
                return false;
            }
            if (TextEditHelper.IsNullOrEmpty(txtReceiveUser, lblReceiveUser))
            {
                return false;
            }
            if (TextEditHelper.IsNullOrEmpty(txtReceiveTel, lblReceiveTel))
            {
                return false;
            }
            if (TextEditHelper.IsNullOrEmpty(txtReceiveAddress, lblReceiveAddress))
            {
                return false;
            }
            if (ComboBoxEditHelper.IsNullOrEmpty(cboSendCompany, lblSendCompany))
            {
                return false;
            }
            if (TextEditHelper.IsNullOrEmpty(txtSendUser, lblSendUser))
            {
                return false;
            }
            if (TextEditHelper.IsNullOrEmpty(txtSendTel, lblSendTel))
            {
                return false;
            }
            if (TextEditHelper.IsNullOrEmpty(txtSendAddress, lblSendAddress))
            {
                return false;
            }
            // Both the grid's row count and the backing list are checked, so either one being
            // empty blocks the save.
            if (dgv.RowCount <= 0)
            {
                BaseFrm.MsgBox("订单明细不能为空！");
                return false;
            }
            if (DetailItems == null || DetailItems.Count == 0)
            {
                BaseFrm.MsgBox("订单明细不能为空！");
                return false;
            }
            // Commits any cell still in edit mode, so IsVaildDetails and GetDetails read the value
            // just typed.
            dgv.CloseEditor();
            VShippingOrderHeader orderItem = new VShippingOrderHeader();
            orderItem.CompanyName = cboCompanyName.Text.Trim();
            orderItem.CompanyId = cboCompanyName.Tag.ToInt(0);
            orderItem.OrderCode = txtOrderCode.Text.Trim();
            orderItem.OrderDt = txtOrderDt.DateTime;
            orderItem.ShipOrderCode = txtShipOrderCode.Text.Trim();
            orderItem.ObjectType = (int)CurrentObjectType;
            orderItem.ReceiveCompanyId = cboReceiveCompany.Tag.ToInt(0);
            orderItem.ReceiveCompany = cboReceiveCompany.Text.Trim();
            orderItem.ReceiveUser = txtReceiveUser.Text.Trim();
            orderItem.ReceiveAddress = txtReceiveAddress.Text.Trim();
            orderItem.ReceiveAreaCode = "";
            orderItem.ReceiveTel = txtReceiveTel.Text.Trim();
            orderItem.SendCompanyId = cboSendCompany.Tag.ToInt(0);
            orderItem.SendCompany = cboSendCompany.Text.Trim();
            orderItem.SendUser = txtSendUser.Text.Trim();
            orderItem.SendTel = txtSendTel.Text.Trim();
            orderItem.SendAreaCode = "";
            orderItem.SendAddress = txtSendAddress.Text.Trim();
            // A new order always starts with a zero total, no check state, no check user, no check
            // date and not deleted.
            orderItem.TotalMoney=0;
            orderItem.CheckState = null;
            orderItem.CheckUser = string.Empty;
            orderItem.CheckDt = null;
            orderItem.Deleted = false;
            orderItem.Remark = txtRemark.Text.Trim();
            // Detail checks run only after the header is built. A failure here returns false
            // without a message from this method.
            if (!IsVaildDetails())
            {
                return false;
            }
            List<VShippingOrderDetails> details = GetDetails();
            // A result Code of 1 counts as success. Any other code shows the returned Message and
            // leaves the form in its current state.
            var c = ShippingOrderManager.AddOrder(orderItem, details);
            if (c.Code != 1)
            {
                BaseFrm.MsgBox(c.Message);
                return false;
            }
            LogWrite(this, System.Reflection.MethodBase.GetCurrentMethod(), ActionType.New, orderItem.OrderCode);
            // Takes OrderId and OrderCode from orderItem after the save call and uses that id to
            // reload the stored order.
            txtOrderCode.Tag = orderItem.OrderId;
            txtOrderCode.Text = orderItem.OrderCode;
            OrderItem = ShippingOrderManager.GetOrder(orderItem.OrderId);
            // Updates both the control state and CurrentEditState. OnChanged then gets a
            // Changed=true event so listeners can refresh.
            SetEditState(EditStatus.View);
            CurrentEditState = EditStatus.View;
            BaseFrm.MsgBox(string.Format("{0}", orderItem.OrderCode));
            DataEventArgs d = new DataEventArgs(true, null);
            OnChanged(d);
            return true;
        }
        /// <summary>
        /// Scans the grid rows by index and stops at the first row with an empty SerialNumber,
        /// writes "" into that cell and returns false. For example, with rows 0 to 2 and row 1
        /// empty, it returns at index 1 and row 2 is not checked.
        /// </summary>
        private bool IsVaildDetails()
        {
            for (int rowIndex = 0; rowIndex < dgv.RowCount; rowIndex++)
            {
                if (!GridViewHelper.GetStringValue(dgv, rowIndex, "SerialNumber", "").HasValue())
                {
                    dgv.SetRowCellValue(rowIndex, "SerialNumber", "");
                    return false;
                }
            }
            return true;
        }
        /// <summary>
        /// Reads rows from gcMain.DataSource, which AddRow binds to DetailItems. Each new detail
        /// carries only SerialNumber and the trimmed DetailsRemark. Trim needs a non-null remark,
        /// and AddRow starts each remark as "".
        /// </summary>
        private List<VShippingOrderDetails> GetDetails()
        {
            List<VShippingOrderDetails> li = gcMain.DataSource as List<VShippingOrderDetails>;
            List<VShippingOrderDetails> ls = new List<VShippingOrderDetails>();
            var user = UserManager.CurrentUser;
            var shopID = user.ShopId;
            var uerName = user.UserName;
            foreach (VShippingOrderDetails item in li)
            {
                VShippingOrderDetails detailItem = new VShippingOrderDetails();
                detailItem.SerialNumber = item.SerialNumber;
                detailItem.DetailsRemark = item.DetailsRemark.Trim();
                ls.Add(detailItem);
            }
            return ls;
        }
        private void cboReceiveCompany_TextChanged(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// Subscribes AddRow before showing the helper modally, so every DataChanged the helper
        /// raises while open adds rows to this form.
        /// </summary>
        protected override void Edit(int primaryKeyValue = 0)
        {
            OrderSelectHelperFrm orderSelectHelper = new OrderSelectHelperFrm(ModuleID.ShippingOrderHelper, -1, ObjectType.Others, null, null);
            orderSelectHelper.DataChanged += new OrderDetailsEditEventHandler(AddRow);
            orderSelectHelper.ShowDialog(this);

        }
        private void LoadCombobox()
        {
        }
        private void gpTitle_Paint(object sender, PaintEventArgs e)
        {

        }
        /// <summary>
        /// Disposes the designer components container when disposing is true, then lets the base
        /// form release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
