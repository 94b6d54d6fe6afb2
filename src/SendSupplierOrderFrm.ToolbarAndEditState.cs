/*
 * Handles the toolbar and edit-state logic of a supplier order form: saving with a configured
 * follow-up action, printing, adding and deleting detail rows, copying cell values, and auditing
 * the order. Detail rows live in DetailItems, which is bound to gcMain and shown through dgv;
 * handlers that change rows or the warehouse update that list and then rebind and refresh the
 * grid. Edit checks that a supplier and a warehouse are chosen, then opens a modal selection
 * dialog whose DataChanged event feeds AddRow. CheckYes reloads the order after a successful
 * audit, switches to View state and raises DataChanged so listeners can refresh. SetEditState
 * toggles the editing controls and passes the order's check state to the toolbar setter.
 */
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

        /// <summary>
        /// The save runs first, and a false result from UpdateData stops everything. The follow-up
        /// then depends on the configured FormItem.UpdateLaterSendSupplierOrder value. A value
        /// matched by none of the branches leaves the form open with no further action.
        /// </summary>
        protected override void Update_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            //保存前 Message
            if (!UpdateData())
            {
                return;
            }

            UpdateLaterEvent eventType = FormItem.UpdateLaterSendSupplierOrder;

            //是否需要关闭窗体
            if (eventType == UpdateLaterEvent.Close)
            {
                this.Close();
                return;
            }

            if (eventType == UpdateLaterEvent.CheckAndClose)
            {
                // Passing false skips the confirmation prompt. CheckYes can still return quietly
                // when permission is missing or the key is not positive, and the form closes
                // either way.
                CheckYes(false);
                this.Close();
                return;
            }


            if (eventType == UpdateLaterEvent.CheckAndPrint)
            {
                CheckYes(false);

                //保存审核后自动打印
                if (IsAuthorityAndList(this.CurrentModuleId, ActionType.Print))
                {
                    // The Load handler runs again before printing, so the form shows the audited
                    // data before Print_ItemClick builds the report.
                    SendSupplierOrderFrm_Load(null, null);
                    Print_ItemClick(null, null);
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

                if (IsAuthorityAndList(this.CurrentModuleId, ActionType.New))
                {
                    // After the audit, a new order is started only if the user also holds New
                    // permission for this module.
                    Add_ItemClick(null, null);
                }
            }

        }

        protected override void Cancel_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            
        }

        protected override void PrintView_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (!IsAuthorityAndList(this.CurrentModuleId, ActionType.Print))
            {
                return;
            }

            LoadRptDataEventHandler addFun = new LoadRptDataEventHandler(LoadRptData);

            // The only difference from Print_ItemClick is that the third argument is true. In
            // both, LoadRptData supplies the report data through the delegate, and the grid's
            // current row count is passed along.
            Print(CurrentModuleId, addFun, true, dgv.RowCount, -1);
        }

        protected override void Print_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (!IsAuthorityAndList(this.CurrentModuleId, ActionType.Print))
            {
                return;
            }

            LoadRptDataEventHandler addFun = new LoadRptDataEventHandler(LoadRptData);

            Print(CurrentModuleId, addFun, false, dgv.RowCount,-1);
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
            // Rows are matched by SerialNumber, so every detail item whose serial is among the
            // selected rows is removed, including duplicates.
            List<string> ids = dgv.GetStringSelectRowsList("SerialNumber");

            // DetailItems is re-read from the grid's data source so that removals act on the list
            // the grid is actually bound to.
            DetailItems = gcMain.DataSource as List<VSendSupplierOrderDetails>;

            // ToList materialises the matches first, because removing from DetailItems while the
            // Where query is still enumerating it would throw InvalidOperationException.
            var items = DetailItems.Where(o => ids.Contains(o.SerialNumber)).ToList();
            foreach (var item in items)
            {
                DetailItems.Remove(item);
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
            dgv.UpdateColumnWidth(this.CurrentModuleId);
        }

        protected override void CopyToAll_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            string fieldName = dgv.FocusedColumn.FieldName;

            object focusedCellValue = dgv.GetFocusedRowCellValue(fieldName);
            // A null or empty focused value aborts, so blank values are never spread down the
            // column.
            if (focusedCellValue == null || focusedCellValue.ToString() == "")
            {
                return;
            }

            string CopyValue = dgv.FocusedValue.ObjToString("");
            // Every view row gets the focused value in the focused column. For example, if the
            // focused cell holds "A" and the view shows 3 rows, rows 0, 1 and 2 are all set to
            // "A".
            for (int i = 0; i <= dgv.RowCount - 1; i++)
            {
                dgv.SetRowValue(i, fieldName, CopyValue);
            }
        }

        protected override void CopyCell_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            Clipboard.SetDataObject(dgv.GetFocusedValue());
        }

        private void cboWarehouse_TextChanged(object sender, EventArgs e)
        {
            //由于需要给DetailItems逐行赋值，所以先判断是否初始化完成
            if (!IsLoadDataCompleted())
            {
                return;
            }

            // Each detail takes the warehouse id from cboWarehouse.Tag, falling back to 0 if the
            // Tag does not convert, and the warehouse name from the combo's text.
            DetailItems.ForEach(d => { d.WarehouseId = cboWarehouse.Tag.ToInt(0); d.WarehouseName = cboWarehouse.Text; });
            gcMain.DataSource = DetailItems;
            gcMain.RefreshDataSource();
        }

        #endregion

        #region 自定义函数

        /// <summary>
        ///  载入订单项
        /// </summary>
        private void LoadOrderItem()
        {
            // Only a saved order (key > 0) is reloaded; otherwise OrderItem and DetailItems keep
            // their current values.
            if (PrimaryKeyValue > 0)
            {
                SendSuppOrderManager.GetOrder(PrimaryKeyValue, out OrderItem, out DetailItems);
            }
        }

        /// <summary>
        /// 审核
        /// </summary>
        private void CheckYes(bool allowMsgbox=true)
        {
            if (!IsAuthorityAndList(this.CurrentModuleId, ActionType.CheckYes))
            {
                return;
            }

            if (PrimaryKeyValue <= 0)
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

            // The wait dialog is disposed when the using block exits, including the early return
            // after a failed result.
            using (WaitDialog wd = new WaitDialog(DialogType.AutoCheck))
            {
                ReturnInfo result = SendSuppOrderManager.GetCheckYesResult(PrimaryKeyValue);
                // Only code 1 counts as success. Any other code shows the returned message and
                // leaves the form state unchanged, with no log entry or reload.
                if (result.Code != 1)
                {
                    MsgBox(result.Message, MsgType.Msg);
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
            // Both the supplier and the warehouse need a Tag that converts to an int and non-empty
            // text; otherwise the user is told and focus moves to that combo.
            int? SupplierId = cboSupplier.Tag.ToNullInt();

            if (SupplierId == null || string.IsNullOrEmpty(cboSupplier.Text))
            {
                MsgBox("请选择" + lblSupplier.Text, MsgType.Msg);
                cboSupplier.Focus();
                return;
            }

            int? WarehouseID = cboWarehouse.Tag.ToNullInt();

            if (WarehouseID == null || string.IsNullOrEmpty(cboWarehouse.Text))
            {
                MsgBox("请选择" + lblWarehouse.Text, MsgType.Msg);
                cboWarehouse.Focus();
                return;
            }

            // The serial numbers already in the grid go to the helper form so it knows which
            // products the order already holds.
            List<string> ExitsOrderProductIDs = dgv.GetStringList("SerialNumber");

            OrderSelectHelperFrm frm = new OrderSelectHelperFrm(ZalbeRio.BLL.ModuleID.SendSupplierOrderHelper, WarehouseID.Value, ZalbeRio.BLL.ObjectType.Supplier, SupplierId, ExitsOrderProductIDs);
            // Rows chosen in the dialog come back through AddRow while ShowDialog blocks this
            // form.
            frm.DataChanged += new OrderDetailsEditEventHandler(this.AddRow);
            frm.ShowDialog(this);
        }

        #endregion

        #region 委托成员

        //数据改变事件
        private void OnChanged(DataEventArgs e)
        {
            if (DataChanged != null)
            {
                DataChanged(e);
            }
        }

        #endregion

        #region 自定义范型方法

        protected override void SetEditState(EditStatus state)
        {
            // The new state is recorded before the switch. States other than New and View change
            // only the toolbar.
            CurrentEditState = state;

            switch (state)
            {
                case EditStatus.New:
                    btnNewProduct.Visible = true;

                    lblBarCodeTip.Visible = true;
                    txtBarCode.Visible = true;

                    gpTitle.Visible = false;

                    dgv.OptionsBehavior.ReadOnly = false;

                    // Entering New resets the header fields through Add after the grid becomes
                    // editable.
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

            // CheckState stays null when no order is loaded, as with a new order.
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
            // The header is reset for a new order: today's date, the current user as creator and
            // order user, empty supplier, shipping and remark fields, and a fresh code from
            // SendSuppOrderManager.
            txtOrderDt.Text = DateTime.Now.ToString("yyyy-MM-dd");
            txtCreatedUser.Text = UserManager.CurrentUser.UserName;

            VUser tempUser = UserManager.CurrentUser;
            cboOrderUser.Tag = tempUser.UserId;
            cboOrderUser.Text = tempUser.UserName;

            cboSupplier.Tag = null;

            cboSupplier.Text = "";
            cboShippingCompany.Tag = null;
            cboShippingCompany.Text = "";
            txtShippingOrderCode.Text = "";

            // The warehouse selection is kept rather than cleared, and any existing detail rows
            // are given that warehouse.
            DetailItems.ForEach(d => { d.WarehouseId = cboWarehouse.Tag.ToInt(0); d.WarehouseName = cboWarehouse.Text; });
            gcMain.DataSource = DetailItems;
            gcMain.RefreshDataSource();

            txtRemark.Text = "";

            txtSupplierUser.Text = "";
            txtSupplierTel.Text = "";
            txtSupplierAddress.Text = "";

            txtOrderCode.Tag = null;
            txtOrderCode.Text = SendSuppOrderManager.GetNewOrderCode();

            txtBarCode.Visible = true;


        }

        #endregion

    }
}
