/*
 * Shows a paged grid of repair orders (window text "客户返修") and runs order actions on the focused
 * row. LoadData resets PageIndex to 1 and binds the first page from GetDataList. GetDataList
 * filters by shop, date range and search text, and refreshes the shared TotalCount.
 * dgv_TopRowChanged appends later pages while fewer than TotalCount rows are loaded. Check,
 * uncheck and delete map the row's OrderCode to an order id through CustomerReturnOrderManager,
 * then reload the grid. Each of the three Grid++ report objects fills itself through its own
 * FetchRecord handler, wired in the constructor.
 */
using System;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using grproLib;
using ZalbeRio.BLL;
using ZalbeRio.Common;
using ZalbeRio.DevControlEx;
using System.Drawing.Printing;

namespace RaldeRel {
    public class BaoXiuOrderListFrm : BaseListFrm {
        protected override string PrimaryKeyName { get { return "OrderCode"; } }
        /// <summary>
        /// Each read calls GetOrderHeader again with the focused row's OrderCode, so a handler that
        /// reads it twice queries twice. A missing header yields 0, which the action handlers treat
        /// as "nothing selected" through their &lt;= 0 checks.
        /// </summary>
        protected override int PrimaryKeyValue { get { VCustomerReturnOrderHeader order = CustomerReturnOrderManager.GetOrderHeader(OrderCode); return order == null ? 0 : order.OrderId; } }
        /// <summary>
        /// Reads the OrderCode column of the focused row, falling back to "" when there is none.
        /// </summary>
        private string OrderCode { get { return dgv.GetStringValue(PrimaryKeyName, ""); } }

        protected override string CurrentModuleId {
            get { return ModuleID.CustomerReturnOrderList; }
        }
        /// <summary>
        /// Separate report objects for the product-guid prints, so their FetchRecord handlers never
        /// mix with the main list report.
        /// </summary>
        protected GridppReport ReportProductGuid;
        protected GridppReport ReportAllProductGuid;
        private string SerialNumber { get { return dgv.GetStringValue("SerialNumber", ""); } }
        /// <summary>
        /// Null when the focused row gives no IsChecked value; SetOrderListToolBarState receives it
        /// as is.
        /// </summary>
        private bool? CurrentCheck { get { return dgv.GetBoolValue("IsChecked", null); } }
        #region 构造函数
        /// <summary>
        /// InitializeComponent must run first so the grid exists before any report handler can read
        /// from it. Each report gets exactly one FetchRecord handler here.
        /// </summary>
        public BaoXiuOrderListFrm() {
            InitializeComponent();
            Report = new GridppReportClass();
            Report.FetchRecord += ReportFetchRecord;
            ReportProductGuid = new GridppReportClass();
            ReportProductGuid.FetchRecord += ReportFetchCurrentRecordGuid;
            ReportAllProductGuid = new GridppReportClass();
            ReportAllProductGuid.FetchRecord += ReportFetchAllRecordGuid;
        }
        /// <summary>
        /// Sets the title, then loads the navigation items, the top toolbar and the right-click
        /// menu, all keyed by CurrentModuleId.
        /// </summary>
        private void BaoXiuOrderListFrm_Load(object sender, EventArgs e) {
            SetFromInfo(this, "报修单列表", null);
            BarHelper.LoadNavItems(bmMain, this, CurrentModuleId);
            BarHelper.LoadBarItem(barMain, bmMain, CurrentModuleId, BarType.Top);
            BarHelper.LoadBarItem(popRight, bmMain, CurrentModuleId, BarType.Right);
        }

        /// <summary>
        /// Pressing Enter in the search box runs the same query as the Query button.
        /// </summary>
        private void txtSearch_KeyDown(object sender, KeyEventArgs e) {
            ExecuteKeyDownEvent(btnQuery_Click, e, Keys.Enter);
        }
        #endregion
        #region 查看页面  
        /// <summary>
        /// Each of these date-mode handlers sets txtStartDt/txtEndDt for its period and passes
        /// LoadData, so the grid reloads with the new range.
        /// </summary>
        protected override void ViewToday_ItemClick(object sender, ItemClickEventArgs e) {
            MyExtensions.SetDataListShowDateMode(DataListShowDateMode.Today, CurrentModuleId, txtStartDt, txtEndDt, LoadData);
        }
        protected override void ViewWeek_ItemClick(object sender, ItemClickEventArgs e) {
            MyExtensions.SetDataListShowDateMode(DataListShowDateMode.ThisWeek, CurrentModuleId, txtStartDt, txtEndDt, LoadData);
        }
        protected override void ViewMonth_ItemClick(object sender, ItemClickEventArgs e) {
            MyExtensions.SetDataListShowDateMode(DataListShowDateMode.ThisMonth, CurrentModuleId, txtStartDt, txtEndDt, LoadData);
        }
        protected override void ViewSeason_ItemClick(object sender, ItemClickEventArgs e) {
            MyExtensions.SetDataListShowDateMode(DataListShowDateMode.ThisSeason, CurrentModuleId, txtStartDt, txtEndDt, LoadData);
        }
        protected override void ViewYear_ItemClick(object sender, ItemClickEventArgs e) {
            MyExtensions.SetDataListShowDateMode(DataListShowDateMode.ThisYear, CurrentModuleId, txtStartDt, txtEndDt, LoadData);
        }
        protected override void ViewLastWeek_ItemClick(object sender, ItemClickEventArgs e) {
            MyExtensions.SetDataListShowDateMode(DataListShowDateMode.LastWeek, CurrentModuleId, txtStartDt, txtEndDt, LoadData);
        }
        protected override void ViewLastMonth_ItemClick(object sender, ItemClickEventArgs e) {
            MyExtensions.SetDataListShowDateMode(DataListShowDateMode.LastMonth, CurrentModuleId, txtStartDt, txtEndDt, LoadData);
        }

        /// <summary>
        /// Filter changes call btnQuery_Click with null arguments to re-run the query immediately.
        /// </summary>
        private void cboShop_SelectedIndexChanged(object sender, EventArgs e) {
            btnQuery_Click(null, null);
        }

        private void cboCustomerArea_TextChanged(object sender, EventArgs e) {
            btnQuery_Click(null, null);
        }

        private void cboState_SelectedIndexChanged(object sender, EventArgs e) {
            btnQuery_Click(null, null);
        }

        #endregion

        #region 工具栏操作方法

        /// <summary>
        /// Opens the problem form for the focused row's serial number, with LoadData as the refresh
        /// callback.
        /// </summary>
        protected override void AddRepairItem_ItemClick(object sender, ItemClickEventArgs e) {
            FormHelper.ShowProductProblem(SerialNumber, RepairState.CustomerReturn, LoadData);
        }


        /// <summary>
        /// The order of guards matters: permission, then a resolvable order id, then user
        /// confirmation; only after that does the wait dialog appear. The finally closes it whether
        /// CheckYes succeeds, fails or throws.
        /// </summary>
        protected override void CheckYes_ItemClick(object sender, ItemClickEventArgs e) {
            if (!IsAuthority(CurrentModuleId, ActionType.CheckYes, true)) return;
            if (PrimaryKeyValue <= 0) return;           //未选中，直接返回
            if (!MsgBox("您确定要审核该订单吗？", MsgType.Ask)) return;
            WaitDialog waitDialog = new WaitDialog(DialogType.Check);
            try {
                ReturnInfo info = CustomerReturnOrderManager.CheckYes(PrimaryKeyValue);
                // Success is exactly Code == 1; any other code shows the returned message and
                // leaves the grid as it is.
                if (info.Code == 1) {
                    LogWrite(this, MethodBase.GetCurrentMethod(), ActionType.CheckYes, "订单号：" + OrderCode);
                    LoadData();
                    // The toolbar is recomputed from the reloaded focused row, so check/uncheck
                    // buttons match the new IsChecked value.
                    SetOrderListToolBarState(bmMain, EditStatus.View, CurrentCheck);
                }
                else
                    BaseFrm.MsgBox(info.Message);
            } finally {
                waitDialog.Close();
            }
        }
        /// <summary>
        /// Unlike CheckYes, the wait dialog is created before the confirmation prompt. A "no"
        /// answer still goes through finally, which closes the dialog.
        /// </summary>
        protected override void CheckNo_ItemClick(object sender, ItemClickEventArgs e) {
            if (!IsAuthority(CurrentModuleId, ActionType.CheckNo, true)) return;
            if (PrimaryKeyValue <= 0) return;           //未选中，直接返回
            WaitDialog waitDialog = new WaitDialog(DialogType.NoCheck);
            try {
                if (!MsgBox("您确定要撤消审核吗？", MsgType.Ask)) return;
                ReturnInfo info = CustomerReturnOrderManager.CheckNo(PrimaryKeyValue);
                if (info.Code == 1) {
                    LogWrite(this, MethodBase.GetCurrentMethod(), ActionType.CheckNo, "订单号：" + OrderCode);
                    LoadData();
                    SetOrderListToolBarState(bmMain, EditStatus.View, CurrentCheck);
                }
                else
                    BaseFrm.MsgBox(info.Message);
            } finally {
                waitDialog.Close();
            }
        }
        /// <summary>
        /// Delete treats any Code &gt; 0 as success, where check and uncheck require exactly 1.
        /// Exceptions from the call are caught and shown instead of propagating.
        /// </summary>
        protected override void Delete_ItemClick(object sender, ItemClickEventArgs e) {
            if (!IsAuthority(CurrentModuleId, ActionType.Delete, true)) return;
            if (PrimaryKeyValue <= 0) return;           //未选中，直接返回
            if (!MsgBox(OrderCode, MsgType.AskDelete)) return;
            try {
                ReturnInfo info = CustomerReturnOrderManager.DeleteOrder(PrimaryKeyValue);
                if (info.Code > 0) {
                    BaseFrm.MsgBox("订单号：" + OrderCode + " 删除成功！");
                    LogWrite(this, MethodBase.GetCurrentMethod(), ActionType.Delete, "订单号：" + OrderCode);
                    LoadData();                 //重新加载数据
                    SetOrderListToolBarState(bmMain, EditStatus.View, CurrentCheck);
                }
                else
                    BaseFrm.MsgBox(info.Message);
            } catch (Exception ex) {
                CommonHelper.ShowErrorMsg(ex.Message);
            }
        }
        #endregion
        #region 打印相关方法,导出Excel，pdf
        /// <summary>
        /// The three export handlers write whatever the grid view currently holds.
        /// </summary>
        protected override void ExportXls_ItemClick(object sender, ItemClickEventArgs e) {
            ExportXls(dgv);
        }
        protected override void ExportXlsx_ItemClick(object sender, ItemClickEventArgs e) {
            ExportXlsx(dgv);
        }
        protected override void ExportPDF_ItemClick(object sender, ItemClickEventArgs e) {
            ExportPDF(dgv);
        }
        /// <summary>
        /// Preview and print differ only in the fourth argument to Print: true here, false in
        /// Print_ItemClick. The row count comes from the loaded grid rows, not TotalCount.
        /// </summary>
        protected override void PrintView_ItemClick(object sender, ItemClickEventArgs e) {
            if (!IsAuthority(CurrentModuleId, ActionType.Print, true)) return;
            Print(CurrentModuleId, Report, LoadRptData, true, dgv.RowCount, -1);
        }

        protected override void Print_ItemClick(object sender, ItemClickEventArgs e) {
            if (!IsAuthority(CurrentModuleId, ActionType.Print, true)) return;
            Print(CurrentModuleId, Report, LoadRptData, false, dgv.RowCount, -1);
        }

        #endregion

        #region 标签页相关方法

        /// <summary>
        /// Fee entry works from the grid itself, with ObjectType.Customer.
        /// </summary>
        protected override void AddFee_ItemClick(object sender, ItemClickEventArgs e) {
            FormHelper.ShowOrderFeeForm(this, dgv, ObjectType.Customer);
        }

        /// <summary>
        /// Opens the repair log for the focused serial number; RefreshData is called back
        /// afterwards.
        /// </summary>
        protected override void AddLog_ItemClick(object sender, ItemClickEventArgs e) {
            FormHelper.ShowRepairLogForm(this, SerialNumber, RefreshData);
        }

        protected override void UpdateColumnWidth_ItemClick(object sender, ItemClickEventArgs e) {
            GridViewHelper.UpdateColumnWidth(dgv, CurrentModuleId);
        }

        #endregion
        #region 右键菜单操作方法

        /// <summary>
        /// Uses the ProductGuid module's template rather than this list's, with the dedicated
        /// report whose FetchRecord reads only the selected rows.
        /// </summary>
        protected override void PrintProductGuid_ItemClick(object sender, ItemClickEventArgs e) {
            if (!IsAuthorityAndList(CurrentModuleId, ActionType.PrintProductGuid, true)) return;
            Print(ModuleID.ProductGuid, ReportProductGuid, LoadReportProductGuidData, true, dgv.RowCount, -1);
        }
        /// <summary>
        /// Same as PrintProductGuid_ItemClick, except the fetch handler passes true to
        /// GetDataTableSelectRowsList.
        /// </summary>
        protected override void PrintAllProductGuid_ItemClick(object sender, ItemClickEventArgs e) {
            if (!IsAuthorityAndList(CurrentModuleId, ActionType.PrintAllProductGuid, true)) return;
            Print(ModuleID.ProductGuid, ReportAllProductGuid, LoadReportAllProductGuidData, true, dgv.RowCount, -1);
        }

        /// <summary>
        /// Re-queries the header by OrderCode to obtain CustomerId; a null header shows an error
        /// instead of opening the dialog.
        /// </summary>
        protected override void CustomerDetails_ItemClick(object sender, ItemClickEventArgs e) {
            VCustomerReturnOrderHeader orderHeader = CustomerReturnOrderManager.GetOrderHeader(OrderCode);
            if (orderHeader == null) {
                MsgBox("客户信息获取失败！");
                return;
            }
            new CustomerDetailsFrm(orderHeader.CustomerId).ShowDialog(this);
        }

        /// <summary>
        /// A non-null result from GetList for the serial number is required before the product
        /// dialog opens.
        /// </summary>
        protected override void ProductDetails_ItemClick(object sender, ItemClickEventArgs e) {
            if (CustomerReturnOrderManager.GetList(SerialNumber) != null)
                new ProductDetailsFrm(SerialNumber, ObjectType.Customer).ShowDialog(this);
            else
                MsgBox("客户信息获取失败！");
        }

        /// <summary>
        /// Copies the focused cell's value, not the whole row.
        /// </summary>
        protected override void CopyCell_ItemClick(object sender, ItemClickEventArgs e) {
            Clipboard.SetDataObject(dgv.GetFocusedValue());
        }

        #endregion
        #region 表格控件事件

        private void dgv_MouseWheel(object sender, MouseEventArgs e) {
        }

        /// <summary>
        /// Incremental loading: it acts only once the last loaded row is fully visible and fewer
        /// than TotalCount rows are loaded. For example, with PageSize 50 and TotalCount 120, page
        /// 2 brings 100 rows and page 3 brings 120, after which the count check stops further
        /// fetches. An empty page rolls PageIndex back so the next scroll asks for the same page
        /// again.
        /// </summary>
        private void dgv_TopRowChanged(object sender, EventArgs e) {
            if (dgv.IsRowVisible(dgv.RowCount - 1) != RowVisibleState.Visible) return;
            if (dgv.RowCount >= TotalCount) return;
            PageIndex++;
            // Appends into the bound list in place, then RefreshDataSource makes the grid show the
            // new rows.
            List<VBXOrderList> dataSource = gcMain.DataSource as List<VBXOrderList>;
            var da = GetDataList();
            if (da.Count() <= 0) {
                PageIndex--;
            }
            dataSource.AddRange(da);
            gcMain.RefreshDataSource();
        }

        private void dgv_MouseDown(object sender, MouseEventArgs e) {
            ShowPopMenuList(e, bmMain, dgv, popRight);
        }

        /// <summary>
        /// Keeps toolbar enablement in step with the focused row's check state.
        /// </summary>
        private void dgv_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e) {
            SetOrderListToolBarState(bmMain, EditStatus.View, CurrentCheck);
        }
        /// <summary>
        /// Double-click opens the focused order through the same path as the view toolbar item.
        /// </summary>
        protected override void gcMain_DoubleClick(object sender, EventArgs e) {
            ViewOrder_ItemClick(null, null);
        }

        /// <summary>
        /// Saves the changed column width under this module's id.
        /// </summary>
        protected override void dgv_ColumnWidthChanged(object sender, ColumnEventArgs e) {
            SetColumnWidth(CurrentModuleId, e);
        }
        /// <summary>
        /// Rebuilds the column layout before reloading, and only when the event reports a change.
        /// </summary>
        protected override void RefreshGrid(DataEventArgs e) {
            if (e.Changed) {
                InitGridView(dgv, CurrentModuleId, true, true);
                LoadData();        //重新载入数据
            }
        }
        #endregion        

        #region 窗体方法

        /// <summary>
        /// Sets the initial date range without loading data; the row indicator is 50 pixels wide.
        /// </summary>
        protected override void LoadDefaultData() {
            dgv.SetIndicatorWidth(50);
            InitGridView(dgv, CurrentModuleId, true, true);
            MyExtensions.LoadDefaultDataListShowDateMode(CurrentModuleId, txtStartDt, txtEndDt);
        }
        /// <summary>
        /// Overload shaped for DataEventArgs callbacks; it reloads only when something changed.
        /// </summary>
        private void LoadData(DataEventArgs e) {
            if (e.Changed) {
                LoadData();
            }
        }


        /// <summary>
        /// 绑定数据
        /// </summary>
        protected override void LoadData() {
            WaitDialog waitDialog = new WaitDialog();
            try {
                // Resetting to page 1 discards any pages appended by scrolling, since the data
                // source is replaced with a fresh list.
                PageIndex = 1;
                List<VBXOrderList> dataList = GetDataList();
                gcMain.DataSource = dataList;
                SetCountInfo(lblTotalCount, TotalCount);
                SetOrderListToolBarState(bmMain, EditStatus.View, CurrentCheck);
                txtSearch.Focus();
            } finally {
                waitDialog.Close();
                // Set in finally, so the flag is raised even if the query throws.
                IsLoadDefaultData = true;
            }
        }

        #endregion
        #region 页面方法

        //虚方法，要求由基类调用
        protected override void Edit(int orderId = 0) {
            // An id of 0 opens the order form in New mode; any other id opens that order in View
            // mode.
            if (orderId == 0) //0:创建新记录，其他编辑相应ID的记录
                CurrentEditState = EditStatus.New;
            else
                CurrentEditState = EditStatus.View;

            CustomerReturnOrderFrm customerReturnOrderFrm = new CustomerReturnOrderFrm(CurrentEditState, orderId);
            // The modal form reports changes through RefreshData, so the list refreshes after
            // edits.
            customerReturnOrderFrm.DataChanged += new DataChangedEventHandler(RefreshData);
            customerReturnOrderFrm.ShowDialog();
        }
        /// <summary>
        /// pageSize -1 means "use the configured PageSize". Every call overwrites TotalCount
        /// through the out parameter, so even report fetches update it.
        /// </summary>
        private List<VBXOrderList> GetDataList(int pageSize = -1) {
            if (pageSize == -1) //未指定，用设置值
                pageSize = PageSize;
            List<int> shopCodeList = cboShop.GetCheckedValueList();
            var customerAreaCodeList = Utils.ConvertObjectToList(((Control)cboCustomerArea).Tag, ",", new int[] { -1 });
            int? checkState = cboState.GetValueToInt(null);
            // Paging is server-side: PageIndex and pageSize select the slice, and TotalCount
            // receives the full match count.
            return BXManager.GetQueryList(shopCodeList, txtStartDt.DateTime, txtEndDt.DateTime,
                 txtSearch.Text.Trim(), this.PageIndex, pageSize, out TotalCount);
        }
        #endregion
        #region 单据打印
        /// <summary>
        /// Fetches every matching row in one call by asking for page 1 with int.MaxValue rows. The
        /// finally restores the user's current PageIndex even if the query throws, so scroll paging
        /// continues where it was.
        /// </summary>
        protected override void ReportFetchRecord() {
            var pageIndex = PageIndex;
            PageIndex = 1;
            DataTable dt;
            try {
                dt = GetDataList(int.MaxValue).ToDataTable();
            } finally {
                PageIndex = pageIndex;
            }
            Utility.FillRecordToReport(Report, dt);

        }
        /// <summary>
        /// Loads the report template for this list module into Report before printing.
        /// </summary>
        protected override void LoadRptData() {
            ReportHelper.LoadReportFile(Report, CurrentModuleId);
        }
        #endregion
        #region 单据打印
        /// <summary>
        /// Only rows selected in the grid go into the product-guid report.
        /// </summary>
        private void ReportFetchCurrentRecordGuid() {
            DataTable dt = dgv.GetDataTableSelectRowsList("OrderCode");
            Utility.FillRecordToReport(ReportProductGuid, dt);
        }
        private void LoadReportProductGuidData() {
            ReportHelper.LoadReportFile(ReportProductGuid, ModuleID.ProductGuid);
        }
        private void ReportFetchAllRecordGuid() {
            DataTable dt = dgv.GetDataTableSelectRowsList("OrderCode", true);
            Utility.FillRecordToReport(ReportAllProductGuid, dt);
        }
        private void LoadReportAllProductGuidData() {
            ReportHelper.LoadReportFile(ReportAllProductGuid, ModuleID.ProductGuid);
        }
        #endregion
        #region 服务项目倒计时
        /// <summary>
        /// Starts a BackgroundWorker whose DoWork loop drives the countdown refresh; the form
        /// itself is passed as the worker argument.
        /// </summary>
        private void LoadRemind() {
            BackgroundWorker worker = new BackgroundWorker();
            //绑定异步任务
            worker.DoWork += new DoWorkEventHandler(LoadRemind_DoWork);
            //任务结束事件响应
            worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(LoadRemind_RunWorkerCompleted);
            //利用异步任务来实现客户端对事件的触发是否成功的获取
            worker.RunWorkerAsync(this);
        }
        /// <summary>
        /// Runs on the worker thread, so it re-enters itself on the UI thread through Invoke before
        /// touching the grid. It does nothing unless a StateId column exists, and it swallows any
        /// exception from the countdown update.
        /// </summary>
        private void DJS() {
            if (this.InvokeRequired) {
                this.Invoke(new MethodInvoker(DJS));
            } else {
                if (!dgv.Contains("StateId")) return;
                try {
                    FormHelper.SetCountDownTime(dgv, DJSItems, RepairState.CustomerReturn.GetValue());
                } catch {

                }
            }
        }
        /// <summary>
        /// Repeats the countdown update once per second until an exception ends the loop, which the
        /// catch absorbs.
        /// </summary>
        private void LoadRemind_DoWork(object sender, DoWorkEventArgs e) {
            try {
                while (true) {
                    DJS();
                    Thread.Sleep(1 * 1000);
                }
            } catch {
            }
        }

        /// <summary>
        /// Rethrows any error the worker reported.
        /// </summary>
        private void LoadRemind_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e) {
            //报告异步任务的结果异常
            if (e.Error != null) {
                throw e.Error;
            }
        }
        #endregion
        /// <summary>
        /// Copies the five countdown-related fields of each order row into a new DJSItem, keeping
        /// input order; an empty list gives an empty list.
        /// </summary>
        private List<DJSItem> ToDJSItemFrom(List<VCustomerReturnOrderList> items) {
            List<DJSItem> res = new List<DJSItem>();
            foreach (VCustomerReturnOrderList c in items)
            {
                DJSItem item = new DJSItem();
                item.StateId = c.StateId;
                item.SerialNumber = c.SerialNumber;
                item.IsRemind = c.IsRemind;
                item.CheckState = c.CheckState;
                item.PlanCompleteDt = c.PlanCompleteDt;
                res.Add(item);
            }
            return res;
        }
        /// <summary>
        /// List handed to FormHelper.SetCountDownTime on each DJS tick.
        /// </summary>
        private List<DJSItem> DJSItems;
        /// <summary>
        /// Disposes the designer container along with the form's components.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region 设计器控件

        // 注释说明：
        // 由于本窗体已经设计为UI设计器操作，所以修改其任何代码都会导致在处理Form_Load()事件时，窗体界面的错乱。
        // 以下内部代码，由UI设计器自动生成维护。不可随意修改。
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Besides layout, this wires the Load, grid double-click, focus-change and mouse-down,
        /// search-box KeyDown, state and area change, and Query button handlers.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BaoXiuOrderListFrm));
            this.bmMain = new DevExpress.XtraBars.BarManager(this.components);
            this.lblDt = new DevExpress.XtraEditors.LabelControl();
            this.gcMain = new DevExpress.XtraGrid.GridControl();
            this.lblTo = new DevExpress.XtraEditors.LabelControl();
            this.barMain = new DevExpress.XtraBars.Bar();
            this.pnlQuery = new DevExpress.XtraEditors.PanelControl();
            this.txtEndDt = new DevExpress.XtraEditors.DateEdit();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.cboState = new DevExpress.XtraEditors.ComboBoxEdit();
            this.dgv = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.cboShop = new DevExpress.XtraEditors.CheckedComboBoxEdit();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.txtSearch = new DevExpress.XtraEditors.TextEdit();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.cboCustomerArea = new DevExpress.XtraEditors.ComboBoxEdit();
            this.btnQuery = new DevExpress.XtraEditors.SimpleButton();
            this.lblTotalCount = new DevExpress.XtraEditors.LabelControl();
            this.popRight = new DevExpress.XtraBars.PopupMenu(this.components);
            this.txtStartDt = new DevExpress.XtraEditors.DateEdit();
            this.popQuickQuery = new DevExpress.XtraBars.PopupMenu(this.components);
            this.btnQuickQuery = new DevExpress.XtraEditors.DropDownButton();
            ((System.ComponentModel.ISupportInitialize)(this.bmMain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlQuery)).BeginInit();
            this.pnlQuery.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cboShop.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboCustomerArea.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popQuickQuery)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSearch.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboState.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEndDt.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEndDt.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStartDt.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStartDt.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcMain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgv)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popRight)).BeginInit();
            this.SuspendLayout();
            // 
            // bmMain
            // 
            this.bmMain.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.barMain});
            this.bmMain.DockControls.Add(this.barDockControlTop);
            this.bmMain.DockControls.Add(this.barDockControlBottom);
            this.bmMain.DockControls.Add(this.barDockControlLeft);
            this.bmMain.DockControls.Add(this.barDockControlRight);
            this.bmMain.Form = this;
            this.bmMain.MainMenu = this.barMain;
            this.bmMain.MaxItemId = 42;
            // 
            // lblDt
            // 
            this.lblDt.Location = new System.Drawing.Point(15, 12);
            this.lblDt.Name = "lblDt";
            this.lblDt.Size = new System.Drawing.Size(48, 14);
            this.lblDt.TabIndex = 2;
            this.lblDt.Text = "收件日期";
            // 
            // gcMain
            // 
            this.gcMain.Cursor = System.Windows.Forms.Cursors.Default;
            this.gcMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcMain.Location = new System.Drawing.Point(0, 56);
            this.gcMain.MainView = this.dgv;
            this.gcMain.MenuManager = this.bmMain;
            this.gcMain.Name = "gcMain";
            this.gcMain.Size = new System.Drawing.Size(1264, 586);
            this.gcMain.TabIndex = 9;
            this.gcMain.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.dgv});
            this.gcMain.DoubleClick += new System.EventHandler(this.gcMain_DoubleClick);
            // 
            // lblTo
            // 
            this.lblTo.Location = new System.Drawing.Point(174, 12);
            this.lblTo.Name = "lblTo";
            this.lblTo.Size = new System.Drawing.Size(8, 14);
            this.lblTo.TabIndex = 2;
            this.lblTo.Text = "-";
            // 
            // barMain
            // 
            this.barMain.BarName = "Main";
            this.barMain.DockCol = 0;
            this.barMain.DockRow = 0;
            this.barMain.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.barMain.FloatLocation = new System.Drawing.Point(88, 170);
            this.barMain.OptionsBar.MultiLine = true;
            this.barMain.OptionsBar.UseWholeRow = true;
            this.barMain.Text = "Main";
            // 
            // pnlQuery
            // 
            this.pnlQuery.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pnlQuery.Controls.Add(this.cboShop);
            this.pnlQuery.Controls.Add(this.cboCustomerArea);
            this.pnlQuery.Controls.Add(this.lblTotalCount);
            this.pnlQuery.Controls.Add(this.btnQuickQuery);
            this.pnlQuery.Controls.Add(this.txtSearch);
            this.pnlQuery.Controls.Add(this.btnQuery);
            this.pnlQuery.Controls.Add(this.lblTo);
            this.pnlQuery.Controls.Add(this.lblDt);
            this.pnlQuery.Controls.Add(this.cboState);
            this.pnlQuery.Controls.Add(this.txtEndDt);
            this.pnlQuery.Controls.Add(this.txtStartDt);
            this.pnlQuery.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlQuery.Location = new System.Drawing.Point(0, 20);
            this.pnlQuery.Name = "pnlQuery";
            this.pnlQuery.Size = new System.Drawing.Size(1264, 36);
            this.pnlQuery.TabIndex = 6;
            // 
            // txtEndDt
            // 
            this.txtEndDt.EditValue = null;
            this.txtEndDt.Location = new System.Drawing.Point(188, 9);
            this.txtEndDt.Name = "txtEndDt";
            this.txtEndDt.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.txtEndDt.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.txtEndDt.Size = new System.Drawing.Size(95, 20);
            this.txtEndDt.TabIndex = 0;
            this.txtEndDt.TabStop = false;
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Manager = this.bmMain;
            this.barDockControlTop.Size = new System.Drawing.Size(1264, 20);
            // 
            // cboState
            // 
            this.cboState.Location = new System.Drawing.Point(517, 9);
            this.cboState.Name = "cboState";
            this.cboState.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cboState.Size = new System.Drawing.Size(95, 20);
            this.cboState.TabIndex = 0;
            this.cboState.TabStop = false;
            this.cboState.SelectedIndexChanged += new System.EventHandler(this.cboState_SelectedIndexChanged);
            // 
            // dgv
            // 
            this.dgv.GridControl = this.gcMain;
            this.dgv.Name = "dgv";
            this.dgv.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dgv_MouseDown);
            this.dgv.OptionsCustomization.AllowQuickHideColumns = false;
            this.dgv.OptionsCustomization.AllowSort = false;
            this.dgv.OptionsView.ShowGroupPanel = false;
            this.dgv.VertScrollVisibility = DevExpress.XtraGrid.Views.Base.ScrollVisibility.Always;
            this.dgv.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.dgv_FocusedRowChanged);
            // 
            // cboShop
            // 
            this.cboShop.Location = new System.Drawing.Point(289, 9);
            this.cboShop.MenuManager = this.bmMain;
            this.cboShop.Name = "cboShop";
            this.cboShop.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cboShop.Size = new System.Drawing.Size(95, 20);
            this.cboShop.TabIndex = 14;
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 20);
            this.barDockControlLeft.Manager = this.bmMain;
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 622);
            // 
            // txtSearch
            // 
            this.txtSearch.Location = new System.Drawing.Point(618, 8);
            this.txtSearch.Name = "txtSearch";
            this.txtSearch.Size = new System.Drawing.Size(135, 20);
            this.txtSearch.TabIndex = 0;
            this.txtSearch.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtSearch_KeyDown);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 642);
            this.barDockControlBottom.Manager = this.bmMain;
            this.barDockControlBottom.Size = new System.Drawing.Size(1264, 0);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(1264, 20);
            this.barDockControlRight.Manager = this.bmMain;
            this.barDockControlRight.Size = new System.Drawing.Size(0, 622);
            // 
            // cboCustomerArea
            // 
            this.cboCustomerArea.Location = new System.Drawing.Point(391, 9);
            this.cboCustomerArea.Name = "cboCustomerArea";
            this.cboCustomerArea.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cboCustomerArea.Size = new System.Drawing.Size(121, 20);
            this.cboCustomerArea.TabIndex = 8;
            this.cboCustomerArea.TabStop = false;
            this.cboCustomerArea.TextChanged += new System.EventHandler(this.cboCustomerArea_TextChanged);
            // 
            // btnQuery
            // 
            this.btnQuery.Image = ResImage.search;
            this.btnQuery.Location = new System.Drawing.Point(758, 6);
            this.btnQuery.Name = "btnQuery";
            this.btnQuery.Size = new System.Drawing.Size(75, 23);
            this.btnQuery.TabIndex = 1;
            this.btnQuery.Text = "查询";
            this.btnQuery.Click += new System.EventHandler(this.btnQuery_Click);
            // 
            // lblTotalCount
            // 
            this.lblTotalCount.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblTotalCount.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblTotalCount.Dock = System.Windows.Forms.DockStyle.Right;
            this.lblTotalCount.Location = new System.Drawing.Point(1132, 0);
            this.lblTotalCount.Name = "lblTotalCount";
            this.lblTotalCount.Padding = new System.Windows.Forms.Padding(0, 0, 10, 0);
            this.lblTotalCount.Size = new System.Drawing.Size(132, 36);
            this.lblTotalCount.TabIndex = 7;
            this.lblTotalCount.Text = "记录数：";
            // 
            // popRight
            // 
            this.popRight.Manager = this.bmMain;
            this.popRight.Name = "popRight";
            // 
            // txtStartDt
            // 
            this.txtStartDt.EditValue = null;
            this.txtStartDt.Location = new System.Drawing.Point(75, 9);
            this.txtStartDt.MenuManager = this.bmMain;
            this.txtStartDt.Name = "txtStartDt";
            this.txtStartDt.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.txtStartDt.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.txtStartDt.Size = new System.Drawing.Size(95, 20);
            this.txtStartDt.TabIndex = 0;
            this.txtStartDt.TabStop = false;
            // 
            // popQuickQuery
            // 
            this.popQuickQuery.Manager = this.bmMain;
            this.popQuickQuery.MinWidth = 100;
            this.popQuickQuery.Name = "popQuickQuery";
            // 
            // btnQuickQuery
            // 
            this.btnQuickQuery.DropDownArrowStyle = DevExpress.XtraEditors.DropDownArrowStyle.Hide;
            this.btnQuickQuery.DropDownControl = this.popQuickQuery;
            this.btnQuickQuery.Image = ResImage.Quick;
            this.btnQuickQuery.ImageIndex = 1;
            this.btnQuickQuery.Location = new System.Drawing.Point(843, 6);
            this.btnQuickQuery.MenuManager = this.bmMain;
            this.btnQuickQuery.Name = "btnQuickQuery";
            this.btnQuickQuery.Size = new System.Drawing.Size(100, 23);
            this.btnQuickQuery.TabIndex = 6;
            this.btnQuickQuery.TabStop = false;
            this.btnQuickQuery.Text = "快捷查询";
            // 
            // BaoXiuOrderListFrm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1264, 642);
            this.Controls.Add(this.gcMain);
            this.Controls.Add(this.pnlQuery);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.Name = "BaoXiuOrderListFrm";
            this.Text = "客户返修";
            this.Load += new System.EventHandler(this.BaoXiuOrderListFrm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.bmMain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlQuery)).EndInit();
            this.pnlQuery.ResumeLayout(false);
            this.pnlQuery.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cboShop.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboCustomerArea.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popQuickQuery)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSearch.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboState.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEndDt.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEndDt.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStartDt.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStartDt.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcMain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgv)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popRight)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraBars.BarManager bmMain;
        private DevExpress.XtraBars.Bar barMain;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraEditors.PanelControl pnlQuery;
        private DevExpress.XtraEditors.TextEdit txtSearch;
        private DevExpress.XtraEditors.SimpleButton btnQuery;
        private DevExpress.XtraEditors.LabelControl lblTo;
        private DevExpress.XtraEditors.LabelControl lblDt;
        private DevExpress.XtraEditors.ComboBoxEdit cboState;
        private DevExpress.XtraEditors.DateEdit txtEndDt;
        private DevExpress.XtraEditors.DateEdit txtStartDt;
        private DevExpress.XtraGrid.GridControl gcMain;
        /// <summary>
        /// The grid view that every focused-row property and grid action reads from.
        /// </summary>
        private DevExpress.XtraGrid.Views.Grid.GridView dgv;
        private PopupMenu popQuickQuery;
        private DropDownButton btnQuickQuery;
        private LabelControl lblTotalCount;
        private PopupMenu popRight;
        /// <summary>
        /// Its Tag, not its text, supplies the comma-separated area codes that GetDataList parses.
        /// </summary>
        private ComboBoxEdit cboCustomerArea;
        private CheckedComboBoxEdit cboShop;

    }
}
