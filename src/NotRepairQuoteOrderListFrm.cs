/*
 * Shows a grid of orders that can move into the repair-quote state, filtered by the checked shops,
 * customer areas, search text and date range, and fetched one page at a time from
 * OrderHelperManager.GetCanRepairQuoteList. LoadData resets to page 1 and replaces the grid
 * source, while scrolling to the last row appends the next page to that same list. Every load or
 * append rebuilds DJSItems, which a background loop started on form load reads once a second to
 * refresh countdown cells on the UI thread. Toolbar and popup items check module permissions
 * before editing, deleting or printing, and three Grid++ reports are filled from the full query,
 * the selected rows or all rows.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ZalbeRio.Common;
using ZalbeRio.DevControlEx;
using ZalbeRio.BLL;
using DevExpress.XtraEditors;
using DevExpress.XtraBars;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using ZalbeRio.Config;
using grproLib;

namespace RaldeRel
{
    /// <summary>
    /// 未完成报价的订单列表窗体 
    /// </summary>
    public partial class NotRepairQuoteOrderListFrm : BaseListFrm
    {

        protected override string PrimaryKeyName { get { return "OrderId"; } }
        /// <summary>
        /// Read from the focused row's OrderId with 0 as the default, so handlers such as
        /// Delete_ItemClick treat a value of 0 or less as no selection.
        /// </summary>
        protected override int PrimaryKeyValue { get { return dgv.GetIntValue(PrimaryKeyName, 0); } }
        private string OrderCode { get { return dgv.GetStringValue("OrderCode"); } }

        protected override string CurrentModuleId { get { return ModuleID.NotRepairQuoteOrderList; } }

        /// <summary>
        /// Countdown source for DJS; LoadData and dgv_TopRowChanged replace it with a new list
        /// built from the grid rows rather than changing it in place.
        /// </summary>
        private List<DJSItem> DJSItems;
        private string SerialNumber { get { return dgv.GetStringValue("SerialNumber"); } }
        private bool? CurrentCheck { get { return dgv.GetBoolValue("CheckState"); } }
        /// <summary>
        /// Both label reports use the ProductGuid module's report file: this one fetches the
        /// selected rows' ProductGuid values, ReportAllProductGuid fetches all rows.
        /// </summary>
        protected GridppReport ReportProductGuid;
        protected GridppReport ReportAllProductGuid;

        /// <summary>
        /// 未完成报价的订单列表
        /// </summary>
        public NotRepairQuoteOrderListFrm()
        {
            InitializeComponent();
            // The Right bar type fills popRight, the menu that dgv_MouseDown shows.
            BarHelper.LoadNavItems(bmMain, this, CurrentModuleId);
            BarHelper.LoadBarItem(barMain, bmMain, CurrentModuleId, BarType.Top);
            BarHelper.LoadBarItem(popRight, bmMain, CurrentModuleId, BarType.Right);
            btnQuery.Click += btnQuery_Click;
            gcMain.DoubleClick += gcMain_DoubleClick;
            dgv.MouseDown += dgv_MouseDown;
            dgv.TopRowChanged += dgv_TopRowChanged;
            dgv.ColumnWidthChanged += dgv_ColumnWidthChanged;
            dgv.CustomDrawRowIndicator += dgv_CustomDrawRowIndicator;
            // Each report's FetchRecord is attached once here; Print later raises it so the report
            // pulls its rows.
            Report = new GridppReportClass();
            Report.FetchRecord += ReportFetchRecord;
            ReportProductGuid = new GridppReportClass();
            ReportProductGuid.FetchRecord += ReportFetchCurrentRecordGuid;
            ReportAllProductGuid = new GridppReportClass();
            ReportAllProductGuid.FetchRecord += ReportFetchAllRecordGuid;
        }

        private void NotRepairQuoteOrderListFrm_Load(object sender, EventArgs e)
        {
            SetFromInfo(this, "未完成报价的订单列表");
            // Starts the once-a-second countdown loop, which ends when the form is disposed or its
            // handle no longer exists.
            LoadRemind();
        }
        private void txtSearch_KeyDown(object sender, KeyEventArgs e)
        {
            // Pressing Enter in the search box runs the same query as the query button.
            ExecuteKeyDownEvent(new ButtonClickEventHandler(btnQuery_Click), e, Keys.Enter);
        }
        protected override void ViewToday_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Each view item sets the start and end pickers to a preset range for this module and
            // reloads through LoadData.
            MyExtensions.SetDataListShowDateMode(DataListShowDateMode.Today, CurrentModuleId, txtStartDt, txtEndDt, LoadData);
        }

        protected override void ViewWeek_ItemClick(object sender, ItemClickEventArgs e)
        {
            MyExtensions.SetDataListShowDateMode(DataListShowDateMode.ThisWeek, CurrentModuleId, txtStartDt, txtEndDt, LoadData);
        }

        protected override void ViewMonth_ItemClick(object sender, ItemClickEventArgs e)
        {
            MyExtensions.SetDataListShowDateMode(DataListShowDateMode.ThisMonth, CurrentModuleId, txtStartDt, txtEndDt, LoadData);
        }

        protected override void ViewSeason_ItemClick(object sender, ItemClickEventArgs e)
        {
            MyExtensions.SetDataListShowDateMode(DataListShowDateMode.ThisSeason, CurrentModuleId, txtStartDt, txtEndDt, LoadData);
        }

        protected override void ViewYear_ItemClick(object sender, ItemClickEventArgs e)
        {
            MyExtensions.SetDataListShowDateMode(DataListShowDateMode.ThisYear, CurrentModuleId, txtStartDt, txtEndDt, LoadData);
        }



        protected override void ViewLastWeek_ItemClick(object sender, ItemClickEventArgs e)
        {
            MyExtensions.SetDataListShowDateMode(DataListShowDateMode.LastWeek, CurrentModuleId, txtStartDt, txtEndDt, LoadData);
        }

        protected override void ViewLastMonth_ItemClick(object sender, ItemClickEventArgs e)
        {
            MyExtensions.SetDataListShowDateMode(DataListShowDateMode.LastMonth, CurrentModuleId, txtStartDt, txtEndDt, LoadData);
        }
        private void cboShop_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Every filter change reruns the query at once, passing null sender and arguments.
            btnQuery_Click(null, null);
        }

        private void cboCustomerArea_TextChanged(object sender, EventArgs e)
        {
            btnQuery_Click(null, null);
        }
        private void cboState_SelectedIndexChanged(object sender, EventArgs e)
        {
            btnQuery_Click(null, null);

        }

        protected override void ToNextStream_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Moving orders on needs Modify permission; the stream form targets RepairQuote and
            // calls LoadData afterwards.
            if (!IsAuthority(CurrentModuleId, ActionType.Modify)) return;

            FormHelper.ShowToStreamForm(dgv, RepairState.RepairQuote, LoadData);
        }
        protected override void AddRepairItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (!IsAuthority(CurrentModuleId, ActionType.Modify)) return;

            FormHelper.ShowProductProblem(SerialNumber, RepairState.CustomerReturn, LoadData);
        }

        protected override void Delete_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The confirmation prompt comes before the permission check, so the user confirms
            // first and is refused afterwards.
            if (PrimaryKeyValue <= 0) return;

            if (!MsgBox(OrderCode, MsgType.AskDelete)) return;
            if (!IsAuthority(CurrentModuleId, ActionType.Delete)) return;

            try
            {
                ReturnInfo iRet = CustomerReturnOrderManager.DeleteOrder(PrimaryKeyValue);
                // The toolbar state is reset before the result is checked, so it is refreshed on
                // failure as well; a Code of 0 or less means failure and its Message is shown.
                SetOrderListToolBarState(bmMain, EditStatus.View, CurrentCheck);
                if (iRet.Code <= 0)
                {
                    MsgBox(iRet.Message, MsgType.Msg);
                    return;
                }
                LogWrite(this, MethodInfo.GetCurrentMethod(), ActionType.Delete, "删除物流单：" + OrderCode);
                LoadData();
            }
            catch (Exception ex)
            {
                CommonHelper.ShowErrorMsg(ex.Message);
            }
        }
        protected override void ExportXls_ItemClick(object sender, ItemClickEventArgs e)
        {
            ExportXls(dgv);
        }


        protected override void ExportXlsx_ItemClick(object sender, ItemClickEventArgs e)
        {
            ExportXlsx(dgv);
        }

        protected override void ExportPDF_ItemClick(object sender, ItemClickEventArgs e)
        {
            ExportPDF(dgv);
        }

        protected override void PrintView_ItemClick(object sender, ItemClickEventArgs e)
        {

            if (!IsAuthority(CurrentModuleId, ActionType.Print)) return;
            // true previews and false prints directly; the row count is passed along with the
            // report loader.
            Print(CurrentModuleId, Report, LoadRptData, true, dgv.RowCount);
        }


        protected override void Print_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (!IsAuthority(CurrentModuleId, ActionType.Print)) return;
            Print(CurrentModuleId, Report, LoadRptData, false, dgv.RowCount);
        }

        protected override void AddFee_ItemClick(object sender, ItemClickEventArgs e)
        {
            FormHelper.ShowOrderFeeForm(this, dgv, ObjectType.Customer);
        }
        protected override void AddLog_ItemClick(object sender, ItemClickEventArgs e)
        {
            FormHelper.ShowRepairLogForm(this, SerialNumber, RefreshData);
        }
        protected override void UpdateColumnWidth_ItemClick(object sender, ItemClickEventArgs e)
        {
            dgv.UpdateColumnWidth(CurrentModuleId);
        }
        protected override void PrintProductGuid_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Label printing uses IsAuthorityAndList rather than IsAuthority.
            if (!IsAuthorityAndList(CurrentModuleId, ActionType.PrintProductGuid)) return;
            Print(ModuleID.ProductGuid, ReportProductGuid, LoadReportProductGuidData, true, dgv.RowCount);
        }
        protected override void PrintAllProductGuid_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (!IsAuthorityAndList(CurrentModuleId, ActionType.PrintAllProductGuid)) return;
            Print(ModuleID.ProductGuid, ReportAllProductGuid, LoadReportAllProductGuidData, true, dgv.RowCount);
        }

        protected override void CustomerDetails_ItemClick(object sender, ItemClickEventArgs e)
        {
            VCustomerReturnOrderHeader orderHeader;
            // An empty OrderCode is treated as data still loading; a null header shows nothing.
            if (OrderCode.Length > 0)
            {
                orderHeader = CustomerReturnOrderManager.GetOrderHeader(OrderCode);
            }
            else
            {
                BaseFrm.MsgBox("其他数据加载中，请稍后再执行此操作！");
                return;
            }
            if (orderHeader != null)
            {
                CustomerDetailsFrm f = new CustomerDetailsFrm(orderHeader.CustomerId);
                f.ShowDialog(this);
            }
        }
        protected override void ProductDetails_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Product details open only when the return-order lookup for the serial number returns
            // a non-null result.
            if (CustomerReturnOrderManager.GetList(SerialNumber) != null)
            {
                ProductDetailsFrm f = new ProductDetailsFrm(SerialNumber, ObjectType.Customer);
                f.ShowDialog(this);
            }
            else
            {
                BaseFrm.MsgBox("其他数据加载中，请稍后再执行此操作！");
                return;
            }
        }
        protected override void CopyCell_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Copies the focused cell's value to the clipboard.
            Clipboard.SetDataObject(dgv.GetFocusedValue());
        }

        private void dgv_MouseWheel(object sender, MouseEventArgs e)
        {

        }

        private void dgv_TopRowChanged(object sender, EventArgs e)
        {
            // Pages in more rows only when the last row is visible and fewer rows than TotalCount
            // are loaded. With PageSize 50 and TotalCount 120, reaching row 100 loads page 3 with
            // 20 rows, and at 120 rows paging stops.
            if (dgv.IsRowVisible(dgv.RowCount - 1) != RowVisibleState.Visible) return;
            if (dgv.RowCount >= TotalCount) return;

            // PageIndex is raised before the fetch because GetDataList reads it, and lowered again
            // on an empty page so the next scroll asks for the same page.
            PageIndex++;
            var oldData = gcMain.DataSource as List<VFullOrderList>;
            var newData = GetDataList();
            if (newData.Count() <= 0)
            {
                PageIndex--;
            }
            // Appending to the bound list and refreshing keeps the existing rows in place;
            // DJSItems is rebuilt over the whole list.
            oldData.AddRange(newData);
            gcMain.RefreshDataSource();
            DJSItems = ToDJSItemFrom(oldData);
        }

        // 更新订单到期时间
        private void DJS()
        {
            // Called from the worker thread, so it re-enters itself on the UI thread through
            // Invoke before touching the grid.
            if (InvokeRequired)
            {
                Invoke(new MethodInvoker(() => DJS()));
                return;
            }
            // Skips the tick when the grid has no PlanCompleteDt column, and swallows errors so
            // that one failing tick does not stop the loop.
            if (!dgv.Contains("PlanCompleteDt")) return;

            try
            {
                FormHelper.SetCountDownTime(dgv, DJSItems, RepairState.RepairQuote.GetValue());
            }
            catch { }
        }



        private void dgv_MouseDown(object sender, MouseEventArgs e)
        {
            // Shows the popRight menu for the clicked grid position.
            ShowPopMenuList(e, bmMain, dgv, popRight);
        }

        private void dgv_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            // Toolbar buttons follow the focused row's CheckState.
            SetOrderListToolBarState(bmMain, EditStatus.View, CurrentCheck);
        }

        /// <summary>
        /// 双击
        /// </summary>
        protected override void gcMain_DoubleClick(object sender, EventArgs e)
        {
            // A double-click is routed to Add_ItemClick.
            Add_ItemClick(null, null);
        }

        /// <summary>
        /// 改变单元格缓存
        /// </summary>
        protected override void dgv_ColumnWidthChanged(object sender, ColumnEventArgs e)
        {
            SetColumnWidth(CurrentModuleId, e);
        }

        /// <summary>
        /// 更新表格配置
        /// </summary>
        protected override void RefreshGrid(DataEventArgs e)
        {
            // Reapplies the module's grid layout and reloads only when the event reports a change.
            IsLoadDefaultData = true;
            this.InitGridView(dgv, CurrentModuleId);
            if (e != null && e.Changed)
            {
                LoadData();
            }
        }

        /// <summary>
        /// 初始化默认数据，只调用一次
        /// </summary>
        protected override void LoadDefaultData()
        {
            // Sets a 50-pixel row indicator, applies the grid layout and restores the saved date
            // preset into the pickers.
            dgv.SetIndicatorWidth(50);
            this.InitGridView(dgv, CurrentModuleId);
            MyExtensions.LoadDefaultDataListShowDateMode(CurrentModuleId, txtStartDt, txtEndDt);
        }

        void LoadData(DataEventArgs e)
        {
            // Adapter for callbacks that pass DataEventArgs; rows reload only when Changed is set.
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
            WaitDialog dlg = new WaitDialog();
            try
            {
                // Resetting to page 1 restarts scroll paging; GetDataList fills TotalCount through
                // its out parameter before the count label reads it.
                PageIndex = 1;
                List<VFullOrderList> data = GetDataList();
                DJSItems = ToDJSItemFrom(data);
                gcMain.DataSource = data;
                SetCountInfo(lblTotalCount, TotalCount);

                SetOrderListToolBarState(bmMain, EditStatus.View, CurrentCheck);
                txtSearch.Focus();
            }
            finally
            {
                // The finally block closes the wait dialog and sets IsLoadDefaultData even when
                // the query throws.
                dlg.Close();
                IsLoadDefaultData = true;
            }
        }

        /// <summary>
        /// 新建，修改
        /// </summary>
        /// <param name="orderId"></param>
        protected override void Edit(int orderId = 0)
        {
            // An orderId of 0 opens a new quote and any other value opens the order in view mode;
            // RefreshData runs when the dialog reports a change.
            if (orderId == 0) CurrentEditState = EditStatus.New;
            else CurrentEditState = EditStatus.View;

            RepairQuoteOrderFrm frm = new RepairQuoteOrderFrm(CurrentEditState, SerialNumber, orderId);
            frm.DataChanged += RefreshData;
            frm.ShowDialog();
        }





        private List<VFullOrderList> GetDataList(int pageSize = -1)
        {
            // A pageSize of -1 means the form's PageSize; ReportFetchRecord passes int.MaxValue to
            // get every row.
            if (pageSize == -1)
            {
                pageSize = PageSize;
            }
            List<int> shopIds = cboShop.GetCheckedValueList(false);
            // The area ids come from the combo's Tag, split on commas, with { -1 } passed as the
            // fallback.
            List<int> areaIds = Utils.ConvertObjectToList(cboCustomerArea.Tag, ",", new int[] { -1 });

            string searchText = txtSearch.Text.Trim();
            int warehouseId = UserManager.CurrentWarehouse.WarehouseId;
            // TotalCount is written through the out parameter on every call, including page
            // appends and report fetches.
            return OrderHelperManager.GetCanRepairQuoteList(shopIds, areaIds, searchText, txtStartDt.DateTime, txtEndDt.DateTime, PageIndex, pageSize, out TotalCount);
        }

        protected override void ReportFetchRecord()
        {
            // Fetches every matching row as page 1 with int.MaxValue as the size, then restores
            // PageIndex and TotalCount because GetDataList reads the first and overwrites the
            // second, which would otherwise disturb scroll paging.
            int pageIndex = PageIndex;
            int totalCount = TotalCount;
            PageIndex = 1;
            DataTable dt = GetDataList(int.MaxValue).ToDataTable();
            PageIndex = pageIndex;
            TotalCount = totalCount;
            Utility.FillRecordToReport(Report, dt);
        }
        protected override void LoadRptData()
        {
            ReportHelper.LoadReportFile(Report, CurrentModuleId);
        }

        private void ReportFetchCurrentRecordGuid()
        {
            // The flag is false here and true in ReportFetchAllRecordGuid, matching the
            // selected-rows and all-rows label prints.
            DataTable dt = (DataTable)dgv.GetDataTableSelectRowsList("ProductGuid", false);
            Utility.FillRecordToReport(ReportProductGuid, dt);
        }
        private void LoadReportProductGuidData()
        {
            ReportHelper.LoadReportFile(ReportProductGuid, ModuleID.ProductGuid);
        }
        private void ReportFetchAllRecordGuid()
        {
            DataTable dt = (DataTable)dgv.GetDataTableSelectRowsList("ProductGuid", true);
            Utility.FillRecordToReport(ReportAllProductGuid, dt);
        }
        private void LoadReportAllProductGuidData()
        {
            ReportHelper.LoadReportFile(ReportAllProductGuid, ModuleID.ProductGuid);
        }
        #region 提醒
        private void LoadRemind()
        {
            BackgroundWorker dataLoader = new BackgroundWorker();
            dataLoader.DoWork += new DoWorkEventHandler(LoadRemind_DoWork);
            dataLoader.RunWorkerCompleted += new RunWorkerCompletedEventHandler(LoadRemind_RunWorkerCompleted);
            dataLoader.RunWorkerAsync(this);
        }
        private void LoadRemind_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                // Runs on the worker thread: it calls DJS, then sleeps 1000 ms, until the form is
                // disposed or its handle is gone; any exception ends the loop silently.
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
            // Rethrows an error that the worker reported when it finished.
            if (e.Error != null)
                throw e.Error;
        }

        /// <summary>
        /// Builds one countdown item per row. StateId is NextStateId, or Init when that is null; a
        /// null IsRemind becomes false. ConfigManager.RemindType picks the deadline: 0 gives none,
        /// 1 gives ReceiveDt and 2 gives PlanCompleteDt, while any other value leaves the item's
        /// default. With RemindType 1, a row received at 09:00 counts down from 09:00.
        /// </summary>
        private List<DJSItem> ToDJSItemFrom(List<VFullOrderList> items)
        {
            List<DJSItem> list = new List<DJSItem>();

            foreach (var requestInfo in items)
            {
                DJSItem item = new DJSItem();
                if (requestInfo.NextStateId.HasValue)
                {
                    item.StateId = requestInfo.NextStateId.Value;
                }
                else
                {
                    item.StateId = RepairState.Init.GetValue();
                }
                item.SerialNumber = requestInfo.SerialNumber;
                item.IsRemind = requestInfo.IsRemind.HasValue ? requestInfo.IsRemind.Value : false;
                switch (ConfigManager.RemindType)
                {
                    case 0:
                        item.PlanCompleteDt = null;
                        break;
                    case 1:
                        item.PlanCompleteDt = requestInfo.ReceiveDt;
                        break;
                    case 2:
                        item.PlanCompleteDt = requestInfo.PlanCompleteDt;
                        break;
                }
                list.Add(item);
            }
            return list;
        }
        #endregion 提醒

        private void gcMain_MouseMove(object sender, MouseEventArgs e)
        {

        }
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer components, then the base form.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
