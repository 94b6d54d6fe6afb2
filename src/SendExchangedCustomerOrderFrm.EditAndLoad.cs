/*
 * Manages an exchange order form's inbound/outbound details, header fields and edit state. Edit
 * checks that a customer and inbound warehouse are chosen, then opens a modal selection dialog
 * whose DataChanged events reach AddRowIn. SetEditState records CurrentEditState and sets the
 * toolbar and grid editability; for New it resets the header through Add. LoadData then copies
 * OrderItem into the controls only outside New state, and RefreshGrid rebuilds the inbound grid
 * after a change. State shared across methods is CurrentEditState, OrderItem, InDetailItems and
 * OutDetailItems.
 */
using System;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraGrid;
using ZalbeRio.BLL;
using ZalbeRio.Common;
using ZalbeRio.DevControlEx;
using ZalbeRio.Data;

namespace RaldeRel
{
    public partial class SendExchangedCustomerOrderFrm : BaseOrderFrm
    {
        #region 界面控制Methods

        protected override void Edit(int primaryKeyValue = 0)
        {
            // Serial numbers already in the inbound grid are collected and handed to the selection
            // dialog.
            var existKeyValues = GridViewHelper.GetStringList(dgvIn, "SerialNumber");

            // The combo's Tag carries the customer id and Text its name; Add clears both and
            // SetTextValue sets both, so both are checked below.
            var customerId = cboCustomer.Tag.ToNullInt();

            // Customer is validated before warehouse, so when both are missing only the customer
            // prompt appears and gets focus.
            if (!customerId.HasValue || string.IsNullOrEmpty(cboCustomer.Text))
            {
                // The label's own caption is used as the field name in the message.
                BaseFrm.MsgBox(string.Format("{0}不能为空,请选择！", lblCustomer.Text), MsgType.Msg);
                cboCustomer.Focus();
                return;
            }

            var warehouseId = cboInWarehouse.Tag.ToNullInt();

            if (!warehouseId.HasValue || string.IsNullOrEmpty(cboInWarehouse.Text))
            {
                BaseFrm.MsgBox(string.Format("{0}不能为空,请选择！", lblInWarehouse.Text), MsgType.Msg);
                cboInWarehouse.Focus();
                return;
            }

            // customerId is known to have a value here because of the check above.
            var frm = new OrderSelectHelperFrm(ModuleID.CustomerExchangeInProductHelper, warehouseId.Value, ObjectType.Customer, customerId, existKeyValues);
            // Subscribed before ShowDialog, which blocks until the dialog closes, so every
            // selection made in it reaches AddRowIn.
            frm.DataChanged += AddRowIn;
            frm.ShowDialog(this);
        }

        /// <summary>
        /// Raises this form's DataChanged only when something is subscribed.
        /// </summary>
        private void OnChanged(DataEventArgs e)
        {
            if (DataChanged != null)
            {
                DataChanged(e);
            }
        }

        protected override void SetEditState(EditStatus state)
        {
            // Stays null when no order is loaded, and the toolbar receives that null.
            bool? checkState = null;

            if (OrderItem != null)
            {
                checkState = OrderItem.CheckState;
            }

            // Set before Add runs, so a later LoadData sees New and leaves the freshly reset
            // fields alone.
            CurrentEditState = state;
            SetOrderToolBarState(bmMain, state, checkState);

            // Only View and New change the controls; any other state keeps their current settings
            // and only updates the toolbar.
            switch (state)
            {
                case EditStatus.View:

                    gpTitle.Enabled = true;
                    dgvOut.OptionsBehavior.Editable = false;
                    dgvIn.OptionsBehavior.Editable = false;
                    btnNewProductOut.Enabled = false;
                    btnNewProductIn.Enabled = false;

                    break;

                case EditStatus.New:

                    Add();
                    gpTitle.Enabled = false;
                    dgvOut.OptionsBehavior.Editable = true;
                    dgvIn.OptionsBehavior.Editable = true;
                    btnNewProductIn.Enabled = true;
                    btnNewProductOut.Enabled = true;

                    break;
            }

            // Runs for every state, so the order code is never editable.
            txtOrderCode.SetReadonlyOn();
        }


        #endregion

        #region 数据处理

        /// <summary>
        /// Resets the header to blank values, defaults the order user to the current user, and
        /// empties the inbound list.
        /// </summary>
        private void Add()
        {
            var user = (VUser)UserManager.CurrentUser;

            //客户档案
            cboCustomer.Tag = null;
            cboCustomer.Text = "";
            txtCustomerUser.Text = "";
            txtCustomerTel.Text = "";
            cboCustomerWebType.Tag = null;
            cboCustomerWebType.Text = "";
            txtCustomerWebId.Text = "";
            txtCustomerAddress.Text = "";

            //基本数据
            txtOrderDt.Text = DateTime.Today.ToString("yyyy-MM-dd");

            //客服
            cboOrderUser.Tag = user.UserId;
            cboOrderUser.Text = user.UserName;

            //其他
            txtRemark.Text = "";
            cboShippingCompany.Tag = null;
            cboShippingCompany.Text = "";
            txtShippingOrderCode.Text = "";

            txtOrderCode.Tag = null;
            // The order code is generated here while its Tag stays null; LoadData later puts the
            // saved order id into that Tag.
            txtOrderCode.Text = SendCustOrderManager.GetNewOrderCode(-1);
            txtCreatedUser.Text = user.UserName;

            //出库仓库
            ButtonEditHelper.SetTextValue(cboOutWarehouse, UserManager.GetCurrentDefaultWarehouse().WarehouseName, UserManager.GetCurrentDefaultWarehouse().WarehouseId);
            //入库仓库
            ButtonEditHelper.SetTextValue(cboInWarehouse, UserManager.GetCurrentDefaultWarehouse().WarehouseName, UserManager.GetCurrentDefaultWarehouse().WarehouseId);

            txtBarCode.Enabled = true;

            // Cleared and rebound so rows from a previously shown order do not remain; the
            // outbound list is not touched here.
            InDetailItems.Clear();
            gcIn.DataSource = InDetailItems;
            gcIn.RefreshDataSource();
        }


        /// <summary>
        /// The finally block makes SetLoadDataCompleted run on both early returns and on
        /// exceptions.
        /// </summary>
        protected override void LoadData()
        {
            try
            {
                // In New state Add has already filled the fields, so nothing is loaded.
                if (CurrentEditState == EditStatus.New)
                {
                    return;
                }

                if (OrderItem == null)
                {
                    BaseFrm.MsgBox("没有相应销售单信息,请检查!");
                    return;
                }

                // The order id is kept in the Tag of the order code box, next to the displayed
                // code.
                txtOrderCode.Tag = OrderItem.OrderId;
                txtOrderCode.Text = OrderItem.OrderCode;

                cboOrderUser.Text = OrderItem.OrderUser;

                ButtonEditHelper.SetTextValue(cboCustomer, OrderItem.CustomerName, OrderItem.CustomerId);
                txtCustomerUser.Text = OrderItem.CustomerUser;
                txtCustomerTel.Text = OrderItem.CustomerMobile;
                // Only the text is set for web type; its Tag is not filled from the order.
                cboCustomerWebType.Text = OrderItem.CustomerWebType;
                txtCustomerWebId.Text = OrderItem.CustomerWebId;
                txtCustomerAddress.Text = OrderItem.CustomerAddress;

                txtOrderDt.Text = OrderItem.OrderDt.ToString("yyyy-MM-dd");
                txtCreatedUser.Text = OrderItem.CreatedUser;

                txtRemark.Text = OrderItem.Remark;

                txtShippingOrderCode.Text = OrderItem.ShippingOrderCode;

                ButtonEditHelper.SetTextValue(cboOutWarehouse, OrderItem.OutWarehouseName, OrderItem.OutWarehouseId);
                ButtonEditHelper.SetTextValue(cboInWarehouse, OrderItem.InWarehouseName, OrderItem.InWarehouseId);

                ButtonEditHelper.SetTextValue(cboShippingCompany, OrderItem.ShippingCompanyName, OrderItem.ShippingCompanyId);
                txtShippingOrderCode.Text = OrderItem.ShippingOrderCode;

                // Binds detail lists that are expected to be filled already; nothing here loads
                // them.
                gcOut.DataSource = OutDetailItems;
                gcOut.RefreshDataSource();
                gcIn.DataSource = InDetailItems;
                gcIn.RefreshDataSource();
            }
            finally
            {
                SetLoadDataCompleted();
            }
        }

        protected override void LoadDefaultData()
        {
            #region 入库列表

            dgvIn.OptionsView.ShowGroupPanel = false;
            dgvIn.OptionsView.ColumnAutoWidth = false;
            dgvIn.OptionsView.ShowIndicator = false;
            dgvIn.OptionsView.ShowGroupPanel = false;
            dgvIn.OptionsMenu.EnableColumnMenu = false;

            #endregion

            #region 下拉数据

            // Every dropdown uses SelectOnly, so values come from the helper lists rather than
            // typed text.
            DataControlHelper.SetDataGrid(cboOutWarehouse, ModuleID.WarehouseHelper, ComboboxEditStyle.SelectOnly,
                DevExpress.XtraEditors.Controls.ButtonPredefines.Combo);

            DataControlHelper.SetDataGrid(cboInWarehouse, ModuleID.WarehouseHelper, ComboboxEditStyle.SelectOnly,
                DevExpress.XtraEditors.Controls.ButtonPredefines.Combo);

            DataControlHelper.SetDataGrid(cboCustomer, ModuleID.CustomerHelper,
                ComboboxEditStyle.SelectOnly, DevExpress.XtraEditors.Controls.ButtonPredefines.Combo);

            DataControlHelper.SetDataGrid(cboCustomerWebType, ModuleID.WebTypeHelper,
                ComboboxEditStyle.SelectOnly, DevExpress.XtraEditors.Controls.ButtonPredefines.Combo);

            DataControlHelper.SetDataGrid(cboOrderUser, ModuleID.UserHelper,
                ComboboxEditStyle.SelectOnly, DevExpress.XtraEditors.Controls.ButtonPredefines.Combo);

            DataControlHelper.SetDataGrid(cboShippingCompany, ModuleID.ShippingCompanyHelper, ComboboxEditStyle.SelectOnly,
                DevExpress.XtraEditors.Controls.ButtonPredefines.Combo);

            txtOrderDt.SetFormatDate();
            // The explicit pattern matches the yyyy-MM-dd strings written by Add and LoadData.
            txtOrderDt.SetFormatDate("yyyy-MM-dd");

            txtOrderCode.SetTextAlignment(HorzAlignment.Center);
            txtCreatedUser.SetReadonlyOn();
            txtOrderCode.SetReadonlyOn();

            #endregion

            dgvIn.RowHeight = 30;

            pnlButtom.Visible = true;
        }

        /// <summary>
        /// Runs only when the event reports a change; it rebuilds the inbound grid and, only in New
        /// state, restores editing and reloads the comboboxes.
        /// </summary>
        protected override void RefreshGrid(DataEventArgs e)
        {
            if (!e.Changed)
            {
                return;
            }

            InitGridView(dgvIn, Name, true, true);

            if (CurrentEditState != EditStatus.New)
            {
                return;
            }

            // Editing is turned back on after InitGridView only for new orders, so viewed orders
            // stay read-only.
            dgvIn.OptionsBehavior.Editable = true;

            LoadCombobox();
        }

        #endregion
    }
}
