/*
 * Drives the supplier return order form's toolbar and editing: printing, adding and removing
 * detail lines, copying cells, approving the order, and switching between new and view states. The
 * header controls and the grid gcMain share OrderItem and the DetailItems list. LoadOrderItem
 * fetches both, LoadData copies them into the controls, and SetEditState locks or unlocks those
 * controls. Approval runs CheckYes, then the reload, then LoadData, then SetEditState(View), so
 * the toolbar is rebuilt from the new check state. New detail lines come back through a modal
 * selection form whose DataChanged event is handled by AddRow.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Linq;

using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;

using ZalbeRio.Common;
using ZalbeRio.Data;
using ZalbeRio.BLL;
using ZalbeRio.DevControlEx;

namespace RaldeRel
{
    public partial class SupplierReturnOrderFrm : BaseOrderFrm
    {
        /// <summary>
        /// Both print handlers check the print right first and then differ only in the boolean
        /// passed to Print; each passes the grid's current row count and -1.
        /// </summary>
        protected override void PrintView_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (!IsAuthorityAndList(CurrentModuleId, ActionType.Print)) { return; }
            Print(CurrentModuleId, LoadRptData, true, dgv.RowCount, -1);
        }

        protected override void Print_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (!IsAuthorityAndList(CurrentModuleId, ActionType.Print)) { return; }
            Print(CurrentModuleId, LoadRptData, false, dgv.RowCount, -1);
        }

        private void AddRow_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            Edit();
        }

        private void DeleteRow_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (!MsgBox("您确认要删除吗？", MsgType.Ask)) { return; }

            // Rows are matched by SerialNumber, so if two details share a serial number, selecting
            // one removes both.
            List<string> ids = GridViewHelper.GetStringSelectRowsList(dgv, "SerialNumber");
            DetailItems = gcMain.DataSource as List<VSupplierReturnOrderDetails>;

            // ToList takes a copy of the matches before removing them, because removing from
            // DetailItems while the lazy Where query is still enumerating it would throw
            // InvalidOperationException.
            List<VSupplierReturnOrderDetails> rowvalues = DetailItems.Where(x => ids.Contains(x.SerialNumber)).ToList();
            foreach (VSupplierReturnOrderDetails model in rowvalues)
            {
                DetailItems.Remove(model);
            }

            gcMain.DataSource = DetailItems;
            gcMain.RefreshDataSource();
        }

        private void btnNewProduct_Click(object sender, EventArgs e)
        {
            Edit();
        }

        protected override void UpdateColumnWidth_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            dgv.UpdateColumnWidth(CurrentModuleId);
        }

        protected override void CopyToAll_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // The focused column's value is read once as a string and written into rows 0 to
            // RowCount-1; with 3 rows it writes rows 0, 1 and 2, and nothing happens if the column
            // is read-only.
            if (dgv.Columns[dgv.FocusedColumn.FieldName].ReadOnly) { return; }

            var value = dgv.GetFocusedValue().ObjToString("");
            var fieldName = dgv.FocusedColumn.FieldName;

            for (int i = 0; i <= dgv.RowCount - 1; i++)
            {
                dgv.SetRowCellValue(i, fieldName, value);
            }
        }

        protected override void CopyCell_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            string text = dgv.GetFocusedDisplayText();
            // An empty display text leaves the clipboard as it was.
            if (!string.IsNullOrEmpty(text))
            {
                Clipboard.SetText(text);
            }
        }

        private void cboWarehouse_TextChanged(object sender, EventArgs e)
        {
            // Details are cleared only after loading is marked complete, so changes made while
            // LoadData is still filling the header keep the loaded lines; in both cases the grid
            // is rebound to DetailItems.
            if (IsLoadDataCompleted())
            {
                DetailItems.Clear();
            }

            gcMain.DataSource = DetailItems;
            gcMain.RefreshDataSource();
        }

        // 装载数据
        private void LoadOrderItem()
        {
            // With no saved order key, OrderItem and DetailItems keep whatever values they already
            // hold.
            if (PrimaryKeyValue <= 0) { return; }
            SuppReturnOrderManager.GetOrder(PrimaryKeyValue, out OrderItem, out DetailItems);
        }

        private void CheckYes(bool allowMsgbox = true)
        {
            if (!IsAuthorityAndList(CurrentModuleId, ActionType.CheckYes)) { return; }
            if (PrimaryKeyValue <= 0) { return; }

            if (allowMsgbox)
            {
                if (!MsgBox("您确认要审核通过吗？", MsgType.Ask)) { return; }
            }

            WaitDialog wdlg = new WaitDialog(DialogType.AutoCheck);
            try
            {
                // Any code other than 1 counts as failure, and the manager's message is shown
                // unchanged.
                ReturnInfo returnValue = SuppReturnOrderManager.CheckYes(PrimaryKeyValue);
                if (returnValue.Code != 1)
                {
                    MsgBox(returnValue.Message, MsgType.Msg);
                    return;
                }

                // 成功
                LogWrite(this, System.Reflection.MethodBase.GetCurrentMethod(), ActionType.CheckYes, "审核售后返修单[" + txtOrderCode.Text);

                // The order is reloaded before LoadData and SetEditState, so the form and toolbar
                // reflect the approved check state; subscribers get DataChanged(true) last.
                LoadOrderItem();
                LoadData();
                SetEditState(EditStatus.View);

                DataEventArgs e = new DataEventArgs(true);
                OnChanged(e);
            }
            finally
            {
                // The wait dialog closes on every exit path, including the early return after a
                // failure.
                wdlg.Close();
            }
        }

        protected override void Edit(int primaryKeyValue = 0)
        {
            // Product ids already in the grid go to the selection form as its exclusion list.
            var excludeProductIds = GridViewHelper.GetStringList(dgv, "ProductId");

            int? spId = cboSupplier.Tag.ToNullInt();

            // The supplier is checked before the warehouse, and each one needs both a Tag that
            // converts to an int and non-empty text. The first missing one gets focus.
            if (!spId.HasValue || string.IsNullOrEmpty(cboSupplier.Text))
            {
                MsgBox("请先选择" + this.lblSupplier.Text + "！", MsgType.Msg);
                cboSupplier.Focus();
                return;
            }

            int? whId = cboInWarehouse.Tag.ToNullInt();

            if (!whId.HasValue || string.IsNullOrEmpty(cboInWarehouse.Text))
            {
                MsgBox("请先选择" + this.lblWarehouse.Text + "！", MsgType.Msg);
                cboInWarehouse.Focus();
                return;
            }

            // A new form and a new AddRow subscription are created on each call, and ShowDialog
            // blocks until that form closes.
            OrderSelectHelperFrm form = new OrderSelectHelperFrm(ModuleID.SupplierReturnOrderHelper, whId.Value, ObjectType.Supplier, spId, excludeProductIds);
            form.DataChanged += new OrderDetailsEditEventHandler(AddRow);
            form.ShowDialog(this);
        }

        private void OnChanged(DataEventArgs e)
        {
            // The null check lets the event be raised when no subscriber is attached.
            if (DataChanged != null) { DataChanged(e); }
        }

        protected override void SetEditState(EditStatus state)
        {
            // The check state stays null until an order is loaded, and that is the value
            // SetOrderToolBarState receives for a new order.
            bool? check_state = null;
            if (OrderItem != null)
            {
                check_state = OrderItem.CheckState;
            }

            CurrentEditState = state;
            SetOrderToolBarState(bmMain, state, check_state);

            // States other than View and New only update the toolbar and the read-only order code.
            if (state == EditStatus.View)
            {
                SetControlReadonly(gpTitle, true);
                dgv.OptionsBehavior.Editable = false;
                btnNewProduct.Visible = false;
                txtBarCode.Properties.ReadOnly = true;
                lblBarCodeTip.Visible = false;
                txtBarCode.Visible = false;
            }
            else if (state == EditStatus.New)
            {
                Add();
                SetControlReadonly(gpTitle, false);
                dgv.OptionsBehavior.Editable = true;
                btnNewProduct.Visible = true;
                lblBarCodeTip.Visible = true;
                txtBarCode.Visible = true;
            }

            // The order code is never user-editable; it comes from GetNewOrderCode or from the
            // loaded order.
            txtOrderCode.Properties.ReadOnly = true;
        }

        private void Add()
        {
            VUser user = UserManager.CurrentUser;

            txtCreatedUser.Text = user.UserName;
            txtOrderDt.Text = DateTime.Now.ToString("yyyy-MM-dd");
            // A null Tag on the order code means no saved order id, whereas LoadData stores
            // OrderId there.
            txtOrderCode.Tag = null;
            txtOrderCode.Text = SuppReturnOrderManager.GetNewOrderCode(-1);

            cboOrderUser.Tag = user.UserId;
            cboOrderUser.Text = user.UserName;
            cboSupplier.Tag = null;
            cboSupplier.Text = "";
            cboShippingCompany.Tag = null;
            cboShippingCompany.Text = "";
            txtShippingOrderCode.Text = "";
            txtSupplierTel.Text = "";
            txtSupplierAddress.Text = "";
            txtSupplierUser.Text = "";
            // The warehouse defaults to the current user's warehouse, and the supplier and
            // shipping fields are emptied.
            cboInWarehouse.SetTextValue(UserManager.CurrentWarehouse.WarehouseName, UserManager.CurrentWarehouse.WarehouseId);
            txtRemark.Text = "";

            DetailItems.Clear();

            txtBarCode.Focus();
            gcMain.DataSource = DetailItems;
            gcMain.RefreshDataSource();
        }

        protected override void LoadData()
        {
            try
            {
                // A new order and a missing OrderItem both skip filling the fields, but the
                // finally block still marks loading complete.
                if (CurrentEditState == EditStatus.New)
                {
                    return;
                }

                if (OrderItem == null)
                {
                    return;
                }

                txtCreatedUser.Text = OrderItem.CreatedUser;
                txtSupplierTel.Text = OrderItem.SupplierMobile;
                txtOrderCode.Tag = OrderItem.OrderId;
                txtOrderCode.Text = OrderItem.OrderCode;

                txtSupplierAddress.Text = OrderItem.SupplierAddress;
                cboSupplier.SetTextValue(OrderItem.SupplierName, OrderItem.SupplierId);
                txtOrderDt.Text = OrderItem.OrderDt.ToString("yyyy-MM-dd");

                txtSupplierUser.Text = OrderItem.SupplierUser;
                cboOrderUser.Text = OrderItem.OrderUser;
                cboInWarehouse.SetTextValue(OrderItem.InWarehouseName, OrderItem.InWarehouseId);
                txtRemark.Text = OrderItem.Remark;

                txtShippingOrderCode.Text = OrderItem.ShippingOrderCode;
                ButtonEditHelper.SetTextValue(cboShippingCompany, OrderItem.ShippingCompanyName, OrderItem.ShippingCompanyId);

                gcMain.DataSource = DetailItems;
                gcMain.RefreshDataSource();
            }
            finally
            {
                // Marking loading complete here lets later warehouse changes clear the detail
                // list.
                SetLoadDataCompleted();
            }
        }
    }
}
