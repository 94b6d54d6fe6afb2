/*
 * Sales-order form that edits one order header and its detail rows, built on BaseOrderFrm, which
 * supplies edit states, permission checks, printing and logging. Each toolbar action first checks
 * the module permission through IsAuthorityAndList, then calls SaleOrderManager, writes a log
 * entry and raises DataChanged so listeners can refresh. The saved order is identified only
 * through txtOrderCode.Tag via PrimaryKeyValue, where 0 means not yet saved. After confirming or
 * unconfirming, OrderItem and DetailItems are reloaded from SaleOrderManager.GetOrder, and the
 * header's CheckState decides which toolbar buttons are enabled.
 */
using DevExpress.Utils;
using DevExpress.Utils.Menu;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using NPOI.HSSF.Util;
using ZalbeRio.BLL;
using ZalbeRio.Common;
using ZalbeRio.Data;
using ZalbeRio.DevControlEx;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace RaldeRel
{
    /// <summary>
    /// 营销部,销售出库单；
    /// </summary>
    public partial class SaleOrderFrm : BaseOrderFrm
    {
        #region //定义变量.  
        /// <summary>
        /// Detail rows of the current order; replaced by GetOrder after confirm or unconfirm, and
        /// by the grid's data source when rows are deleted.
        /// </summary>
        private List<VSaleOrderDetails> DetailItems;
        /// <summary>
        /// Header of the current order, filled by GetOrder; its CheckState is passed to
        /// SetOrderToolBarState.
        /// </summary>
        private VSaleOrderHeader OrderItem;
        #endregion

        #region //控件.
        #endregion

        #region //定义方法.
        /// <summary>
        /// 数据发生变更事件.
        /// </summary>
        public event DataChangedEventHandler DataChanged;
        #endregion

        #region //属性 =============================================
        /// <summary>
        /// 当前记录主键名称.
        /// </summary>
        protected override string PrimaryKeyName
        {
            get { return "OrderID"; }
        }
        /// <summary>
        /// 当前记录主键值.
        /// </summary>
        protected override int PrimaryKeyValue
        {
            get
            {
                int value;
                // A null or non-numeric Tag gives 0 here, for example null becomes an empty string
                // and TryParse fails; a Tag of "15" gives 15. Callers treat any value of 0 or less
                // as an order that has not been saved.
                return int.TryParse(Convert.ToString(this.txtOrderCode.Tag), out value) ? value : 0;
            }
        }
        /// <summary>
        /// 当前模块ID.
        /// </summary>
        protected override string CurrentModuleId
        {
            get { return ModuleID.SaleOrder; }
        }
        #endregion

        #region //初始化.
        /// <summary>
        /// 构造方法.
        /// </summary>
        public SaleOrderFrm()
        {
            InitializeComponent();
            DetailItems = new List<VSaleOrderDetails>();
            // The form starts in New state; SaleOrderFrm_Load applies it with SetEditState outside
            // the designer.
            CurrentEditState = EditStatus.New;
        }
        #endregion

        #region //事件 =============================================
        private void SaleOrderFrm_Load(object sender, EventArgs e)
        {
            BarHelper.LoadNavItems(bmMain, this, CurrentModuleId);
            BarHelper.LoadBarItem(barMain, bmMain, CurrentModuleId, BarType.Top);
            BarHelper.LoadBarItem(popProduct, bmMain, CurrentModuleId, BarType.Right);
            InitGridView(dgv, this.CurrentModuleId, true, true);
            // Skipped in the designer so edit-state setup only runs at run time.
            if (!DesignMode)
            {
                this.SetEditState(CurrentEditState);
            }
            SetFromInfo(this, CurrentModuleItem, null);
            LoadCombobox();
        }

        protected override void gcMain_DoubleClick(object sender, EventArgs e)
        {
            // Double-clicking the grid when no row is selected opens the editor for a new detail
            // row.
            if (dgv.SelectedRowsCount <= 0)
            {
                AddRow_ItemClick(null, null);
            }
        }

        private void dgv_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            ShowPopMenuProduct(CurrentEditState, e, bmMain, dgv, popProduct);
        }
        protected override void dgv_ColumnWidthChanged(object sender, DevExpress.XtraGrid.Views.Base.ColumnEventArgs e)
        {
            SetColumnWidth(this.CurrentModuleId, tsInfo, e);
        }

        protected override void Add_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (!IsAuthorityAndList(this.CurrentModuleId, ActionType.New, true)) { return; }

            SetEditState(EditStatus.New);
        }

        protected override void Delete_ItemClick(object sender, ItemClickEventArgs e)
        {
            // There is nothing stored to delete until the order has a key.
            if (PrimaryKeyValue <= 0) { return; }

            if (!IsAuthorityAndList(this.CurrentModuleId, ActionType.Delete, true)) { return; }

            if (!MsgBox("确定要删除【" + this.txtOrderCode.Text + "】记录吗？", MsgType.AskDelete)) { return; }

            try
            {
                var returnInfo = SaleOrderManager.DeleteOrder(PrimaryKeyValue);
                // A Code above 0 means the delete succeeded; the confirm and unconfirm paths test
                // for exactly 1 instead.
                if (returnInfo.Code > 0)
                {
                    SetEditState(EditStatus.Add);
                    LogWrite(this, MethodInfo.GetCurrentMethod(), ActionType.Delete, "删除记录【订单号" + this.txtOrderCode.Text + "】");
                    MsgBox("【订单号" + this.txtOrderCode.Text + "】删除成功！", MsgType.Msg);
                    OnChanged(new DataEventArgs(true));
                }
                else
                {
                    MsgBox(returnInfo.Message, MsgType.Msg);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        protected override void Update_ItemClick(object sender, ItemClickEventArgs e)
        {
            // A successful save is followed by a silent confirm (no prompt, no failure message)
            // and then LoadData. LoadData runs only after the wait dialog has been disposed.
            if (UpdateData())
            {
                WaitDialog WaitDialog = new WaitDialog(DialogType.AutoCheck);
                try
                {
                    CheckYes(false);
                }
                finally { WaitDialog.Dispose(); }

                LoadData();
            }
        }

        protected override void CheckYes_ItemClick(object sender, ItemClickEventArgs e)
        {
            WaitDialog WaitDialog = new WaitDialog(DialogType.Check);
            try
            {
                CheckYes(true);
            }
            finally
            {
                WaitDialog.Dispose();
            }
        }

        protected override void CheckNo_ItemClick(object sender, ItemClickEventArgs e)
        {
            // A form in New state has no saved, confirmed order to revert.
            if (CurrentEditState == EditStatus.New) { return; }

            if (!IsAuthorityAndList(this.CurrentModuleId, ActionType.CheckNo, true)) { return; }

            if (!MsgBox("取消单据确认后，允许修改当前的订单，确定要修改当前订单吗？", MsgType.Ask)) { return; }

            using (WaitDialog WaitDialog = new WaitDialog(DialogType.NoCheck))
            {
                try
                {
                    var returnInfo = SaleOrderManager.CheckNo(PrimaryKeyValue);
                    if (returnInfo.Code == 1)
                    {
                        LogWrite(this, MethodInfo.GetCurrentMethod(), ActionType.CheckNo, "删除记录【订单号" + this.txtOrderCode.Text + "】");
                        // Reloads header and details so the toolbar reflects the CheckState stored
                        // after unconfirming.
                        SaleOrderManager.GetOrder(PrimaryKeyValue, out OrderItem, out DetailItems);
                        SetOrderToolBarState(bmMain, EditStatus.View, OrderItem.CheckState);
                        OnChanged(new DataEventArgs(true));
                    }
                    else
                    {
                        MsgBox(returnInfo.Message, MsgType.Msg);
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
                finally { WaitDialog.Dispose(); }
            }
        }

        /// <summary>
        /// 打印
        /// </summary>
        protected override void PrintView_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (!IsAuthorityAndList(this.CurrentModuleId, ActionType.Print, true)) { return; }

            // Passing true shows a preview, while Print_ItemClick passes false to print directly.
            // LoadRptData supplies the report data, along with the count of selected grid rows.
            Print(this.CurrentModuleId, new LoadRptDataEventHandler(LoadRptData), true, dgv.SelectedRowsCount);
        }
        /// <summary>
        /// 直接打印
        /// </summary>
        protected override void Print_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (!IsAuthorityAndList(this.CurrentModuleId, ActionType.Print, true)) { return; }

            Print(this.CurrentModuleId, new LoadRptDataEventHandler(LoadRptData), false, dgv.SelectedRowsCount);
        }
        #endregion

        #region 产品按钮的点击事件
        //菜单
        private void AddRow_ItemClick(object sender, ItemClickEventArgs e)
        {
            Edit(0);
        }

        /// <summary>
        /// 删除行本菜单.
        /// </summary>
        private void DeleteRow_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (MsgBox("确定要删除选择的记录吗？", MsgType.Ask))
            {
                // Collects the SerialNumber of each selected grid row; rows are then removed from
                // the list currently bound to the grid.
                var ids = ZalbeRio.DevControlEx.GridViewHelper.GetStringSelectRowsList(dgv, "SerialNumber");
                DetailItems = gcMain.DataSource as List<VSaleOrderDetails>;
                // ToList materialises the matches first, because removing from DetailItems while
                // enumerating a Where over it would throw InvalidOperationException.
                foreach (var item in DetailItems.Where(i => ids.Contains(i.SerialNumber)).ToList())
                {
                    DetailItems.Remove(item);
                }
                gcMain.DataSource = DetailItems as List<VSaleOrderDetails>;
                // The list is the same instance the grid already holds, so RefreshDataSource is
                // what makes the grid redraw without the removed rows.
                gcMain.RefreshDataSource();
                return;
            }
        }

        /// <summary>
        /// 新增菜单，调用新增窗口.
        /// </summary>
        private void btnNewProduct_Click(object sender, EventArgs e)
        {
            Edit(0);
        }
        #endregion


        protected override void UpdateColumnWidth_ItemClick(object sender, ItemClickEventArgs e)
        {
            GridViewHelper.UpdateColumnWidth(dgv, this.CurrentModuleId);
        }

        #region private functions ===============================================

        /// <summary>
        /// 确认当前单据.
        /// </summary>
        private void CheckYes(bool allowMsgbox = true)
        {
            // Steps run in this order: optional prompt, permission check, save if the order is
            // new, then confirm. When allowMsgbox is false, as when called from Update_ItemClick,
            // both the prompt and the failure message are skipped.
            if (allowMsgbox && !MsgBox("确定要确认当前单据？", MsgType.Ask)) { return; }
            if (!IsAuthorityAndList(this.CurrentModuleId, ActionType.CheckYes, true)) { return; }
            // An order without a key is saved first so CheckYes has an ID to confirm; if saving
            // fails, nothing is confirmed.
            if (PrimaryKeyValue <= 0)
            {
                if (UpdateData() == false) return;
            }

            var returnInfo = SaleOrderManager.CheckYes(PrimaryKeyValue);
            // Only a Code of 1 counts as confirmed; the header and details are then reloaded and
            // the toolbar switches to View for the new CheckState.
            if (returnInfo.Code == 1)
            {
                LogWrite(this, MethodInfo.GetCurrentMethod(), ActionType.CheckYes, "确认记录【订单号" + this.txtOrderCode.Text + "】");
                SaleOrderManager.GetOrder(PrimaryKeyValue, out OrderItem, out DetailItems);
                SetOrderToolBarState(bmMain, EditStatus.View, OrderItem.CheckState);
                OnChanged(new DataEventArgs(true));
            }
            else
            {
                if (allowMsgbox)
                {
                    MsgBox(returnInfo.Message, MsgType.Msg);
                }
                return;
            }
        }

        //事件.
        private void OnChanged(DataEventArgs e)
        {
            // The event has no handler until a caller subscribes, so it is raised only when one
            // exists.
            if (this.DataChanged != null)
            {
                DataChanged(e);
            }
        }
        #endregion

    }
}
