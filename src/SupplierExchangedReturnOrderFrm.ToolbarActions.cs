/*
 * Runs the toolbar and button handlers of a supplier exchange-return order form that has an
 * outgoing grid (gcOut/dgvOut) and an incoming grid (gcIn/dgvIn), each bound to a list of
 * VSupplierReturnOrderDetails. The review actions check permission and a saved key, ask for
 * confirmation and call SuppReturnOrderManager. On result code 1 they log, reload details through
 * LoadOrderItem, switch to view state and raise DataChanged through OnChanged. Outgoing rows are
 * added through Edit, which needs a supplier and out warehouse and opens a selector that calls
 * AddOutRow; incoming rows come from a product selector that calls AddInRow.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using ZalbeRio.BLL;
using ZalbeRio.Common;
using ZalbeRio.Data;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraBars;
using System.Collections.Generic;
using ZalbeRio.DevControlEx;


namespace RaldeRel
{
    /// <summary>
    /// 供应商换货退厂
    /// </summary>
    public partial class SupplierExchangedReturnOrderFrm : BaseOrderFrm
    {


        #region 事件处理

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void CheckNo_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Each guard below ends the action before the manager is called: missing permission,
            // an unsaved order (key 0 or less), or a declined confirmation.
            if (!IsAuthorityAndList(CurrentModuleId, ActionType.CheckNo))
            {
                return;
            }
            if (this.PrimaryKeyValue <= 0)
            {
                return;
            }
            if (!BaseFrm.MsgBox("是否确认将单据设为审核不通过?", MsgType.Ask))
            {
                return;
            }
            // The dialog is created before the try block so that the finally block closes it on
            // the failure return and on any exception.
            WaitDialog wd = new WaitDialog(DialogType.NoCheck);
            try
            {
                ReturnInfo result = SuppReturnOrderManager.CheckNo(this.PrimaryKeyValue);
                // Any code other than 1 counts as failure: the manager's message is shown and
                // nothing is logged, reloaded or raised.
                if (result.Code != 1)
                {


                    BaseFrm.MsgBox(result.Message, MsgType.Msg);
                    return;
                }
                this.LogWrite(this, MethodInfo.GetCurrentMethod(), ActionType.CheckNo, "单据编号:" + txtOrderCode.Text);
                // The order is fetched again and its details are re-split, then the form is
                // repainted and put into view mode.
                LoadOrderItem();
                this.Refresh();
                SetEditState(EditStatus.View);

                //发布事件通知
                DataEventArgs dataEvent = new DataEventArgs(true);
                // Listeners are notified only after a successful review.
                OnChanged(dataEvent);
            }
            finally
            {
                wd.Close();
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void PrintView_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (!IsAuthorityAndList(CurrentModuleId, ActionType.Print))
            {
                return;
            }
            // The only difference from Print_ItemClick is the third argument, true here and false
            // there; LoadRptData supplies the report data and the outgoing grid's row count is
            // passed along.
            Print(CurrentModuleId, LoadRptData, true, dgvOut.DataRowCount);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void Print_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (!IsAuthorityAndList(CurrentModuleId, ActionType.Print))
            {
                return;
            }
            Print(CurrentModuleId, LoadRptData, false, dgvOut.DataRowCount);
        }

        /// <summary>
        /// 添加行
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void AddRow_ItemClick(object sender, ItemClickEventArgs e)
        {
            // This goes through Edit, so the supplier and out-warehouse checks apply as for the
            // outgoing product button.
            Edit();
        }

        /// <summary>
        /// Delete one row.
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="e">Event args.</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void DeleteRow_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (!BaseFrm.MsgBox("是否确认要删除选择的信息?", MsgType.Ask))
            {
                return;
            }

            // Rows are matched by SerialNumber, so every row sharing a selected serial is removed;
            // with "A1" selected and two "A1" rows, both go.
            List<string> ids = GridViewHelper.GetStringSelectRowsList(dgvOut, "SerialNumber");

            // The list bound to the grid is re-read so that the field and the grid hold the same
            // list object.
            this.OutDetailItems = this.gcOut.DataSource as List<VSupplierReturnOrderDetails>;
            // Matches are copied with ToList first, because removing items from the list while its
            // Where query is being enumerated would throw.
            List<VSupplierReturnOrderDetails> items = OutDetailItems.Where(v => ids.Contains(v.SerialNumber)).ToList();
            foreach (var item in items)
            {
                OutDetailItems.Remove(item);
            }
            gcOut.DataSource = OutDetailItems;
            // The list was changed in place, so the grid must be told to redraw it.
            gcOut.RefreshDataSource();
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        private void btnNewProductIn_Click(object sender, EventArgs e)
        {
            // The selector's DataChanged event is wired to AddInRow, which receives the chosen
            // products; the current incoming row count is passed to its constructor.
            ProductSelectHelperFrm frm = new ProductSelectHelperFrm(dgvIn.DataRowCount);
            frm.DataChanged += new OrderDetailsEditEventHandler(AddInRow);
            frm.ShowDialog(this);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void btnNewProductOut_Click(object sender, EventArgs e)
        {
            Edit();
        }

        #endregion

        /// <summary>
        /// 更新列宽
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void UpdateColumnWidth_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Only the outgoing grid's widths are saved, keyed by the module id.
            GridViewHelper.UpdateColumnWidth(dgvOut, this.CurrentModuleId);
        }

        #region 复制工具栏

        /// <summary>
        /// 复制到所有行
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void CopyToAll_ItemClick(object sender, ItemClickEventArgs e)
        {
            var col = dgvOut.FocusedColumn as GridColumn;

            // A null column means no column has focus, so nothing is copied.
            if (col == null)  //如果没有选择列则退出
            {
                return;
            }

            // Appending "" turns a null cell into an empty string, so a null focused value sets
            // every row's field to "".
            string value = dgvOut.GetFocusedValue() + "";
            string funcName = dgvOut.FocusedColumn.FieldName;

            // This covers rows 0 to DataRowCount - 1, including the focused row itself.
            for (int i = 0; i <= dgvOut.DataRowCount - 1; i++)
            {
                dgvOut.SetRowCellValue(i, funcName, value);
            }

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void CopyCell_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The formatted display text is copied, not the raw value; an empty cell leaves the
            // clipboard unchanged.
            string text = dgvOut.GetFocusedDisplayText();
            if (!string.IsNullOrEmpty(text))
            {
                Clipboard.SetText(text);
            }
        }

        #endregion

        #region 换入管理工具栏
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void tbtnInAddRow_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The shared handler ignores its sender and args, so nulls are passed.
            btnNewProductIn_Click(null, null);
        }



        [MethodImpl(MethodImplOptions.NoInlining)]
        private void tbtnInDeleteRow_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (!BaseFrm.MsgBox("是否确认要删除选择的信息?", MsgType.Ask))
            {
                return;
            }

            // This mirrors DeleteRow_ItemClick but works on the incoming grid and InDetailItems.
            List<string> ids = GridViewHelper.GetStringSelectRowsList(dgvIn, "SerialNumber");

            InDetailItems = gcIn.DataSource as List<VSupplierReturnOrderDetails>;
            List<VSupplierReturnOrderDetails> items = InDetailItems.Where(v => ids.Contains(v.SerialNumber)).ToList();
            foreach (var item in items)
            {
                InDetailItems.Remove(item);
            }
            gcIn.DataSource = InDetailItems;
            gcIn.RefreshDataSource();
        }

        #endregion

        /// <summary>
        /// 加载
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void LoadOrderItem()
        {

            // When the key is 0 or less nothing is fetched, and OrderItem and both detail lists
            // keep their current values.
            List<VSupplierReturnOrderDetails> detailItems = new List<VSupplierReturnOrderDetails>();
            if (PrimaryKeyValue > 0)
            {
                // GetOrder fills the OrderItem field and returns the details of both directions
                // together.
                SuppReturnOrderManager.GetOrder(PrimaryKeyValue, out OrderItem, out detailItems);
                // CRK separates the directions; a row whose CRK is neither Out nor In ends up in
                // neither list.
                OutDetailItems = detailItems.Where(v => v.CRK == CRK.Out.GetValue()).ToList();
                InDetailItems = detailItems.Where(v => v.CRK == CRK.In.GetValue()).ToList();
            }
        }


        /// <summary>
        /// 审核
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void CheckYes(bool allowMsgbox = true)
        {

            if (!IsAuthorityAndList(CurrentModuleId, ActionType.CheckYes))
            {
                return;
            }

            if (this.PrimaryKeyValue <= 0)
            {
                return;
            }
            // Passing false skips only the confirmation; the permission and key checks still
            // apply.
            if (allowMsgbox)
            {
                if (!BaseFrm.MsgBox("是否确认将单据设为审核通过?", MsgType.Ask))
                {
                    return;
                }
            }



            // Uses AutoCheck, where CheckNo uses NoCheck.
            WaitDialog wd = new WaitDialog(DialogType.AutoCheck);
            try
            {
                ReturnInfo result = SuppReturnOrderManager.CheckYes(this.PrimaryKeyValue);


                // Failure handling matches CheckNo: show the message and leave the form unchanged.
                if (result.Code != 1)
                {
                    BaseFrm.MsgBox(result.Message, MsgType.Msg);
                    return;
                }
                this.LogWrite(this, MethodInfo.GetCurrentMethod(), ActionType.CheckYes, "单据编号:" + txtOrderCode.Text);

                LoadOrderItem();
                this.Refresh();
                SetEditState(EditStatus.View);

                //发布事件通知
                DataEventArgs dataEvent = new DataEventArgs(true);
                OnChanged(dataEvent);
            }
            finally
            {
                wd.Close();
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void Edit(int primaryKeyValue = 0)
        {
            // The serial numbers already in the outgoing grid are collected and handed to the
            // selector.
            List<string> ids = GridViewHelper.GetStringList(dgvOut, "SerialNumber");
            int? supplierId = cboSupplier.Tag.ToNullInt();
            // Both the id in Tag and the visible text must be present, or the user is sent back to
            // the supplier box.
            if (supplierId == null || string.IsNullOrEmpty(cboSupplier.Text))
            {
                BaseFrm.MsgBox(lblSupplier.Text + "不能为空!", MsgType.Msg);
                cboSupplier.Focus();
                return;
            }
            int? OutWarehouseId = cboOutWarehouse.Tag.ToNullInt();
            if (OutWarehouseId == null || string.IsNullOrEmpty(cboOutWarehouse.Text))
            {
                BaseFrm.MsgBox(lblOutWarehouse.Text + "不能为空!", MsgType.Msg);
                cboOutWarehouse.Focus();
                return;
            }
            // The selector is scoped to this module, the out warehouse and the supplier; its
            // DataChanged event calls AddOutRow with the chosen rows.
            OrderSelectHelperFrm frm = new OrderSelectHelperFrm(ModuleID.SupplierExchangedOutProductHelper, OutWarehouseId.Value, ObjectType.Supplier, supplierId, ids);
            frm.DataChanged += new OrderDetailsEditEventHandler(AddOutRow);
            frm.ShowDialog(this);
        }

        /// <summary>
        /// 当其值发生更改时发生。
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnChanged(DataEventArgs e)
        {
            // When no handler is subscribed, nothing is raised.
            if (DataChanged != null)
            {
                DataChanged(e);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void cboOutWarehouse_TextChanged(object sender, EventArgs e)
        {
            
            // The guard keeps the list intact while the form is loading. After loading, a change
            // of warehouse empties the outgoing rows, because those rows were picked through a
            // selector tied to the previous warehouse id.
            if (IsLoadDataCompleted())
            {
                OutDetailItems.Clear();
                this.gcOut.DataSource = OutDetailItems;
                this.gcOut.RefreshDataSource();
            }


        }



    }

}
