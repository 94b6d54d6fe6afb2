/*
 * Shows repair quote orders in a paged grid, adds each further page to the same bound list when
 * the last row scrolls into view, and runs toolbar and right-click actions against the focused
 * row. PageIndex and TotalCount are shared by the first load, by scrolling and by report fetching,
 * and GetDataList reads and refreshes them on every call. DJSItems mirrors the rows in the grid:
 * LoadData rebuilds it and scrolling extends it. A background worker started on Load calls DJS
 * once a second on the UI thread, and DJS fills the countdown column from those items. The static
 * CurrentRemindType lets DJS notice when the configured remind type changes and reload the list.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using ZalbeRio.Common;
using ZalbeRio.BLL;
using DevExpress.XtraBars;
using ZalbeRio.DevControlEx;
using ZalbeRio.Config;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

namespace RaldeRel
{
    /// <summary>
    /// 报价单一览
    /// </summary>
    public partial class RepairQuoteOrderListFrm : BaseListFrm
    {
        //倒计时列表
        List<DJSItem> DJSItems;
        //当前的提醒类型
        static int CurrentRemindType = ConfigManager.RemindType;

        /// <summary>
        /// 报价单一览 列表
        /// </summary>
        public RepairQuoteOrderListFrm()
        {
            // InitializeComponent must run first, since the bar helpers and handler wiring below
            // use the designer-created bmMain, barMain, popRight and dgv.
            InitializeComponent();
            // Navigation items, the top bar and the right-click popup are each built for this
            // module id, so the buttons shown depend on ModuleID.RepairQuoteOrderList.
            BarHelper.LoadNavItems(bmMain, this, CurrentModuleId);
            BarHelper.LoadBarItem(barMain, bmMain, CurrentModuleId, BarType.Top);
            BarHelper.LoadBarItem(popRight, bmMain, CurrentModuleId, BarType.Right);
            btnQuery.Click += btnQuery_Click;
            gcMain.DoubleClick += gcMain_DoubleClick;
            dgv.MouseDown += dgv_MouseDown;
            dgv.TopRowChanged += dgv_TopRowChanged;
            dgv.FocusedRowChanged += dgv_FocusedRowChanged;
            dgv.ColumnWidthChanged += dgv_ColumnWidthChanged;
            dgv.CustomDrawRowIndicator += dgv_CustomDrawRowIndicator;
            // The report object pulls its rows through ReportFetchRecord, so preview and print
            // both get their data from the query in GetDataList.
            Report = new grproLib.GridppReportClass();
            Report.FetchRecord += ReportFetchRecord;
        }

        /// <summary>
        /// 当前记录的主键字段名
        /// </summary>
        protected override string PrimaryKeyName
        {
            // PrimaryKeyValue reads the column with this name from the focused row.
            get { return "OrderId"; }
        }

        /// <summary>
        /// 当前记录的主键值
        /// </summary>
        protected override int PrimaryKeyValue
        {
            // Delete, CheckYes and CheckNo treat a value of zero or less as no usable record and
            // do nothing.
            get { return dgv.GetIntValue(this.PrimaryKeyName); }
        }

        /// <summary>
        /// 获取当前单号
        /// </summary>
        string SerialNumber
        {
            // SerialNumber keys the log, product-problem and product-detail dialogs, and it is how
            // SetCountDownTime matches grid rows to DJSItems.
            get { return dgv.GetStringValue("SerialNumber"); }
        }

        /// <summary>
        /// 获取当前订单号
        /// </summary>
        string OrderCode
        {
            // OrderCode appears in the delete prompt and the log text, and
            // SupplierDetails_ItemClick uses it to look up the supplier order header.
            get { return dgv.GetStringValue("OrderCode"); }
        }

        /// <summary>
        /// 当前订单的核对状态
        /// </summary>
        bool? CurrentCheck
        {
            // Nullable, because the focused row's check state may be missing. It is passed to
            // SetOrderListToolBarState so that check-related buttons match the row.
            get { return dgv.GetBoolValue("CheckState"); }
        }

        /// <summary>
        /// 当前模块的ID值
        /// </summary>
        protected override string CurrentModuleId
        {
            get { return ModuleID.RepairQuoteOrderList; }
        }

        private void RepairQuoteOrderListFrm_Load(object sender, EventArgs e)
        {
            // The form is set up from the module item before the grid is initialised, and the
            // countdown loop starts last, once the grid and its columns exist.
            SetFromInfo(this, CurrentModuleItem);

            InitGridView(dgv,this.CurrentModuleId,true);
            LoadRemind();
        }

        /// <summary>
        /// 列表滚动
        /// </summary>
        private void dgv_TopRowChanged(object sender, EventArgs e)
        {
            // Acts only when the last loaded row is visible, so ordinary scrolling through loaded
            // rows fetches nothing.
            if (dgv.IsRowVisible(dgv.RowCount - 1) == RowVisibleState.Visible)
            {
                // Stops once every row counted by TotalCount is loaded. For example, with PageSize
                // 50 and TotalCount 120, pages 2 and 3 bring the grid to 100 and then 120 rows,
                // after which further scrolling returns here.
                if (dgv.RowCount >= TotalCount) { return; }
                // Incremented before fetching because GetDataList reads PageIndex to choose the
                // page.
                PageIndex++;
                List<VRepairQuoteOrderList> list = gcMain.DataSource as List<VRepairQuoteOrderList>;
                List<VRepairQuoteOrderList> is2 = GetDataList();
                // An empty page rolls PageIndex back, so the next scroll asks for the same page
                // again instead of skipping ahead.
                if (is2.Count() <= 0)
                {
                    PageIndex--;
                }
                // Rows are appended to the list instance already bound to gcMain, and DJSItems
                // grows with them so every new row has a countdown entry. RefreshDataSource then
                // makes the grid show the added rows.
                list.AddRange(is2);
                DJSItems.AddRange(ToDJSItemFrom(is2));
                gcMain.RefreshDataSource();
            }
        }

        private void dgv_MouseDown(object sender, MouseEventArgs e)
        {
            ShowPopMenuList(e, bmMain, dgv, popRight);
        }

        /// <summary>
        /// The toolbar state follows the focused row's check state each time focus moves.
        /// </summary>
        private void dgv_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            //刷新工具条
            SetOrderListToolBarState(bmMain, EditStatus.View, this.CurrentCheck);
        }

        /// <summary>
        /// 双击查询当前记录
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected override void gcMain_DoubleClick(object sender, EventArgs e)
        {
            // A double-click opens the focused order through the same handler as the view button,
            // passing no sender or event args.
            this.ViewOrder_ItemClick(null, null);
        }

        /// <summary>
        /// 列宽度改变后
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected override void dgv_ColumnWidthChanged(object sender, DevExpress.XtraGrid.Views.Base.ColumnEventArgs e)
        {
            // Passes the module id with the changed column so the width is handled per module.
            this.SetColumnWidth(this.CurrentModuleId, e);
        }

        private void txtSearch_KeyDown(object sender, KeyEventArgs e)
        {
            // Pressing Enter in the search box runs the same query as the query button.
            ExecuteKeyDownEvent(this.btnQuery_Click, e, Keys.Enter);
        }

        /// <summary>
        /// 今天
        /// </summary>
        protected override void ViewToday_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Each date preset sets txtStartDt and txtEndDt for its mode under this module id and
            // then reloads through the LoadData callback.
            MyExtensions.SetDataListShowDateMode(ZalbeRio.Common.DataListShowDateMode.Today, this.CurrentModuleId, txtStartDt, txtEndDt, LoadData);
        }

        /// <summary>
        /// 本周
        /// </summary>
        protected override void ViewWeek_ItemClick(object sender, ItemClickEventArgs e)
        {
            MyExtensions.SetDataListShowDateMode(ZalbeRio.Common.DataListShowDateMode.ThisWeek, this.CurrentModuleId, txtStartDt, txtEndDt, LoadData);
        }

        /// <summary>
        /// 本月
        /// </summary>
        protected override void ViewMonth_ItemClick(object sender, ItemClickEventArgs e)
        {
            MyExtensions.SetDataListShowDateMode(ZalbeRio.Common.DataListShowDateMode.ThisMonth, this.CurrentModuleId, txtStartDt, txtEndDt, LoadData);
        }

        /// <summary>
        /// 当季
        /// </summary>
        protected override void ViewSeason_ItemClick(object sender, ItemClickEventArgs e)
        {
            MyExtensions.SetDataListShowDateMode(ZalbeRio.Common.DataListShowDateMode.ThisSeason, this.CurrentModuleId, txtStartDt, txtEndDt, LoadData);
        }

        /// <summary>
        /// 本年
        /// </summary>
        protected override void ViewYear_ItemClick(object sender, ItemClickEventArgs e)
        {
            MyExtensions.SetDataListShowDateMode(ZalbeRio.Common.DataListShowDateMode.ThisYear, this.CurrentModuleId, txtStartDt, txtEndDt, LoadData);
        }

        /// <summary>
        /// 上一周
        /// </summary>
        protected override void ViewLastWeek_ItemClick(object sender, ItemClickEventArgs e)
        {
            MyExtensions.SetDataListShowDateMode(ZalbeRio.Common.DataListShowDateMode.LastWeek, this.CurrentModuleId, txtStartDt, txtEndDt, LoadData);
        }

        /// <summary>
        /// 上一月
        /// </summary>
        protected override void ViewLastMonth_ItemClick(object sender, ItemClickEventArgs e)
        {
            MyExtensions.SetDataListShowDateMode(ZalbeRio.Common.DataListShowDateMode.LastMonth, this.CurrentModuleId, txtStartDt, txtEndDt, LoadData);
        }

        private void cboSupplierArea_TextChanged(object sender, EventArgs e)
        {
            // Each filter combo re-runs the query as soon as its value changes, so no query button
            // press is needed.
            btnQuery_Click(null, null);
        }

        private void cboShop_SelectedIndexChanged(object sender, EventArgs e)
        {
            btnQuery_Click(null, null);
        }

        private void cboState_SelectedIndexChanged(object sender, EventArgs e)
        {
            btnQuery_Click(null, null);
        }

        private void cboCustomerArea_TextChanged(object sender, EventArgs e)
        {
            btnQuery_Click(null, null);
        }

        /// <summary>
        /// 送市场部
        /// </summary>
        protected override void AddRepairItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Needs Modify rights. It opens the product problem form for the focused serial number
            // with the SendSupplier state, and reloads the list through LoadData when that form
            // reports a change.
            if (!this.IsAuthority(this.CurrentModuleId, ActionType.Modify)) { return; }
            FormHelper.ShowProductProblem(this.SerialNumber, RepairState.SendSupplier, this.LoadData);
        }

        /// <summary>
        /// 删除订单
        /// </summary>
        protected override void Delete_ItemClick(object sender, ItemClickEventArgs e)
        {
            //判断是否有操作主列表的权限
            if (!IsAuthority(this.CurrentModuleId, ActionType.Delete)) { return; }

            // A key of zero or less means no record is focused, so nothing is deleted.
            if (this.PrimaryKeyValue <= 0) { return; }

            //提示是否真的要删除此内容
            if (!BaseFrm.MsgBox(this.OrderCode, ZalbeRio.Common.MsgType.AskDelete)) { return; }

            try
            {
                // Any positive Code counts as success here, while CheckYes and CheckNo accept only
                // a Code of 1.
                ReturnInfo ri = RepairQuoteOrderManager.DeleteOrder(this.PrimaryKeyValue);
                if (ri.Code > 0)
                {
                    BaseFrm.MsgBox("编号为" + this.OrderCode + "的记录已经成功删除！");
                    //记录删除记录日志
                    LogWrite(this, System.Reflection.MethodBase.GetCurrentMethod(), ActionType.Delete, "编号为" + this.OrderCode);
                    //删除成功后，重新加载列表
                    this.LoadData();
                    // The toolbar is refreshed after the reload, so it reflects whichever row is
                    // focused in the new data.
                    SetOrderListToolBarState(bmMain, EditStatus.View, this.CurrentCheck);
                }
                else
                {
                    BaseFrm.MsgBox(ri.Message);
                }
            }
            catch (Exception ee)
            {
                // Exceptions from the delete call are shown as a message instead of escaping the
                // click handler.
                CommonHelper.ShowErrorMsg(ee.Message);
            }
        }

        /// <summary>
        /// 审核通过
        /// </summary>
        protected override void CheckYes_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (!this.IsAuthority(this.CurrentModuleId, ActionType.CheckYes)) { return; }

            if (this.PrimaryKeyValue <= 0) { return; }
            //提示是否确认审核
            if (!BaseFrm.MsgBox("是否确认审核此记录？", ZalbeRio.Common.MsgType.Ask)) { return; }

            // The wait dialog is closed in the finally block, so it goes away even when CheckYes
            // throws. The exception itself is not caught here.
            WaitDialog wd = new WaitDialog(DialogType.Check);
            try
            {
                ReturnInfo ri = RepairQuoteOrderManager.CheckYes(this.PrimaryKeyValue);
                // Only a Code of exactly 1 is treated as success. Any other code shows the message
                // returned with it.
                if (ri.Code == 1)
                {
                    //记录审核日志
                    LogWrite(this, System.Reflection.MethodBase.GetCurrentMethod(), ActionType.CheckYes, "编号为" + this.OrderCode);
                    this.LoadData();
                }
                else
                {
                    BaseFrm.MsgBox(ri.Message);
                }
            }
            finally
            {
                wd.Close();
            }
        }

        /// <summary>
        /// 审核不通过
        /// </summary>
        protected override void CheckNo_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (!this.IsAuthority(this.CurrentModuleId, ActionType.CheckNo)) { return; }
            if (this.PrimaryKeyValue <= 0) { return; }
            //提示是否确认取消审核
            if (!BaseFrm.MsgBox("是否确认取消此记录的审核？", ZalbeRio.Common.MsgType.Ask)) { return; }
            // Same pattern as CheckYes. On success it also refreshes the toolbar after the reload,
            // so the un-checked state shows at once.
            WaitDialog wd = new WaitDialog(DialogType.NoCheck);
            try
            {
                ReturnInfo ri = RepairQuoteOrderManager.CheckNo(this.PrimaryKeyValue);
                if (ri.Code == 1)
                {
                    //审核成功后，重新加载列表
                    LogWrite(this, System.Reflection.MethodBase.GetCurrentMethod(), ActionType.CheckNo, "编号为" + this.OrderCode);
                    this.LoadData();
                    SetOrderListToolBarState(bmMain, EditStatus.View, CurrentCheck);
                }
                else
                {
                    BaseFrm.MsgBox(ri.Message);
                }
            }
            finally
            {
                wd.Close();
            }
        }

        /// <summary>
        /// 导出Excel 97-2003格式
        /// </summary>
        protected override void ExportXls_ItemClick(object sender, ItemClickEventArgs e)
        {
            ExportXls(dgv);
        }

        /// <summary>
        /// 导出Excel 2007-2013格式
        /// </summary>
        protected override void ExportXlsx_ItemClick(object sender, ItemClickEventArgs e)
        {
            ExportXlsx(dgv);
        }

        /// <summary>
        /// 导出PDF文件
        /// </summary>
        protected override void ExportPDF_ItemClick(object sender, ItemClickEventArgs e)
        {
            ExportPDF(dgv);
        }

        /// <summary>
        /// 预览
        /// </summary>
        protected override void PrintView_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (!IsAuthority(this.CurrentModuleId, ActionType.Print)) { return; }
            // Preview passes true and printing below passes false. Both pass the current row count
            // and -1, and both get their rows through LoadRptData.
            Print(this.CurrentModuleId, new LoadRptDataEventHandler(LoadRptData), true, dgv.RowCount, -1);
        }

        /// <summary>
        /// 打印
        /// </summary>
        protected override void Print_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (!IsAuthority(this.CurrentModuleId, ActionType.Print)) { return; }
            Print(this.CurrentModuleId, new LoadRptDataEventHandler(LoadRptData), false, dgv.RowCount, -1);
        }

        /// <summary>
        /// 费用
        /// </summary>
        protected override void AddFee_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Opens the fee form for the grid's current order with ObjectType.Supplier. No
            // permission check is made first.
            FormHelper.ShowOrderFeeForm(this, this.dgv, ObjectType.Supplier);
        }

        /// <summary>
        /// 记事
        /// </summary>
        protected override void AddLog_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The log form is keyed by serial number, and RefreshData runs when it reports a data
            // change.
            FormHelper.ShowRepairLogForm(this, this.SerialNumber, new DataChangedEventHandler(RefreshData));
        }

        protected override void UpdateColumnWidth_ItemClick(object sender, ItemClickEventArgs e)
        {
            GridViewHelper.UpdateColumnWidth(this.dgv, this.CurrentModuleId);
        }

        /// <summary>
        /// 查看供应商订单详情
        /// </summary>
        protected override void SupplierDetails_ItemClick(object sender, ItemClickEventArgs e)
        {
            // A null header means no supplier order exists for this order code, so the user is
            // told the order has not entered the repair process.
            VSendSupplierOrderHeader header = SendSuppOrderManager.GetOrderHeader(this.OrderCode);
            if (header == null)
            {
                BaseFrm.MsgBox("该售后单还没有进入维修流程！");
                return;
            }
            SupplierDetailsFrm frm = new SupplierDetailsFrm(header.SupplierId);
            frm.ShowDialog(this);
        }

        /// <summary>
        /// 产品详情
        /// </summary>
        protected override void ProductDetails_ItemClick(object sender, ItemClickEventArgs e)
        {
            // A null result from the supplier order lookup by serial number means the order has
            // not entered repair, so the product details dialog is not opened.
            if (SendSuppOrderManager.GetList(SerialNumber) == null)
            {
                BaseFrm.MsgBox("该售后单还没有进入维修流程！");
            }
            else
            {
                new ProductDetailsFrm(SerialNumber, ObjectType.Supplier).ShowDialog(this);
            }
        }

        /// <summary>
        /// 复制当前单元格
        /// </summary>
        protected override void CopyCell_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Puts the focused cell's value on the clipboard as a data object.
            System.Windows.Forms.Clipboard.SetDataObject(dgv.GetFocusedValue());
        }

        /// <summary>
        /// 刷新列表
        /// </summary>
        protected override void RefreshGrid(DataEventArgs e)
        {
            // When the event reports a change, the grid layout is rebuilt before reloading, so
            // column setup changes show as well as data changes.
            if (e.Changed)
            {
                InitGridView(dgv, this.CurrentModuleId, true);
                this.LoadData();
            }
        }

        /// <summary>
        /// 加载默认数据
        /// </summary>
        protected override void LoadDefaultData()
        {
            //行号列宽度
            dgv.SetIndicatorWidth(50);
            // Sets the default date range for this module before any query runs, so the first
            // LoadData uses those dates.
            MyExtensions.LoadDefaultDataListShowDateMode(this.CurrentModuleId, txtStartDt, txtEndDt);

            // Syncing here keeps DJS from seeing a mismatch and reloading right after the defaults
            // are loaded.
            CurrentRemindType = ConfigManager.RemindType;
        }

        /// <summary>
        /// 加载数据
        /// </summary>
        /// <param name="e"></param>
        void LoadData(DataEventArgs e)
        {
            // Callback form of LoadData. It reloads only when the caller reports that data
            // changed.
            if (e.Changed)
            {
                this.LoadData();
            }
        }

        /// <summary>
        /// 加载数据
        /// </summary>
        protected override void LoadData()
        {
            WaitDialog wd = new WaitDialog();
            try
            {
                // Resetting to page 1 makes a reload replace the list instead of appending to it.
                PageIndex = 1;
                InitGridView(dgv, this.CurrentModuleId, true);
                List<VRepairQuoteOrderList> list = GetDataList();
                gcMain.DataSource = list;
                // DJSItems is replaced along with the data source, so countdown entries always
                // match the rows now bound.
                DJSItems = ToDJSItemFrom(list);
                // TotalCount was just updated by GetDataList through its out parameter.
                this.SetCountInfo(lblTotalCount, TotalCount);
                SetOrderListToolBarState(bmMain,EditStatus.View,this.CurrentCheck);
                txtSearch.Focus();
            }
            finally
            {
                wd.Close();
                // Set in finally, so the flag is raised even when loading throws.
                IsLoadDefaultData = true;
            }
        }

        /// <summary>
        /// 设置状态
        /// </summary>
        void SetStatus(EditStatus state)
        {
            // Both branches focus the search box, so the row count and state do not change what
            // this method does.
            if (dgv.RowCount == 0)
            {
                txtSearch.Focus();
            }
            else
            {
                txtSearch.Focus();
            }
        }

        /// <summary>
        /// 编辑当前记录
        /// </summary>
        /// <param name="orderId"></param>
        protected override void Edit(int orderId = 0)
        {
            // An id of 0 opens the order form as a new record. Any other id opens it in View
            // state. The focused serial number is passed either way.
            if (orderId == 0)
            {
                this.CurrentEditState = EditStatus.New;
            }
            else
            {
                this.CurrentEditState = EditStatus.View;
            }
            RepairQuoteOrderFrm frm = new RepairQuoteOrderFrm(this.CurrentEditState, SerialNumber, orderId);
            // RefreshData is hooked to the dialog's DataChanged before ShowDialog, so the list can
            // refresh from changes made while the dialog is open.
            frm.DataChanged += new DataChangedEventHandler(RefreshData);
            frm.ShowDialog();
        }

        /// <summary>
        /// 获取数据列表
        /// </summary>
        List<VRepairQuoteOrderList> GetDataList(int pageSize = -1)
        {
            // -1 means use the form's PageSize. ReportFetchRecord passes int.MaxValue to get every
            // row in one page.
            if (pageSize == -1) { pageSize = PageSize; }
            // Filters by the checked shops, the date range and the trimmed search text, with no
            // state filter. Each call overwrites TotalCount through the out argument.
            return RepairQuoteOrderManager.GetQueryList(
                cboShop.GetCheckedValueList(false), startDt: txtStartDt.DateTime, endDt: txtEndDt.DateTime, stateId: null
                , searchValue: txtSearch.Text.Trim(), pageIndex: PageIndex, pageSize: pageSize, totalCount: out TotalCount);
        }

        #region 报表开始
        /// <summary>
        /// 取数据
        /// </summary>
        protected override void ReportFetchRecord()
        {
            // The scroll page is saved so that fetching all rows for the report does not disturb
            // paging in the grid.
            int currentPageIndex = PageIndex;
            PageIndex = 1;
            DataTable dt;
            try
            {
                // Page 1 with a page size of int.MaxValue returns every matching row, which is
                // then turned into a DataTable for the report.
                dt = GetDataList(int.MaxValue).ToDataTable<VRepairQuoteOrderList>();
            }
            finally
            {
                // Restored in finally, so the grid's next scroll still asks for the correct page
                // even if the fetch throws.
                PageIndex = currentPageIndex;
            }
            Utility.FillRecordToReport(this.Report, dt);
        }
        #endregion

        #region 倒计时
        int SupplierReturnRemind
        {
            // Number of days after CheckDt until supplier return. It defaults to 0 when not
            // configured, and zero or less hides the countdown column in DJS.
            get { return ConfigManager.GetIntValueFromCache("SupplierReturnRemind", 0).Value; }
        }

        int CustomerGetRemind
        {
            // Read from the config cache with the same default of 0.
            get { return ConfigManager.GetIntValueFromCache("CustomerGetRemind", 0).Value; }
        }

        /// <summary>
        /// 倒计时
        /// </summary>
        void DJS()
        {
            // DJS is called from the worker thread. Invoke runs it again on the UI thread and
            // blocks until it finishes, because grid columns may only be touched there.
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(DJS));
            }
            else
            {
                // Nothing happens when the grid layout has no countdown column.
                if (!dgv.Contains("CountDownTimeCust")) { return; }

                if (ConfigManager.RemindType == (int)RemindType.Close)
                {
                    dgv.Columns["CountDownTimeCust"].Visible = false;
                    return;
                }

                // This check applies in every remind mode, so Custom mode also hides the column
                // unless SupplierReturnRemind is positive.
                if (SupplierReturnRemind <= 0)
                {
                    dgv.Columns["CountDownTimeCust"].Visible = false;
                    return;
                }

                // A remind type change made elsewhere triggers a reload, so DJSItems is rebuilt
                // with the date source that belongs to the new type.
                if (ConfigManager.RemindType != CurrentRemindType)
                {
                    CurrentRemindType = ConfigManager.RemindType;
                    this.LoadData();
                }

                dgv.Columns["CountDownTimeCust"].Visible = true;

                // Errors while filling the column are swallowed, so one bad row does not stop the
                // once-a-second ticking.
                try
                {
                    SetCountDownTime("CountDownTimeCust");
                }
                catch { }
            }
        }

        void LoadRemind()
        {
            // A new worker is made on every call, and each one runs its own loop until the form
            // goes away.
            BackgroundWorker worker = new BackgroundWorker();
            worker.DoWork += new DoWorkEventHandler(LoadRemind_DoWork);
            worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(LoadRemind_RunWorkerCompleted);
            worker.RunWorkerAsync(this);
        }

        private void LoadRemind_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                // Loops once a second while the form exists and has a handle. Any exception, such
                // as Invoke failing after the form is disposed, ends the loop without notice.
                while (!this.IsDisposed && this.IsHandleCreated)
                {
                    DJS();
                    System.Threading.Thread.Sleep(1000);
                }
            }
            catch { }
        }

        private void LoadRemind_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Rethrows any error the worker reports, on the thread that raises RunWorkerCompleted.
            if (e.Error != null)
            {
                throw e.Error;
            }
        }

        /// <summary>
        /// 将唯一单号转换为倒计时实体
        /// </summary>
        /// <param name="items"></param>
        /// <returns></returns>
        List<DJSItem> ToDJSItemFrom(List<VRepairQuoteOrderList> items)
        {
            // Builds one entry per order in the same order. RepairState comes from NextStateId.
            List<DJSItem> rv = new List<DJSItem>();
            foreach (VRepairQuoteOrderList item in items)
            {
                DJSItem d = new DJSItem();
                d.RepairState = item.NextStateId;
                d.SerialNumber = item.SerialNumber;
                // Picks the date the countdown is measured from. Close gives null, Default uses
                // CheckDt, and Custom uses the order's required PlanCompleteDt.
                switch (ConfigManager.RemindType)
                {
                    case (int)RemindType.Close://不显示
                        d.PlanCompleteDt = null; break;
                    case (int)RemindType.Default://以开始维修为计时依据
                        d.PlanCompleteDt = item.CheckDt; break;
                    case (int)RemindType.Custom://以要求完成时间为计时依据
                        d.PlanCompleteDt = item.PlanCompleteDt; break;
                }
                rv.Add(d);
            }
            return rv;
        }

        /// <summary>
        /// 设置单号的倒计时时间
        /// </summary>
        void SetCountDownTime(string columnName)
        {
            // Each grid row is matched to its countdown entry by serial number. The first match is
            // used, and rows without a match are left unchanged.
            for (int i = 0; i < dgv.RowCount; i++)
            {
                string serialNumber = dgv.GetStringValue(i, "SerialNumber", "");
                DJSItem result = (from e in DJSItems where e.SerialNumber == serialNumber select e).FirstOrDefault();
                if (result != null)
                {
                    String strDJS = string.Empty;
                    bool isForward;
                    DateTime? time = result.PlanCompleteDt;
                    int? repairState;

                    // Custom mode counts down to PlanCompleteDt unless the order has reached
                    // SendCust or a later state, in which case "已完成！" is shown.
                    if (ConfigManager.RemindType == (int)RemindType.Custom)
                    {
                        repairState = result.RepairState;
                        if (repairState >= (int)RepairState.SendCust)
                        {
                            strDJS = "已完成！";
                        }
                        else
                        {
                            // Formats the time left until the target date, passing "已完成！" as the
                            // text option. The isForward output is not read afterwards.
                            strDJS = DateTimeHelper.GetCountDownDateString(time, "已完成！", out isForward);
                        }
                        dgv.SetRowValue(i, columnName, strDJS);
                    }
                    else
                    {
                        if (SupplierReturnRemind <= 0)
                        {
                            dgv.SetRowValue(i, columnName, "已完成！");
                        }

                        repairState = result.RepairState;
                        // In the other modes only orders in the SendSupplier state count down.
                        // Every other state shows "已完成！".
                        if (repairState != (int)RepairState.SendSupplier)
                        {
                            strDJS = "已完成！";
                        }
                        else
                        {
                            // The target is CheckDt plus SupplierReturnRemind days. For example,
                            // an order checked on day D with a setting of 7 counts down to day
                            // D+7.
                            time = time.Value.AddDays(SupplierReturnRemind);
                            strDJS = DateTimeHelper.GetCountDownDateString(time, "已完成！", out isForward);
                        }
                        dgv.SetRowValue(i, columnName, strDJS);
                    }
                }
            }
        }

        private void dockPanel2_ClosedPanel(object sender, DevExpress.XtraBars.Docking.DockPanelEventArgs e)
        {

        }

        private void dockPanel2_ClosingPanel(object sender, DevExpress.XtraBars.Docking.DockPanelCancelEventArgs e)
        {
            // Cancelling the close keeps this dock panel from being closed.
            e.Cancel = true;
        }

        private void dpnlQuery_ClosingPanel(object sender, DevExpress.XtraBars.Docking.DockPanelCancelEventArgs e)
        {
            // The query panel cannot be closed either.
            e.Cancel = true;
        }

        //快捷查询树结点切换事件
        private void treeLeft_FocusedNodeChanged(object sender, DevExpress.XtraTreeList.FocusedNodeChangedEventArgs e)
        {
            string strSQLView = string.Empty;

            // The cast requires this form to be hosted inside MainFrm. Whichever tree node is
            // focused, MainFrm.ItemClick receives an empty string.
            MainFrm f = (MainFrm)this.ParentForm;
            f.ItemClick(strSQLView);
        }

        #endregion
    }
}
