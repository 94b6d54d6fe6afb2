/*
 * Shows a paged, scrollable grid of supplier repair orders and runs row-level actions on the
 * focused order. GetDataList builds one query from the checked shops, the supplier ids kept in
 * cboSupplierArea.Tag, the date range and the search text, and passes the current PageIndex.
 * LoadData starts again at page 1 and replaces the grid data. Scrolling to the bottom appends the
 * next page to the same list. DJSItems is rebuilt or extended alongside the grid rows so the
 * countdown code can match them. Menu handlers read OrderId, SerialNumber, OrderCode and
 * CheckState from the focused row, call SendSuppOrderManager, then reload the list.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ZalbeRio.DevControlEx;
using ZalbeRio.BLL;
using ZalbeRio.Common;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;

namespace RaldeRel
{
    /// <summary>
    /// 发送供应商返修单列表
    /// </summary>
    public partial class SendSupplierOrderListFrm : BaseListFrm
    {
        /// <summary>
        /// Countdown entries built from the loaded rows, in the same order as the grid's data list.
        /// LoadData replaces the list and dgv_TopRowChanged appends to it. It stays null until the
        /// first LoadData, and DJS passes it to FormHelper.SetCountDownTime.
        /// </summary>
        private List<DJSItem> DJSItems;

        protected override string PrimaryKeyName
        {
            get { return "OrderId"; }
        }

        protected override int PrimaryKeyValue
        {
            // OrderId of the focused row, or 0 when none can be read. Delete, CheckYes and CheckNo
            // stop when this is 0 or less.
            get { return ZalbeRio.DevControlEx.GridViewHelper.GetIntValue(dgv, PrimaryKeyName, 0); }
        }
        /// <summary>
        /// 当前选择的行的返修单编号
        /// </summary>
        private string SerialNumber
        {
            // Returns an empty string when there is no value. RefreshParentData uses that empty
            // string to skip the toolbar update.
            get { return ZalbeRio.DevControlEx.GridViewHelper.GetStringValue(dgv, "SerialNumber", ""); }
        }

        /// <summary>
        /// 当前选择的行的返修单序列号
        /// </summary>
        private string OrderCode
        {
            // Used in the delete confirmation, the result messages, the log text and the header
            // lookup in SupplierDetails_ItemClick.
            get { return ZalbeRio.DevControlEx.GridViewHelper.GetStringValue(dgv, "OrderCode", ""); }
        }

        protected override string CurrentModuleId
        {
            // This id selects the toolbar and popup items, the grid layout, the permission checks,
            // the stored column widths and the default date mode.
            get { return ModuleID.SendSupplierOrderList; }
        }

        /// <summary>
        /// 是否在检验中
        /// </summary>
        private bool? CurrentCheck
        {
            // Nullable check state of the focused row, passed to SetOrderListToolBarState to set
            // which toolbar items apply.
            get { return ZalbeRio.DevControlEx.GridViewHelper.GetBoolValue(dgv, "CheckState"); }
        }

        #region 窗体事件

        /// <summary>
        /// 构造函数
        /// </summary>
        public SendSupplierOrderListFrm()
        {
            // These handlers are attached after InitializeComponent because the controls must
            // exist first. The designer attaches the rest: Load, FocusedRowChanged, TextChanged
            // and KeyDown.
            InitializeComponent();
            btnQuery.Click += new EventHandler(btnQuery_Click);
            gcMain.DoubleClick += new EventHandler(gcMain_DoubleClick);
            dgv.MouseDown += new MouseEventHandler(dgv_MouseDown);
            dgv.TopRowChanged += new EventHandler(dgv_TopRowChanged);
            dgv.ColumnWidthChanged += new DevExpress.XtraGrid.Views.Base.ColumnEventHandler(dgv_ColumnWidthChanged);
        }

        /// <summary>
        /// 加载
        /// </summary>
        private void SendSupplierOrderListFrm_Load(object sender, EventArgs e)
        {
            // The form info, navigation items, top bar and right-click popup items are all loaded
            // by module id before the grid is set up.
            SetFromInfo(this, CurrentModuleItem);
            BarHelper.LoadNavItems(bmMain, this, CurrentModuleId);
            BarHelper.LoadBarItem(barMain, bmMain, CurrentModuleId, BarType.Top);
            BarHelper.LoadBarItem(popRight, bmMain, CurrentModuleId, BarType.Right);
            // A fresh report object is created on each load. Its FetchRecord event is wired to
            // ReportFetchRecord, which fills it with every matching row, not just the visible
            // page.
            Report = new grproLib.GridppReport();
            Report.FetchRecord += ReportFetchRecord;
            InitGridView(dgv, CurrentModuleId);
        }

        /// <summary>
        /// 触底事件处理方法，让表格能翻页
        /// </summary>
        private void dgv_TopRowChanged(object sender, EventArgs e)
        {
            // Infinite scroll. The next page loads only when the last row is on screen and fewer
            // rows are loaded than TotalCount. Example with a page size of 50 and TotalCount 120:
            // the first load gives 50 rows, then scrolling fetches page 2 (rows 51–100) and page 3
            // (rows 101–120). At 120 rows the condition fails and no more pages are fetched.
            if (dgv.IsRowVisible(dgv.RowCount - 1) == RowVisibleState.Visible && dgv.RowCount < TotalCount)
            {
                // PageIndex must be raised before GetDataList, because GetDataList reads it.
                // GetDataList also overwrites TotalCount.
                PageIndex = PageIndex + 1;

                // This is the same list object that LoadData set as the DataSource. Adding to it
                // in place and then calling RefreshDataSource shows the new rows without
                // rebinding.
                List<VSendSupplierOrderList> newDataList = this.gcMain.DataSource as List<VSendSupplierOrderList>;
                List<VSendSupplierOrderList> currentPageDataList = GetDataList();
                // If the page comes back empty, the index is rolled back so the next scroll asks
                // for the same page again.
                if (currentPageDataList.Count() <= 0)
                    PageIndex = PageIndex - 1;
                newDataList.AddRange(currentPageDataList);
                // Appends the matching countdown entries so DJSItems stays in step with the grid
                // rows.
                DJSItems.AddRange(ToDJSItemFrom(currentPageDataList));
                this.gcMain.RefreshDataSource();
            }
        }

        /// <summary>
        /// 鼠标事件
        /// </summary>
        private void dgv_MouseDown(object sender, MouseEventArgs e)
        {
            ShowPopMenuList(e, bmMain, dgv, popRight);
        }

        /// <summary>
        /// 焦点单元格改变事件 -更改父窗口数据
        /// </summary>
        private void dgv_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            // Each focus change updates the toolbar for the newly focused order's check state.
            RefreshParentData();
        }

        /// <summary>
        /// 双击时查看返修单
        /// </summary>
        protected override void gcMain_DoubleClick(object sender, EventArgs e)
        {
            // A double-click runs the same action as the view-order menu item. The null arguments
            // mean the base handler must not depend on them.
            ViewOrder_ItemClick(null, null);
        }

        /// <summary>
        /// 当列宽改变时，对当前表格的列宽进行存储
        /// </summary>
        protected override void dgv_ColumnWidthChanged(object sender, DevExpress.XtraGrid.Views.Base.ColumnEventArgs e)
        {
            SetColumnWidth(CurrentModuleId, e);
        }
        #endregion

        #region 控件事件

        /// <summary>
        /// 搜索文本框按下键盘的时候，如果是回车就触发搜索事件
        /// </summary>
        private void txtSearch_KeyDown(object sender, KeyEventArgs e)
        {
            // Only the Enter key runs btnQuery_Click.
            ExecuteKeyDownEvent(new ButtonClickEventHandler(btnQuery_Click), e, Keys.Enter);
        }

        /// <summary>
        /// 查今天
        /// </summary>
        protected override void ViewToday_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Each date-preset handler sets the start and end date editors for its period and
            // module, then calls LoadData.
            MyExtensions.SetDataListShowDateMode(DataListShowDateMode.Today, CurrentModuleId, txtStartDt, txtEndDt, LoadData);
        }

        /// <summary>
        /// 查本周
        /// </summary>
        protected override void ViewWeek_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            MyExtensions.SetDataListShowDateMode(DataListShowDateMode.ThisWeek, CurrentModuleId, txtStartDt, txtEndDt, LoadData);
        }

        /// <summary>
        /// 查本月
        /// </summary>
        protected override void ViewMonth_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            MyExtensions.SetDataListShowDateMode(DataListShowDateMode.ThisMonth, CurrentModuleId, txtStartDt, txtEndDt, LoadData);
        }

        /// <summary>
        /// 查本季
        /// </summary>
        protected override void ViewSeason_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            MyExtensions.SetDataListShowDateMode(DataListShowDateMode.ThisSeason, CurrentModuleId, txtStartDt, txtEndDt, LoadData);
        }

        /// <summary>
        /// 查本年
        /// </summary>
        protected override void ViewYear_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            MyExtensions.SetDataListShowDateMode(DataListShowDateMode.ThisYear, CurrentModuleId, txtStartDt, txtEndDt, LoadData);
        }

        /// <summary>
        /// 查上周
        /// </summary>
        protected override void ViewLastWeek_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {

            MyExtensions.SetDataListShowDateMode(DataListShowDateMode.LastWeek, CurrentModuleId, txtStartDt, txtEndDt, LoadData);
        }

        /// <summary>
        /// 查上月
        /// </summary>
        protected override void ViewLastMonth_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            MyExtensions.SetDataListShowDateMode(DataListShowDateMode.LastMonth, CurrentModuleId, txtStartDt, txtEndDt, LoadData);
        }

        /// <summary>
        /// 只即改变列表
        /// </summary>
        private void cboSupplierArea_TextChanged(object sender, EventArgs e)
        {
            // Any text change reruns the query at once. Note that the supplier filter comes from
            // the combo's Tag, not its text.
            btnQuery_Click(null, null);
        }

        /// <summary>
        /// 只即改变列表
        /// </summary>
        private void cboShop_SelectedIndexChanged(object sender, EventArgs e)
        {
            btnQuery_Click(null, null);
        }

        /// <summary>
        /// 只即改变列表
        /// </summary>
        private void cboState_SelectedIndexChanged(object sender, EventArgs e)
        {
            btnQuery_Click(null, null);
        }
        #endregion

        #region 菜单事件

        /// <summary>
        /// 添加返修记录
        /// </summary>
        protected override void AddRepairItem_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Opens the product-problem form for the focused serial number in the SendSupplier
            // repair state, and reloads the list when that form finishes.
            FormHelper.ShowProductProblem(SerialNumber, RepairState.SendSupplier, LoadData);
        }

        /// <summary>
        /// 删除
        /// </summary>
        protected override void Delete_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Steps run in order: permission check, a row must be focused, the user confirms with
            // the order code, then the delete runs. Any Code above 0 counts as success.
            if (!IsAuthority(CurrentModuleId, ActionType.Delete)) return;

            if (PrimaryKeyValue <= 0)
                return;

            if (!MsgBox(OrderCode, MsgType.AskDelete))
                return;

            try
            {
                ReturnInfo ri = SendSuppOrderManager.DeleteOrder(PrimaryKeyValue);
                if (ri.Code > 0)
                {
                    // The messages and the log read OrderCode before LoadData. After LoadData the
                    // focused row, and so OrderCode, may be a different order.
                    MsgBox("返修单" + OrderCode + "已经删除！", MsgType.Msg);
                    LogWrite(this, MethodBase.GetCurrentMethod(), ActionType.Delete, "返修单" + OrderCode);
                    LoadData();
                    // The toolbar is reset from the CheckState of whichever row has focus after
                    // the reload.
                    SetOrderListToolBarState(bmMain, EditStatus.View, CurrentCheck);
                }
                else
                    MsgBox(ri.Message, MsgType.Msg);
            }
            catch (Exception ex)
            {
                // Exceptions from the delete or the reload appear as an error message and do not
                // propagate.
                CommonHelper.ShowErrorMsg(ex.Message);
            }
        }

        /// <summary>
        /// 检验通过
        /// </summary>
        protected override void CheckYes_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (!IsAuthority(CurrentModuleId, ActionType.CheckYes)) return;

            if (PrimaryKeyValue <= 0)
                return;

            // The check can be slow, so the user confirms first and a wait dialog stays open while
            // it runs.
            if (!MsgBox("此操作可能需要30秒至一分钟，核对明细无误？", MsgType.Ask))
                return;
            WaitDialog sib = new WaitDialog(DialogType.Check);

            try
            {
                ReturnInfo ri = SendSuppOrderManager.CheckYes(PrimaryKeyValue);
                // Success here means Code equals exactly 1, unlike Delete, which accepts any
                // positive code. Any other code shows the server message.
                if (ri.Code == 1)
                {
                    LogWrite(this, MethodBase.GetCurrentMethod(), ActionType.CheckYes, "返修单" + OrderCode);
                    LoadData();
                }
                else
                    MsgBox(ri.Message, MsgType.Msg);
            }
            finally
            {
                // The wait dialog is closed in finally, so it closes even if CheckYes throws. The
                // exception itself is not caught here.
                sib.Close();
            }
        }

        /// <summary>
        /// 检验不过
        /// </summary>
        protected override void CheckNo_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (!IsAuthority(CurrentModuleId, ActionType.CheckNo)) return;

            if (PrimaryKeyValue <= 0)
                return;

            if (!MsgBox("确定是否检验不过？", MsgType.Ask))
                return;
            // Same flow as CheckYes. After a successful reload it also refreshes the toolbar
            // state.
            WaitDialog sib = new WaitDialog(DialogType.NoCheck);

            try
            {
                ReturnInfo ri = SendSuppOrderManager.CheckNo(PrimaryKeyValue);
                if (ri.Code == 1)
                {
                    LogWrite(this, MethodBase.GetCurrentMethod(), ActionType.CheckNo, "返修单" + OrderCode);
                    LoadData();
                    SetOrderListToolBarState(bmMain, EditStatus.View, CurrentCheck);
                }
                else
                    MsgBox(ri.Message, MsgType.Msg);
            }
            finally
            {
                sib.Close();
            }
        }

        /// <summary>
        /// 导出 XLS
        /// </summary>
        protected override void ExportXls_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            ExportXls(dgv);
        }

        /// <summary>
        /// 导出 XLSX
        /// </summary>
        protected override void ExportXlsx_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            ExportXlsx(dgv);
        }

        /// <summary>
        /// 导出 PDF
        /// </summary>
        protected override void ExportPDF_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            ExportPDF(dgv);
        }

        /// <summary>
        /// 打印预览
        /// </summary>
        protected override void PrintView_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (!IsAuthority(CurrentModuleId, ActionType.Print)) return;

            // The true argument is the only difference from Print_ItemClick, which passes false.
            // Both pass LoadRptData and the current loaded row count.
            Print(CurrentModuleId, LoadRptData, true, dgv.RowCount, -1);
        }

        /// <summary>
        /// 打印
        /// </summary>
        protected override void Print_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (!IsAuthority(CurrentModuleId, ActionType.Print)) return;

            Print(CurrentModuleId, LoadRptData, false, dgv.RowCount, -1);
        }

        /// <summary>
        /// 添加费用
        /// </summary>
        protected override void AddFee_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Opens the fee form against the grid with the supplier object type.
            FormHelper.ShowOrderFeeForm(this, dgv, ObjectType.Supplier);
        }

        /// <summary>
        /// 添加返修工作记录
        /// </summary>
        protected override void AddLog_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // RefreshData is the callback after a repair log entry is added.
            FormHelper.ShowRepairLogForm(this, SerialNumber, RefreshData);
        }

        /// <summary>
        /// 更改列宽
        /// </summary>
        protected override void UpdateColumnWidth_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            GridViewHelper.UpdateColumnWidth(dgv, CurrentModuleId);
        }

        /// <summary>
        /// 供应商明细
        /// </summary>
        protected override void SupplierDetails_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Looks up the header fresh by order code. A null result means the row no longer
            // matches stored data, so the user is told to refresh.
            VSendSupplierOrderHeader sModel = SendSuppOrderManager.GetOrderHeader(OrderCode);
            if (sModel == null)
            {
                MsgBox("数据发生改变请刷新后重试");
                return;
            }
            new SupplierDetailsFrm(sModel.SupplierId).ShowDialog(this);
        }

        /// <summary>
        /// 产品明细
        /// </summary>
        protected override void ProductDetails_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Opens the product details form only when the serial number still returns a list.
            if (SendSuppOrderManager.GetList(SerialNumber) == null)
            {
                MsgBox("数据发生改变请刷新后重试");
                return;
            }
            new ProductDetailsFrm(SerialNumber, ObjectType.Supplier).ShowDialog(this);
        }

        /// <summary>
        /// 复制单格
        /// </summary>
        protected override void CopyCell_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Copies the focused cell's value to the clipboard.
            Clipboard.SetDataObject(dgv.GetFocusedValue());
        }

        /// <summary>
        /// 刷新表格,刷新表格数据+这个表格的布局
        /// </summary>
        /// <param name="e">数据改变事件参数</param>
        protected override void RefreshGrid(DataEventArgs e)
        {
            // The grid layout is rebuilt and the data reloaded only when the event says records
            // changed.
            if (e.Changed)//这个参数是指记录有没有改变
            {
                InitGridView(dgv, CurrentModuleId);
                LoadData();
            }
        }

        /// <summary>
        /// 加载默认数据,
        /// </summary>
        protected override void LoadDefaultData()
        {
            // Sets a 50-pixel row indicator and fills the date editors from the module's default
            // date mode.
            ZalbeRio.DevControlEx.GridViewHelper.SetIndicatorWidth(dgv, 50);
            MyExtensions.LoadDefaultDataListShowDateMode(CurrentModuleId, txtStartDt, txtEndDt);
        }

        /// <summary>
        /// 加载数据刷新方法
        /// </summary>
        /// <param name="e">数据改变事件参数</param>
        private void LoadData(DataEventArgs e)
        {
            // Adapts LoadData to callbacks that pass DataEventArgs, and reloads only when records
            // changed.
            if (e.Changed)//这个参数是指记录有没有改变
                LoadData();

        }

        /// <summary>
        /// 加载数据
        /// </summary>
        protected override void LoadData()
        {
            // A wait dialog is shown while the data loads.
            WaitDialog sib = new WaitDialog("加载数据", "正在提取数据...");
            try
            {
                // Resetting to page 1 and assigning a new list drops any pages appended by
                // scrolling.
                PageIndex = 1;
                List<VSendSupplierOrderList> currentDataList = this.GetDataList();
                this.gcMain.DataSource = currentDataList;

                //倒计时显示
                DJSItems = ToDJSItemFrom(currentDataList);
                // TotalCount here is the value GetDataList just set through its out parameter.
                SetCountInfo(lblTotalCount, TotalCount);
                RefreshParentData();

                // IsLoadDefaultData is set in finally, so it becomes true even if loading throws.
                this.txtSearch.Focus();
            }
            finally { sib.Close(); IsLoadDefaultData = true; }
        }

        /// <summary>
        /// 刷新时
        /// </summary>
        private void SetStatus(EditStatus state)
        {
            this.txtSearch.Focus();
        }
        #endregion

        #region 内部方法

        /// <summary>
        /// 编辑主表
        /// </summary>
        protected override void Edit(int orderId = 0)
        {
            // The order form opens modally. An orderId of 0 is passed through when no id is given.
            SendSupplierOrderFrm frm = new SendSupplierOrderFrm(orderId);
            // The DataChanged handler is attached before ShowDialog so changes saved inside the
            // dialog refresh this list.
            frm.DataChanged += new DataChangedEventHandler(RefreshData);

            frm.ShowDialog();
        }

        /// <summary>
        /// 查询数据
        /// </summary>
        /// <param name="pageSize">每页记录数</param>
        /// <returns>返回数据列表</returns>
        private List<VSendSupplierOrderList> GetDataList(int pageSize = -1)
        {
            // -1 means use the form's PageSize. ReportFetchRecord passes int.MaxValue to get every
            // row in one page.
            if (pageSize == -1)
                pageSize = this.PageSize;

            List<int> shopIds = cboShop.GetCheckedValueList();
            // Supplier ids are split from the comma-separated Tag of cboSupplierArea, with { -1 }
            // passed as the default list.
            List<int> supplierIds = Utils.ConvertObjectToList(cboSupplierArea.Tag, ",", new int[] { -1 });
            // Every call writes TotalCount through out, so the scroll-stop check always uses the
            // total from the latest query.
            return SendSuppOrderManager.GetQueryList(shopIds, supplierIds, txtStartDt.DateTime, txtEndDt.DateTime, txtSearch.Text.Trim(),
                this.PageIndex, pageSize, out this.TotalCount);
        }

        protected override void ReportFetchRecord()
        {
            // GetDataList reads PageIndex and overwrites TotalCount, so both are saved first and
            // restored afterwards. For example, a grid scrolled to page 3 fetches the report from
            // page 1 with int.MaxValue rows, then returns to page 3 so scrolling continues
            // correctly.
            int pageIndex = this.PageIndex;
            int totalCount = this.TotalCount;
            this.PageIndex = 1;
            DataTable dt = this.GetDataList(int.MaxValue).ToDataTable();
            this.PageIndex = pageIndex;
            this.TotalCount = totalCount;
            Utility.FillRecordToReport(Report, dt);
        }

        /// <summary>
        /// 刷新父窗口的数据
        /// </summary>
        private void RefreshParentData()
        {
            // With no focused row (empty serial number), the toolbar is left unchanged.
            if (!SerialNumber.HasValue())
                return;
            SetOrderListToolBarState(bmMain, EditStatus.View, CurrentCheck);
        }
        #endregion

        #region 外观事件/线程加载倒计时内容
        /// <summary>
        /// 倒计时方法
        /// </summary>
        private void DJS()
        {
            // Called from a background thread, DJS reruns itself on the UI thread through Invoke,
            // because the grid may only be touched there.
            if (this.InvokeRequired)
                this.Invoke((MethodInvoker)delegate { DJS(); });
            else
            {
                //更新倒计时
                if (!ZalbeRio.DevControlEx.GridViewHelper.Contains(dgv, "CountDownTime"))
                    return;//表格中没有倒计时列时终止

                // Only rows in the SendSupplier repair state get a countdown. Any exception is
                // discarded so one failed update does not end the caller's loop.
                try
                {
                    FormHelper.SetCountDownTime(dgv, DJSItems, new int[] { RepairState.SendSupplier.GetValue() });
                }
                catch { }
            }
        }

        /// <summary>
        /// 开启提醒
        /// </summary>
        private void LoadRemind()
        {
            // Runs LoadRemind_DoWork on a BackgroundWorker so the once-a-second loop does not
            // block the UI thread.
            BackgroundWorker bw = new BackgroundWorker();
            bw.DoWork += new DoWorkEventHandler(LoadRemind_DoWork);
            bw.RunWorkerCompleted += new RunWorkerCompletedEventHandler(LoadRemind_RunWorkerCompleted);
            bw.RunWorkerAsync(this);
        }

        /// <summary>
        /// 提醒工作
        /// </summary>
        private void LoadRemind_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                // Updates the countdown once a second with no exit condition. The loop ends only
                // if an exception escapes, and the catch below absorbs it.
                while (true)
                {
                    DJS();
                    System.Threading.Thread.Sleep(1000);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 提醒完成
        /// </summary>
        private void LoadRemind_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Rethrows any worker error on completion.
            if (e.Error != null)
                throw e.Error;
        }

        /// <summary>
        /// 返修单转换为检验倒计时实体
        /// </summary>
        /// <returns></returns>
        private List<DJSItem> ToDJSItemFrom(List<VSendSupplierOrderList> items)
        {
            // Maps each row to one entry, keeping count and order, so an empty input gives an
            // empty list. IsRemind is true only when the row has a planned completion date. For
            // example, a row with PlanCompleteDt null gets IsRemind false and a null date.
            List<DJSItem> rItems = new List<DJSItem>();
            foreach (VSendSupplierOrderList item in items)
            {
                DJSItem rItem = new DJSItem();
                rItem.StateId = item.StateId;
                rItem.SerialNumber = item.SerialNumber;
                rItem.IsRemind = item.PlanCompleteDt.HasValue;
                rItem.CheckState = item.CheckState;
                rItem.PlanCompleteDt = item.PlanCompleteDt;
                rItems.Add(rItem);
            }
            return rItems;
        }
        #endregion
    }
}
