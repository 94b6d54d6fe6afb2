/*
 * Handles the toolbar and button actions of an order form that keeps two detail lists: incoming
 * rows (InDetailItems, bound to gcIn/dgvIn) and outgoing rows (OutDetailItems, bound to
 * gcOut/dgvOut). Approve and reverse-approve send the order's PrimaryKeyValue to
 * SendCustOrderManager. On success they reload the order, switch the form to view mode and raise
 * OnChanged. The print actions check permission, then pass a module id and a data-loading method
 * to the base Print. Deleting rows edits the bound lists in place and rebinds them, while adding
 * outgoing rows opens a selection dialog whose DataChanged event is handled by AddRowOut.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.ComponentModel;

using DevExpress.XtraEditors;
using DevExpress.XtraBars;

using ZalbeRio.Common;
using ZalbeRio.BLL;
using DevControlEx = ZalbeRio.DevControlEx;

namespace RaldeRel
{
    public partial class SendExchangedCustomerOrderFrm : BaseOrderFrm
    {
        #region 菜单事件
        /// <summary>
        /// 反审核
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void CheckNo_ItemClick(object sender, ItemClickEventArgs e)
        {
            //是否有审核权限
            if (!IsAuthorityAndList(this.Name, ActionType.CheckNo))
                return;
            // A key of zero or less means the order has not been saved, so the method returns
            // without a message.
            if (this.PrimaryKeyValue <= 0)
                return;
            if (!BaseFrm.MsgBox("是否确认要执行反审核操作?", MsgType.Ask))
                return;
            // The wait dialog is disposed when the using block ends, on both the success path and
            // the error-message path.
            using (WaitDialog dialog = new WaitDialog(DialogType.NoCheck))
            {
                ReturnInfo returnInfo = SendCustOrderManager.NoCheck(this.PrimaryKeyValue);
                // Only code 1 counts as success; any other code shows the manager's message and
                // leaves the form state unchanged.
                if (returnInfo.Code == 1)
                {
                    base.LogWrite(this, MethodInfo.GetCurrentMethod(), ActionType.CheckNo, "反审售后返修单:订单编号为:" + this.txtOrderCode.Text);
                    // LoadOrderItem refills OrderItem and both detail lists from storage before
                    // the form is put into view mode.
                    this.LoadOrderItem();
                    this.SetEditState(EditStatus.View);

                    // OnChanged is raised only after a successful reverse approval, never after a
                    // failed one.
                    DataEventArgs e1 = new DataEventArgs(true);
                    OnChanged(e1);
                }
                else
                    BaseFrm.MsgBox(returnInfo.Message, MsgType.Msg);
            }
        }

        /// <summary>
        /// 打印
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void PrintView_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (!IsAuthorityAndList(this.Name, ActionType.Print))
                return;
            // This differs from Print_ItemClick only in the boolean passed to Print (true here,
            // false there); both pass the incoming grid's row count.
            this.Print(CurrentModuleId, this.LoadRptData, true, dgvIn.RowCount);
        }

        /// <summary>
        /// 打印
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void Print_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (!IsAuthorityAndList(this.Name, ActionType.Print))
                return;
            this.Print(CurrentModuleId, this.LoadRptData, false, dgvIn.RowCount);
        }

        /// <summary>
        /// 打印货品条码
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void PrintProductGuid_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (!IsAuthorityAndList(this.Name, ActionType.PrintProductGuid))
                return;
            // Barcode printing uses the ProductGuid module, its own report and its own loader
            // rather than CurrentModuleId.
            this.Print(ModuleID.ProductGuid, ReportProductGuid, this.LoadReportProductGuidData, true, dgvIn.RowCount);
        }

        /// <summary>
        /// 打印所有货品条码
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void PrintAllProductGuid_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (!IsAuthorityAndList(this.Name, ActionType.PrintAllProductGuid))
                return;
            this.Print(ModuleID.ProductGuid, ReportAllProductGuid, this.LoadReportAllProductGuidData, true, dgvIn.RowCount);
        }

        /// <summary>
        /// 打印快递单
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void PrintExpressOrder_ItemClick(object sender, ItemClickEventArgs e)
        {
            //打印快递单不绑定当前模块、有快递单打印权限
            if (!IsAuthority(ModuleID.ExpressOrder, ActionType.PrintExpressOrder))
                return;
            // Permission is checked against the ExpressOrder module instead of this form, and a
            // fixed count of 1 is passed instead of a grid row count.
            this.Print(ModuleID.ExpressOrder, ReportExpressOrder, this.LoadReportFetchExpressOrderData, true, 1);
        }

        /// <summary>
        /// 新增
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void AddRow_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Shares the same Edit(0) call as btnNewProductIn_Click.
            this.Edit(0);
        }

        /// <summary>
        /// 删除明细
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void DeleteRow_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (!BaseFrm.MsgBox("确定要删除选中的行?", MsgType.Ask))
                return;

            // Selected rows are matched back to list items by SerialNumber, so every item whose
            // serial number appears among the selected rows is removed.
            List<string> ids = DevControlEx.GridViewHelper.GetStringSelectRowsList(dgvIn, "SerialNumber");

            // The list is read back from the grid's DataSource so that the removals act on the
            // object the grid is bound to.
            InDetailItems = this.gcIn.DataSource as List<VSendCustomerOrderDetails>;
            // ToList takes a snapshot of the matches first, because removing items from
            // InDetailItems while the query still enumerates it would throw.
            List<VSendCustomerOrderDetails> items = (from d in InDetailItems where ids.IndexOf(d.SerialNumber) > -1 select d).ToList();
            foreach (VSendCustomerOrderDetails item in items)
            {
                InDetailItems.Remove(item);
            }
            // The list is changed in place, so reassigning it and calling RefreshDataSource makes
            // the grid redraw.
            this.gcIn.DataSource = InDetailItems;
            this.gcIn.RefreshDataSource();
        }

        /// <summary>
        /// 新增
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void btnNewProductIn_Click(object sender, EventArgs e)
        {
            this.Edit(0);
        }

        /// <summary>
        /// 新增
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void btnNewProductOut_Click(object sender, EventArgs e)
        {
            // Both the Tag id and the visible text must be set, so a cleared text with a leftover
            // Tag still fails the check.
            if (this.cboCustomer.Tag.ToNullInt() == null || string.IsNullOrEmpty(this.cboCustomer.Text))
            {
                BaseFrm.MsgBox("[" + this.lblCustomer.Text + "] 不能为空!");
                this.cboCustomer.Focus();
                return;
            }
            if (this.cboOutWarehouse.Tag.ToNullInt() == null || string.IsNullOrEmpty(this.cboOutWarehouse.Text))
            {
                BaseFrm.MsgBox("[" + this.lblOutWarehouse.Text + "] 不能为空!");
                this.cboOutWarehouse.Focus();
                return;
            }
            // The warehouse Tag was checked for null above, so CityID.Value below always has a
            // value.
            int? CityID = this.cboOutWarehouse.Tag.ToNullInt();
            // Serial numbers already in the outgoing grid are handed to the selection dialog along
            // with the customer id.
            List<string> selectItems = DevControlEx.GridViewHelper.GetStringList(this.dgvOut, "SerialNumber");
            OrderSelectHelperFrm frm = new OrderSelectHelperFrm(ModuleID.CustomerExchangeOutProductHelper, CityID.Value, ObjectType.Customer, this.cboCustomer.Tag.ToNullInt(0),selectItems);
            // The handler is attached before ShowDialog so that AddRowOut receives selections made
            // while the modal dialog is open.
            frm.DataChanged += AddRowOut;
            frm.ShowDialog(this);
        }

        #region 工具栏菜单
        /// <summary>
        /// 调整列宽
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void UpdateColumnWidth_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Only the incoming grid's columns are adjusted, and the call is keyed by this form's
            // Name.
            DevControlEx.GridViewHelper.UpdateColumnWidth(this.dgvIn, this.Name);
        }

        /// <summary>
        /// 复制到所有行
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void CopyToAll_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Nothing is copied when the focused column is read-only.
            if (this.dgvIn.Columns[this.dgvIn.FocusedColumn.FieldName].ReadOnly)
                return;
            // The value is converted to a string and written to each row from 0 to RowCount-1; for
            // example, with 3 rows and a focused value of 5, every row's field becomes "5".
            string value = this.dgvIn.FocusedValue.ToStringEx();//获取焦点列的焦点值
            string fieldName = (string)(this.dgvIn.FocusedColumn.FieldName);
            for (int i = 0; i <= this.dgvIn.RowCount - 1; i++)
            {
                this.dgvIn.SetRowCellValue(i, fieldName, value);
            }
        }

        /// <summary>
        /// 复制单元格
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void CopyCell_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The formatted display text is copied, not the raw cell value, and empty text is
            // skipped because Clipboard.SetText throws on an empty string.
            string text = this.dgvIn.GetFocusedDisplayText();
            if (!string.IsNullOrEmpty(text))
            {
                Clipboard.SetText(text);
            }
        }
        #endregion


        /// <summary>
        /// 选择换出客户商品
        /// </summary>        
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void tbtnNewProductOut_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Null arguments are passed because btnNewProductOut_Click never reads sender or e.
            this.btnNewProductOut_Click(null, null);
        }

        /// <summary>
        /// 删除选择换出客户商品
        /// </summary>        
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void tbtnDeleteProductOut_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (!BaseFrm.MsgBox("确定要删除选中的行?", MsgType.Ask))
                return;

            // Same removal steps as DeleteRow_ItemClick, applied to the outgoing grid and
            // OutDetailItems.
            List<string> ids = DevControlEx.GridViewHelper.GetStringSelectRowsList(dgvOut, "SerialNumber");

            OutDetailItems = this.gcOut.DataSource as List<VSendCustomerOrderDetails>;
            List<VSendCustomerOrderDetails> items = (from d in OutDetailItems where ids.IndexOf(d.SerialNumber) > -1 select d).ToList();
            foreach (VSendCustomerOrderDetails item in items)
            {
                OutDetailItems.Remove(item);
            }
            this.gcOut.DataSource = OutDetailItems;
            this.gcOut.RefreshDataSource();
        }
        #endregion

        #region DevEvent
        /// <summary>
        /// 加载默认数据时，仓库变化后重新绑定换入明细
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void cboWarehouse_TextChanged(object sender, EventArgs e)
        {
            // Incoming rows are cleared only while IsLoadDefaultData is set; otherwise a warehouse
            // change keeps them.
            if (!this.IsLoadDefaultData)
                return;
            // The existing list object is emptied in place, then rebound and refreshed so the grid
            // shows no rows.
            InDetailItems.Clear();
            this.gcIn.DataSource = InDetailItems;
            this.gcIn.RefreshDataSource();
        }

        /// <summary>
        /// 获取订单信息及明细
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void LoadOrderItem()
        {
            if (this.PrimaryKeyValue <= 0)
                return;
            List<VSendCustomerOrderDetails> items = new List<VSendCustomerOrderDetails>();
            // The out parameters overwrite both OrderItem and the empty list created just above.
            SendCustOrderManager.GetOrder(this.PrimaryKeyValue, out OrderItem, out items);
            // Rows are split by CRK: the In value goes to the incoming list, while null or the Out
            // value goes to the outgoing list, so a row with any other CRK value lands in neither
            // list.
            InDetailItems = items.Where(m => m.CRK == CRK.In.GetValue()).ToList();
            OutDetailItems = items.Where(m => m.CRK ==null || m.CRK == CRK.Out.GetValue() ).ToList();
        }
        #endregion

        #region 审核操作方法

        /// <summary>
        /// 自动审核
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void CheckYes(bool allowMsgbox = true)
        {
            if (!IsAuthorityAndList(this.Name, ActionType.CheckYes))
                return;
            if (this.PrimaryKeyValue <= 0)
                return;
            // IsAskCheck decides whether to go on; when it returns false, nothing is sent to the
            // manager.
            bool isExecute = this.IsAskCheck();
            if (!isExecute)
                return;

            using (WaitDialog dialog = new WaitDialog(DialogType.AutoCheck))
            {
                // Follows the same success path as CheckNo_ItemClick: log, reload, switch to view
                // mode, then raise OnChanged only when the code is 1.
                ReturnInfo returnInfo = SendCustOrderManager.Check(this.PrimaryKeyValue);
                if (returnInfo.Code == 1)
                {
                    base.LogWrite(this, MethodInfo.GetCurrentMethod(), ActionType.CheckYes, "审核售后返修单:订单编号为:" + this.txtOrderCode.Text);
                    this.LoadOrderItem();
                    this.SetEditState(EditStatus.View);

                    DataEventArgs e = new DataEventArgs(true);
                    OnChanged(e);
                }
                else
                    BaseFrm.MsgBox(returnInfo.Message, MsgType.Msg);

            }
        }
        #endregion

    }
}
