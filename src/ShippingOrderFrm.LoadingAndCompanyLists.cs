/*
 * Drives the data side of a shipping order form, for both new and existing orders. Add resets the
 * editors for a new order, fills the receiver from configured defaults and copies it into the
 * sender. LoadData copies an existing OrderItem into the editors. LoadDefaultData sets up the grid
 * and lookups, then InitCombobox replaces the receive and send combo buttons with supplier and
 * customer pickers. Each picker sets the shared CurrentObjectType, opens a modal DataHelperFrm
 * whose selection arrives through GetData, and then fills the matching company fields from the
 * chosen record.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;
using System.ServiceModel;
using ZalbeRio.BLL;
using DevExpress.XtraGrid.Views.BandedGrid;
using RaldeRel;
using ZalbeRio.Common;
using ZalbeRio.DevControlEx;
using ZalbeRio.Config;

namespace RaldeRel
{
    public partial class ShippingOrderFrm : BaseOrderFrm
    {
        private void Add()
        {
            // A null Tag means the form holds no saved order id; LoadData stores the id here for
            // existing orders.
            txtOrderCode.Tag = null;
            txtOrderCode.Text = ShippingOrderManager.GetNewOrderCode(-1);
            // Clearing happens before the defaults are applied below, so any field without a
            // configured default ends up empty rather than keeping a value from the previous
            // order.
            cboCompanyName.SetTextValueEmpty();
            txtCreatedUser.Text = UserManager.CurrentUser.UserName;
            txtOrderDt.DateTime = DateTime.Now;
            cboReceiveCompany.EditValue = null;
            cboReceiveCompany.Text = string.Empty;
            txtReceiveUser.Text = "";
            txtReceiveTel.Text = "";
            txtReceiveAddress.Text = "";
            cboSendCompany.EditValue = null;
            cboSendCompany.Text = string.Empty;
            txtSendAddress.Text = "";
            txtSendTel.Text = "";
            txtSendUser.Text = "";
            txtShipOrderCode.Text = "";
            txtRemark.Text = "";
            // The detail list is emptied in place and rebound, and RefreshDataSource makes the
            // grid show the now-empty rows at once.
            DetailItems.Clear();
            gcMain.DataSource = DetailItems;
            gcMain.RefreshDataSource();

            // Only the Text of the receive company is set, so its EditValue stays null from the
            // reset above and the default company is carried as text alone.
            cboReceiveCompany.Text = ConfigManager.GetValueToString("DefaultReceiveCompany");
            txtReceiveUser.Text = ConfigManager.GetValueToString("DefaultReceiveUser");
            txtReceiveTel.Text = ConfigManager.GetValueToString("DefaultReceiveTel");
            txtReceiveAddress.Text = ConfigManager.GetValueToString("DefaultReceiveAddress");

            // This runs after the receiver defaults are loaded, so a new order starts with sender
            // fields identical to the receiver fields; for example, a configured company name
            // appears in both combos.
            cboSendCompany.Text = cboReceiveCompany.Text;
            txtSendUser.Text = txtReceiveUser.Text;
            txtSendTel.Text = txtReceiveTel.Text;
            txtSendAddress.Text = txtReceiveAddress.Text;
        }
        /// <summary>
        /// Fills the editors only when the form is not in New state, and the finally block calls
        /// SetLoadDataCompleted even if OrderItem is missing or an assignment throws.
        /// </summary>
        protected override void LoadData()
        {
            try
            {
                if (this.CurrentEditState != EditStatus.New)
                {
                    if (OrderItem != null)
                    {
                        this.cboCompanyName.SetTextValue(OrderItem.CompanyName, OrderItem.CompanyId);
                        txtOrderCode.Tag = OrderItem.OrderId;
                        txtOrderCode.Text = OrderItem.OrderCode;
                        txtOrderDt.DateTime = OrderItem.OrderDt;
                        this.cboReceiveCompany.SetTextValue(OrderItem.ReceiveCompany, OrderItem.ReceiveCompanyId);
                        txtReceiveAddress.Text = OrderItem.ReceiveAddress;
                        txtReceiveTel.Text = OrderItem.ReceiveTel;
                        txtReceiveUser.Text = OrderItem.ReceiveUser;

                        this.cboSendCompany.SetTextValue(OrderItem.SendCompany, OrderItem.SendCompanyId);
                        txtSendAddress.Text = OrderItem.SendAddress;
                        txtSendTel.Text = OrderItem.SendTel;
                        txtSendUser.Text = OrderItem.SendUser;
                        txtShipOrderCode.Text = OrderItem.ShipOrderCode;
                        txtRemark.Text = OrderItem.Remark;
                        txtCreatedUser.Text = OrderItem.CreatedUser;

                        // DetailItems is only rebound here; its contents are not loaded by this
                        // method.
                        gcMain.DataSource = DetailItems;
                        gcMain.RefreshDataSource();
                    }
                    else
                    {
                        // Shown when an existing order is opened but OrderItem is null; the
                        // message reads that the document data was not found.
                        XtraMessageBox.Show("未找到单据数据！");
                    }
                }
            }
            finally
            {
                SetLoadDataCompleted();
            }
        }

        /// <summary>
        /// Turns off grid filtering, grouping, sorting and the column menu, and picks the receive
        /// company lookup from CurrentObjectType. If that value is neither Customer nor Supplier,
        /// the receive combo gets no lookup here. InitCombobox runs last and clears the combo
        /// buttons, including any that the SetDataGrid calls may have added.
        /// </summary>
        protected override void LoadDefaultData()
        {
            dgv.OptionsCustomization.AllowFilter = false;
            dgv.OptionsCustomization.AllowGroup = false;
            dgv.OptionsCustomization.AllowSort = false;
            dgv.OptionsCustomization.AllowFilter = false;
            dgv.OptionsMenu.EnableColumnMenu = false;
            if (CurrentObjectType == ObjectType.Customer)
            {
                DataControlHelper.SetDataGrid(this.cboReceiveCompany, ModuleID.CustomerHelper, ComboboxEditStyle.SelectOnly, ButtonPredefines.Combo);
            }
            else if (CurrentObjectType == ObjectType.Supplier)
            {
                DataControlHelper.SetDataGrid(this.cboReceiveCompany, ModuleID.SupplierHelper, ComboboxEditStyle.SelectOnly, ButtonPredefines.Combo);
            }
            DataControlHelper.SetDataGrid(cboCompanyName, ModuleID.ShippingCompanyHelper, ComboboxEditStyle.SelectOnly, ButtonPredefines.Combo);
            this.txtOrderDt.SetToday();
            this.txtOrderDt.SetFormatDate("yyyy-MM-dd");
            this.txtOrderCode.SetTextAlignment(DevExpress.Utils.HorzAlignment.Center);
            txtCreatedUser.SetReadonlyOn();
            txtOrderCode.SetReadonlyOn();
            // Gives the row indicator column a fixed 30-pixel width.
            dgv.IndicatorWidth = 30;
            this.pnlButtom.Visible = true;
            InitCombobox();
        }

        /// <summary>
        /// HideTextEditor stops typing into both company combos, so the glyph buttons are the only
        /// way to pick a company. The Tag strings are what the click handlers compare. On both
        /// combos the customer button carries "GetSendObject", and the handlers treat any Tag other
        /// than "GetReceiveObject" as a customer pick.
        /// </summary>
        private void InitCombobox()
        {
            this.cboReceiveCompany.Properties.TextEditStyle = TextEditStyles.HideTextEditor;
            this.cboReceiveCompany.Properties.Buttons.Clear();

            EditorButton btn = new EditorButton(ButtonPredefines.Glyph);
            btn.Image = Properties.Resources.SupplierSmall;
            btn.ToolTip = "选择供应商";
            btn.Tag = "GetReceiveObject";
            btn.Click += new EventHandler(ShowReceiveObject);
            // Index 0 puts the supplier button first and index 1 puts the customer button second.
            this.cboReceiveCompany.Properties.Buttons.Insert(0, btn);

            btn = new EditorButton(ButtonPredefines.Glyph);
            btn.Image = Properties.Resources.CustomerSmall;
            btn.ToolTip = "选择客户";
            btn.Tag = "GetSendObject";
            btn.Click += new EventHandler(ShowReceiveObject);
            this.cboReceiveCompany.Properties.Buttons.Insert(1, btn);

            this.cboSendCompany.Properties.TextEditStyle = TextEditStyles.HideTextEditor;
            this.cboSendCompany.Properties.Buttons.Clear();

            btn = new EditorButton(ButtonPredefines.Glyph);
            btn.Image = Properties.Resources.SupplierSmall;
            btn.ToolTip = "选择供应商";
            btn.Tag = "GetReceiveObject";
            btn.Click += new EventHandler(ShowSendObject);
            this.cboSendCompany.Properties.Buttons.Insert(0, btn);

            btn = new EditorButton(ButtonPredefines.Glyph);
            btn.Image = Properties.Resources.CustomerSmall;
            btn.ToolTip = "选择客户";
            btn.Tag = "GetSendObject";
            btn.Click += new EventHandler(ShowSendObject);
            this.cboSendCompany.Properties.Buttons.Insert(1, btn);
        }
        /// <summary>
        /// Tag + "" turns a null Tag into an empty string, so an untagged button is treated as a
        /// customer pick instead of throwing. The new CurrentObjectType persists on the form, so
        /// LoadDefaultData reads it if it runs again. A fresh dialog is created on every click, so
        /// GetData is never subscribed twice to the same instance. ShowDialog blocks until the
        /// dialog closes, and only then is the selection applied.
        /// </summary>
        private void ShowReceiveObject(object sender, EventArgs e)
        {
            if (((EditorButton)sender).Tag + "" == "GetReceiveObject")
            {
                CurrentObjectType = ObjectType.Supplier;
            }
            else
            {
                CurrentObjectType = ObjectType.Customer;
            }

            DataHelperFrm Frm;
            if (CurrentObjectType == ObjectType.Customer)
            {
                Frm = new DataHelperFrm(ModuleID.CustomerHelper, "");
            }
            else
            {
                Frm = new DataHelperFrm(ModuleID.SupplierHelper, "");
            }
            Frm.OnSelectChanged += new DataSelectEventHandler(GetData);
            Frm.ShowDialog();

            LoadReceiveCompanyData(CurrentObjectType);
        }
        /// <summary>
        /// Follows the same steps as ShowReceiveObject but applies the result through
        /// LoadSendCompanyData, so it shares and overwrites the same CurrentObjectType.
        /// </summary>
        private void ShowSendObject(object sender, EventArgs e)
        {
            if (((EditorButton)sender).Tag + "" == "GetReceiveObject")
            {
                CurrentObjectType = ObjectType.Supplier;
            }
            else
            {
                CurrentObjectType = ObjectType.Customer;
            }

            DataHelperFrm Frm;
            if (CurrentObjectType == ObjectType.Customer)
            {
                Frm = new DataHelperFrm(ModuleID.CustomerHelper, "");
            }
            else
            {
                Frm = new DataHelperFrm(ModuleID.SupplierHelper, "");
            }
            Frm.OnSelectChanged += new DataSelectEventHandler(GetData);
            Frm.ShowDialog();

            LoadSendCompanyData(CurrentObjectType);
        }
        /// <summary>
        /// Does nothing if nothing is selected. Otherwise it writes the raw selected value into
        /// Tag, converts it with ToInt(0), and stops on ids of zero or less. For example, a
        /// selected value of 15 with Customer calls CustomerManager.Get(15) and copies its id,
        /// name, contact, phone and address into the receive fields.
        /// </summary>
        private void LoadReceiveCompanyData(ObjectType objectType)
        {
            if (this.SelectItem == null) return;
            if (this.SelectItem.Item == null) return;
            this.cboReceiveCompany.Tag = SelectItem.Item.Value;

            int customerId = 0;
            VCustomer CustomerItem = null;
            VSupplier SupplierItem = null;
            // Tag was just set from the selection, so this reads the selected value, not an
            // earlier id.
            customerId = cboReceiveCompany.Tag.ToInt(0);
            // The early return comes after Tag has already been overwritten, so a non-positive
            // selection leaves that raw value in Tag while the text fields keep their previous
            // contents.
            if (customerId <= 0) { return; }
            if (objectType == ObjectType.Customer)
            {
                CustomerItem = CustomerManager.Get(customerId);
                // If the record no longer exists, the method returns with Tag holding the selected
                // value and the visible fields unchanged.
                if (CustomerItem == null) return;
                this.cboReceiveCompany.Tag = CustomerItem.CustomerId;
                this.cboReceiveCompany.Text = CustomerItem.CustomerName;
                this.txtReceiveUser.Text = CustomerItem.ContactUser;
                this.txtReceiveTel.Text = CustomerItem.Tel;
                this.txtReceiveAddress.Text = CustomerItem.Address;
            }
            else if (objectType == ObjectType.Supplier)
            {
                // The selected id is looked up as a supplier id here; the local variable is named
                // customerId in both branches.
                SupplierItem = SupplierManager.Get(customerId);
                if (SupplierItem == null) return;
                this.cboReceiveCompany.Tag = SupplierItem.SupplierId;
                this.cboReceiveCompany.Text = SupplierItem.SupplierName;
                this.txtReceiveUser.Text = SupplierItem.ContactUser;
                this.txtReceiveTel.Text = SupplierItem.Tel;
                this.txtReceiveAddress.Text = SupplierItem.Address;
            }
        }
    }
}
