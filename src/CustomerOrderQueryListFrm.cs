/*
 * Lists repair orders in a paged DevExpress grid, with the inherited repairState deciding the
 * caption, which order manager confirms an order, and which editor the Add button opens. LoadData
 * resets to page one and binds a fresh list, scrolling to the last row appends the next page to
 * that same list, and every filter change reruns the query. Print commands use report objects
 * whose FetchRecord callbacks pull rows only when the report asks for them. DJSItems holds one
 * entry per loaded row with the date the countdown is based on. LoadRemind starts a background
 * loop that calls DJS once a second to write countdown text into the CountDownTimes column.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraGrid.Views.Grid;
using ZalbeRio.BLL;
using ZalbeRio.Common;
using ZalbeRio.Config;
using ZalbeRio.DevControlEx;
using RaldeRel.Properties;

namespace RaldeRel
{
    public partial class CustomerOrderQueryListFrm : BaseListFrm
    {
        /// <summary>
        /// Report used for printing product labels of grid rows; the constructor wires its
        /// FetchRecord to ReportFetchCurrentRecordGuid, and the next report to
        /// ReportFetchAllRecordGuid.
        /// </summary>
        protected grproLib.GridppReport ReportProductGuid;
        protected grproLib.GridppReport ReportAllProductGuid;

        /// <summary>
        /// Order code of the focused row, or "" when there is none; it is the lookup key for
        /// CustomerDetails_ItemClick and is appended to the confirm log text.
        /// </summary>
        private string OrderCode
        {
            get { return dgv.GetStringValue(nameof(VFullOrderList.OrderCode), ""); }
        }

        /// <summary>
        /// Serial number of the focused row, or "" when there is none; child editors, the repair
        /// log form, product details and the repair-problem form are all keyed by it.
        /// </summary>
        private string SerialNumber
        {
            get
            {
                if (dgv.RowCount < 0)
                {
                    return string.Empty;
                }
                return dgv.GetStringValue(nameof(VFullOrderList.SerialNumber), "");
            }
        }

        /// <summary>
        /// 表主键
        /// </summary>
        protected override string PrimaryKeyName
        {
            // OrderId column name, read by PrimaryKeyValue below, which yields 0 when no row is
            // focused; CheckYes_ItemClick treats 0 or less as nothing selected.
            get { return nameof(VFullOrderList.OrderId); }
        }

        /// <summary>
        /// 表主键值
        /// </summary>
        protected override int PrimaryKeyValue
        {
            get { return dgv.GetIntValue(PrimaryKeyName, 0); }
        }

        /// <summary>
        /// Module id that drives bar item loading, permission checks, grid layout, column widths,
        /// print layout lookup and the saved date range mode.
        /// </summary>
        protected override string CurrentModuleId
        {
            get { return ModuleID.CustomerOrderQueryList; }
        }


        public CustomerOrderQueryListFrm()
        {
            InitializeComponent();
            // Each report gets its own FetchRecord handler, so the data is read from the grid or
            // database only when that report is printed or previewed.
            Report = new grproLib.GridppReportClass();
            Report.FetchRecord += ReportFetchRecord;
            ReportProductGuid = new grproLib.GridppReportClass();
            ReportProductGuid.FetchRecord += ReportFetchCurrentRecordGuid;
            ReportAllProductGuid = new grproLib.GridppReportClass();
            ReportAllProductGuid.FetchRecord += ReportFetchAllRecordGuid;
        }

        /// <summary>
        /// Builds the top bar, navigation items and right-click menu from the module settings, then
        /// sets the caption from the repair state group; a state outside the three groups keeps the
        /// designer caption.
        /// </summary>
        private void CustomerOrderQueryListFrm_Load(object sender, EventArgs e)
        {
            BarHelper.LoadNavItems(bmMain, this, CurrentModuleId);
            BarHelper.LoadBarItem(barMain, bmMain, CurrentModuleId, BarType.Top);
            BarHelper.LoadBarItem(popRight, bmMain, CurrentModuleId, BarType.Right);
            Control.CheckForIllegalCrossThreadCalls = false;
            RepairState state = repairState;
            if (state == RepairState.SendSupplier)
            {
                SetFromInfo(this, Resources.Caption_FactoryOrderQuery, null);
                return;
            }
            if (state == RepairState.SupplierReturn || state == RepairState.SupplierReturn_ExChanged || state == RepairState.SupplierReturn_Return)
            {
                SetFromInfo(this, Resources.Caption_AllOrderQuery, null);
                return;
            }
            if (state == RepairState.SendCust || state == RepairState.SendCust_ExChanged || state == RepairState.SendCust_Return)
            {
                SetFromInfo(this, Resources.Caption_CustomerOrderQuery, null);
            }
        }


        /// <summary>
        /// Loads the next page once the last loaded row becomes visible and fewer rows are loaded
        /// than TotalCount. Example: PageSize 50 and TotalCount 120; after 50 rows scrolling to the
        /// bottom sets PageIndex to 2 and appends rows 51 to 100, and a later scroll appends the
        /// last 20.
        /// </summary>
        private void dgv_TopRowChanged(object sender, EventArgs e)
        {
            if (dgv.IsRowVisible(dgv.RowCount - 1) == RowVisibleState.Visible
                && dgv.RowCount < TotalCount)
            {
                //预读取数据
                PageIndex++;
                // Assumes LoadData has already bound a List<VFullOrderList> as the grid's data
                // source.
                List<VFullOrderList> list = gcMain.DataSource as List<VFullOrderList>;
                List<VFullOrderList> preList = GetDataList(-1);
                // An empty page puts PageIndex back, so the next scroll asks for the same page
                // again.
                if (preList.Count() <= 0)
                {
                    //预读取不到数据，页码恢复成当前
                    PageIndex--;
                }
                // Appending to the bound list and refreshing keeps the grid position, where a new
                // DataSource would reset it; DJSItems is extended too so countdowns find the new
                // rows.
                list.AddRange(preList);
                gcMain.RefreshDataSource();
                DJSItems.AddRange(ToDJSItemFrom(preList));
            }
        }

        /// <summary>
        /// Shows the right-click menu built in Load for the grid position under the mouse.
        /// </summary>
        private void dgv_MouseDown(object sender, MouseEventArgs e)
        {
            ShowPopMenuList(e, bmMain, dgv, popRight);
        }

        /// <summary>
        /// Opens a new-order editor (id 0) for the focused serial number; only the three base
        /// states SendSupplier, SupplierReturn and SendCust open one, other states do nothing.
        /// Saving in the child raises DataChanged, which refreshes this list.
        /// </summary>
        protected override void Add_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (repairState == RepairState.SendSupplier)
            {
                SendSupplierOrderFrm child = new SendSupplierOrderFrm(0, this.SerialNumber);
                child.DataChanged += new DataChangedEventHandler(this.RefreshData);
                child.ShowDialog();
                return;
            }
            if (repairState == RepairState.SupplierReturn)
            {
                SupplierReturnOrderFrm child = new SupplierReturnOrderFrm(0, this.SerialNumber);
                child.DataChanged += new DataChangedEventHandler(this.RefreshData);
                child.ShowDialog();
                return;
            }
            if (repairState == RepairState.SendCust)
            {
                SendCustomerOrderFrm child = new SendCustomerOrderFrm(0, this.SerialNumber);
                child.DataChanged += new DataChangedEventHandler(this.RefreshData);
                child.ShowDialog();
                return;
            }
        }

        private void txtSearch_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter in the search box runs the same query as the Query button.
            this.ExecuteKeyDownEvent(new ButtonClickEventHandler(this.btnQuery_Click), e, Keys.Return);
        }

        #region 快速查询
        protected override void ViewToday_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Each quick-range item sets the start and end date editors for its period under this
            // module id and then reloads through LoadData.
            MyExtensions.SetDataListShowDateMode(DataListShowDateMode.Today, CurrentModuleId, txtStartDt, txtEndDt, this.LoadData);
        }

        protected override void ViewWeek_ItemClick(object sender, ItemClickEventArgs e)
        {
            MyExtensions.SetDataListShowDateMode(DataListShowDateMode.ThisWeek, CurrentModuleId, txtStartDt, txtEndDt, this.LoadData);
        }

        protected override void ViewMonth_ItemClick(object sender, ItemClickEventArgs e)
        {
            MyExtensions.SetDataListShowDateMode(DataListShowDateMode.ThisMonth, CurrentModuleId, txtStartDt, txtEndDt, this.LoadData);
        }

        protected override void ViewSeason_ItemClick(object sender, ItemClickEventArgs e)
        {
            MyExtensions.SetDataListShowDateMode(DataListShowDateMode.ThisSeason, CurrentModuleId, txtStartDt, txtEndDt, this.LoadData);
        }

        protected override void ViewYear_ItemClick(object sender, ItemClickEventArgs e)
        {
            MyExtensions.SetDataListShowDateMode(DataListShowDateMode.ThisYear, CurrentModuleId, txtStartDt, txtEndDt, this.LoadData);
        }

        protected override void ViewLastWeek_ItemClick(object sender, ItemClickEventArgs e)
        {
            MyExtensions.SetDataListShowDateMode(DataListShowDateMode.LastWeek, CurrentModuleId, txtStartDt, txtEndDt, this.LoadData);
        }

        protected override void ViewLastMonth_ItemClick(object sender, ItemClickEventArgs e)
        {
            MyExtensions.SetDataListShowDateMode(DataListShowDateMode.LastMonth, CurrentModuleId, txtStartDt, txtEndDt, this.LoadData);
        }
        #endregion

        #region 简易查询

        /// <summary>
        /// The designer hooks this to the area combo's SelectedIndexChanged; like the two handlers
        /// below, any filter change reruns the query with null sender and arguments.
        /// </summary>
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
        #endregion

        #region 右键菜单
        protected override void AddRepairItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Adding a repair item is gated by the CheckYes permission, needs a focused serial
            // number, and opens the problem form in the Repairing state with LoadData as its
            // refresh callback.
            if (IsAuthority(CurrentModuleId, ActionType.CheckYes, true) == false)
            {
                return;
            }

            if (!SerialNumber.HasValue())
            {
                MsgBox(Resources.EditIsNothingThenCannotView);
                return;
            }
            FormHelper.ShowProductProblem(SerialNumber, RepairState.Repairing, LoadData);
        }

        protected void RepairCheck_ItemClick(object sender, ItemClickEventArgs e)
        {

        }

        protected override void CheckYes_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Confirms the focused order. The manager's confirm function is chosen by the repair
            // state group first; it returns quietly for other states, when no row is focused, or
            // when the user answers no. A ReturnInfo code other than 1 shows the manager's message
            // and skips the log and reload.
            if (IsAuthority(CurrentModuleId, ActionType.CheckYes, true) == false)
            {
                return;
            }

            RepairState state = repairState;
            Func<int, ReturnInfo> checkYes;
            if (state == RepairState.SendSupplier)
            {
                checkYes = SendSuppOrderManager.CheckYes;
            }
            else if (state == RepairState.SupplierReturn || state == RepairState.SupplierReturn_ExChanged || state == RepairState.SupplierReturn_Return)
            {
                checkYes = SuppReturnOrderManager.CheckYes;
            }
            else if (state == RepairState.SendCust || state == RepairState.SendCust_ExChanged || state == RepairState.SendCust_Return)
            {
                checkYes = SendCustOrderManager.CheckYes;
            }
            else
            {
                return;
            }

            if (PrimaryKeyValue <= 0)
            {
                return;
            }

            if (MsgBox(Resources.DeleteSureYN, MsgType.Ask) == false)
            {
                return;
            }

            ReturnInfo info = checkYes(PrimaryKeyValue);

            if (info.Code != 1)
            {
                MsgBox(info.Message);
                return;
            }

            LogWrite(this, System.Reflection.MethodBase.GetCurrentMethod(), ActionType.CheckYes, Resources.SendCustomerOrderCode + OrderCode);
            this.LoadData();
        }

        private void CheckRepairSelf()
        {
        }



        /// <summary>
        /// Saves the grid's current column widths under this module id.
        /// </summary>
        protected override void UpdateColumnWidth_ItemClick(object sender, ItemClickEventArgs e)
        {
            dgv.UpdateColumnWidth(CurrentModuleId);
        }

        protected override void ExportXls_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.ExportXls(dgv);
        }

        protected override void ExportXlsx_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.ExportXlsx(dgv);
        }

        protected override void ExportPDF_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.ExportPDF(dgv);
        }

        /// <summary>
        /// Preview and Print differ only in the third argument (true here, false below); both pass
        /// LoadRptData, the loaded row count and -1.
        /// </summary>
        protected override void PrintView_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (IsAuthority(CurrentModuleId, ActionType.Print, true) == false)
            {
                return;
            }
            this.Print(CurrentModuleId, LoadRptData, true, this.dgv.RowCount,-1);
        }

        protected override void Print_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (IsAuthority(CurrentModuleId, ActionType.Print, true) == false)
            {
                return;
            }
            this.Print(CurrentModuleId, LoadRptData, false, this.dgv.RowCount,-1);
        }

        protected override void AddFee_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Opens the fee form for the focused grid row as a customer-side order.
            FormHelper.ShowOrderFeeForm(this, dgv, ObjectType.Customer);
        }

        protected override void AddLog_ItemClick(object sender, ItemClickEventArgs e)
        {
            FormHelper.ShowRepairLogForm(this, SerialNumber, RefreshData);
        }

        /// <summary>
        /// With no module id the product web site opens; otherwise one of two help addresses, each
        /// formatted with the site, is chosen by whether the state is Repairing, Repair_Success or
        /// Repair_Fail.
        /// </summary>
        protected override void Help_ItemClick(object sender, ItemClickEventArgs e)
        {
            string encode = string.Empty;
            if (!CurrentModuleId.HasValue())
            {
                Utils.OpenBrowser(ProductItem.WebSite);
                return;
            }
            if (repairState == RepairState.Repairing || repairState == RepairState.Repair_Success || repairState == RepairState.Repair_Fail)
            {
                encode = string.Format(Resources.EncodeWebSiteHelp_CustomerOrderQueryList_Repairing, ProductItem.WebSite);
            }
            else
            {
                encode = string.Format(Resources.EncodeWebSiteHelp_CustomerOrderQueryList_Repair_Fail, ProductItem.WebSite);
            }
            Utils.OpenBrowser(encode);
        }

        protected override void PrintProductGuid_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Label printing needs IsAuthorityAndList permission and uses the ProductGuid print
            // layout with its own report object, whose template LoadReportProductGuidData loads.
            if (IsAuthorityAndList(CurrentModuleId, ActionType.PrintProductGuid, true) == false)
            {
                return;
            }
            this.Print(ModuleID.ProductGuid, ReportProductGuid, LoadReportProductGuidData, true, dgv.RowCount, -1);
        }

        protected override void PrintAllProductGuid_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (IsAuthorityAndList(CurrentModuleId, ActionType.PrintAllProductGuid, true) == false)
            {
                return;
            }
            this.Print(ModuleID.ProductGuid, ReportAllProductGuid, LoadReportAllProductGuidData, true, dgv.RowCount, -1);
        }

        protected override void CustomerDetails_ItemClick(object sender, ItemClickEventArgs e)
        {
            VCustomerReturnOrderHeader orderHeader = null;
            // The customer is found through the focused order's code; a null header shows the
            // nothing-selected message.
            orderHeader = CustomerReturnOrderManager.GetOrderHeader(OrderCode);


            if (orderHeader != null)
            {
                new CustomerDetailsFrm(orderHeader.CustomerId).ShowDialog(this);
            }
            else
            {
                MsgBox(Resources.EditIsNothingThenCannotView);
            }

        }

        protected override void ProductDetails_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Only a null list blocks the dialog; an empty list still opens product details for
            // the serial number.
            var vCustomerReturnOrderHeaders = CustomerReturnOrderManager.GetList(SerialNumber);
            if (vCustomerReturnOrderHeaders != null)
            {
                new ProductDetailsFrm(SerialNumber, ObjectType.Customer).ShowDialog(this);
            }
            else
            {
                MsgBox(Resources.EditIsNothingThenCannotView);
            }
        }

        protected override void CopyCell_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Copies the focused cell to the clipboard; a null cell leaves the clipboard as it
            // was.
            object value = dgv.GetFocusedValue();
            if (value == null)
            {
                return;
            }
            Clipboard.SetDataObject(value);
        }
        #endregion

        protected override void RefreshGrid(DataEventArgs e)
        {
            // On a change the grid layout is rebuilt before reloading, so column setup and data
            // stay in step.
            if (e.Changed)
            {
                this.InitGridView(dgv, CurrentModuleId, true, true);
                LoadData();
            }
        }

        protected override void LoadDefaultData()
        {
            // Sets the row indicator width, picks the repair state, fills the state filter,
            // records the remind type and lays out the grid, then restores the saved date range
            // with a null callback so no query runs here.
            dgv.SetIndicatorWidth(50);
            //导航的“待取回”打开时为客户视图：列出等待客户取回的产品，新增为所选产品开客户取回单
            if ((Tag as string) == "ORD_XS_JSKDD")
            {
                // Must be set before the grid is built and data loaded, because GetDataList passes
                // repairState to the query.
                repairState = RepairState.SendCust;
            }
            LoadDataHelper.LoadComboBoxData(cboState, ModuleID.RepairState, true, true, "");
            // Remembered so DJS can notice a later change of remind type and reload.
            CurrentRemindType = ConfigManager.RemindType;
            this.InitGridView(dgv, CurrentModuleId, true, true);
            MyExtensions.LoadDefaultDataListShowDateMode(CurrentModuleId, txtStartDt, txtEndDt, null);
            IsLoadDefaultData = true;
        }

        private void LoadData(DataEventArgs e)
        {
            // Overload with the DataChanged signature; it reloads only when the event reports a
            // change.
            if (e.Changed)
            {
                LoadData();
            }
        }

        protected override void LoadData()
        {
            // The wait dialog closes in finally, so a failed query does not leave it open.
            WaitDialog dialog = new WaitDialog(Resources.InfoLoadingData, "");
            try
            {
                // A fresh load always starts at page one and replaces both the grid list and
                // DJSItems.
                PageIndex = 1;
                List<VFullOrderList> list = GetDataList();
                gcMain.DataSource = list;

                DJSItems = ToDJSItemFrom(list);

                // TotalCount was just set by GetDataList through its out parameter.
                this.SetCountInfo(lblTotalCount, this.TotalCount);
                txtSearch.Focus();
            }
            finally
            {
                dialog.Close();
            }
        }

        /// <summary>
        /// Returns one page of orders for the current filters; -1 means the form's PageSize. Every
        /// call also rewrites TotalCount, so prefetches and report fetches update it as well.
        /// </summary>
        private List<VFullOrderList> GetDataList(int pageSize = -1)
        {
            if (pageSize == -1)
            {
                pageSize = PageSize;
            }

            List<int> shopIds = cboShop.GetCheckedValueList(false);
            // Area ids are kept in the combo's Tag as a comma-separated value; {-1} is passed to
            // ConvertObjectToList as the fallback list.
            List<int> areaIds = Utils.ConvertObjectToList(cboCustomerArea.Tag, ",", new[] { -1 });
            int? state = this.cboState.GetValueToInt();
            string searchStr = txtSearch.Text.Trim();

            List<VFullOrderList> result = OrderHelperManager.GetFullOrderQueryList(repairState, shopIds, areaIds, state, txtStartDt.DateTime, txtEndDt.DateTime, searchStr,
                PageIndex, pageSize, out TotalCount);
            return result;
        }

        /// <summary>
        /// 报表取当前页数据源
        /// </summary>
        protected override void ReportFetchRecord()
        {
            // Fetches every matching row as one page by setting PageIndex to 1 and page size to
            // int.MaxValue, then restores PageIndex in finally. Example: a user who has scrolled
            // to page 3 prints, and afterwards scrolling continues from page 3 even if the query
            // threw.
            int pageIndex = PageIndex;
            PageIndex = 1;
            DataTable dt;
            try
            {
                dt = GetDataList(int.MaxValue).ToDataTable();
            }
            finally
            {
                PageIndex = pageIndex;
            }
            Utility.FillRecordToReport(Report, dt);
        }

        /// <summary>
        /// 报表取当前记录
        /// </summary>
        private void ReportFetchCurrentRecordGuid()
        {
            // Builds the label data from the grid's selected rows by SerialNumber; this and
            // ReportFetchAllRecordGuid differ only in the last flag, false here and true there.
            DataTable dt = dgv.GetDataTableSelectRowsList(nameof(VFullOrderList.SerialNumber), false);
            Utility.FillRecordToReport(ReportProductGuid, dt);
        }

        /// <summary>
        /// 填充产品标贴Guid
        /// </summary>
        private void LoadReportProductGuidData()
        {
         // Loads the ProductGuid report template into the label report; Print calls it before the
         // report fetches records.
         ReportHelper.LoadReportFile(ReportProductGuid, ModuleID.ProductGuid);
        }

        /// <summary>
        /// 报表取全部记录
        /// </summary>
        private void ReportFetchAllRecordGuid()
        {
            // Same as ReportFetchCurrentRecordGuid but with the flag set to true, for the
            // all-labels print.
            DataTable dt = dgv.GetDataTableSelectRowsList(nameof(VFullOrderList.SerialNumber),true);
            Utility.FillRecordToReport(ReportAllProductGuid, dt);
        }

        /// <summary>
        /// 填充产品标贴Guid
        /// </summary>
        private void LoadReportAllProductGuidData()
        {
            // Loads the same ProductGuid template into the all-labels report.
            ReportHelper.LoadReportFile(ReportAllProductGuid, ModuleID.ProductGuid);
        }

        #region 定时刷新页面
        /// <summary>
        /// 当前提醒方式
        /// </summary>
        private int CurrentRemindType = 0;
        /// <summary>
        /// 待定时做的事情
        /// </summary>
        List<DJSItem> DJSItems = new List<DJSItem>();

        /// <summary>
        /// 倒计时做的事情
        /// </summary>
        private void DJS()
        {
            // Runs on the worker thread started by LoadRemind, so the call is sent to the UI
            // thread before touching the grid.
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(DJS));
                return;
            }
            if (!dgv.Contains(nameof(VFullOrderList.CountDownTimes)))
            {
                return;
            }
            // With remind type Close or Default the countdown column is hidden and no countdown
            // text is written.
            if (ConfigManager.RemindType == RemindType.Close.GetValue()
                || ConfigManager.RemindType == RemindType.Default.GetValue())
            {
                dgv.Columns[nameof(VFullOrderList.CountDownTimes)].Visible = false;
                return;
            }
            //提醒方式发生切换时，重新加载数据
            if (CurrentRemindType != ConfigManager.RemindType)
            {
                CurrentRemindType = ConfigManager.RemindType;
                this.LoadData();
            }
            //循环设置当前行的
            try
            {
                // An exception here ends only this tick's pass over the rows; the next tick a
                // second later starts over.
                SetCountDownTime(nameof(VFullOrderList.CountDownTimes));
            }
            catch { }

        }

        /// <summary>
        /// 刷新提醒时间
        /// </summary>
        private void LoadRemind()
        {
            // Starts a background worker whose loop calls DJS, waits a second, and repeats.
            System.ComponentModel.BackgroundWorker bgWork = new System.ComponentModel.BackgroundWorker();
            bgWork.DoWork += new System.ComponentModel.DoWorkEventHandler(LoadRemind_DoWork);
            bgWork.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(LoadRemind_RunWorkerCompleted);
            bgWork.RunWorkerAsync(this);
        }

        /// <summary>
        /// 执行操作方法
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void LoadRemind_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            // Loops until something throws; the catch here ends the loop, so the worker finishes
            // with no error.
            try
            {
                while (true)
                {
                    DJS();
                    System.Threading.Thread.Sleep(1000);//后台线程停止1秒
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 操作完成方法
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void LoadRemind_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            // Sends a worker error on to the UI thread by rethrowing it.
            if (e.Error != null)
            {
                throw e.Error;
            }
        }



        /// <summary>
        /// 占用多少天后就提醒：客户维修订单查询
        /// </summary>
        private int SendGetRemind
        {
            get
            {
                // Sum of three cached day settings, each defaulting to 0. Example: 3 + 5 + 2 gives
                // 10 days, added to a row's receive date in SetCountDownTime.
                int orderDays = ConfigManager.GetIntValueFromCache(SettingName.GetRepairRemindDays, 0).Value;
                int repairDays = ConfigManager.GetIntValueFromCache(SettingName.CloseStateRemindDays, 0).Value;
                int sendDays = ConfigManager.GetIntValueFromCache(SettingName.PackageNumberRemindDays, 0).Value;
                return orderDays + repairDays + sendDays;
            }
        }
        /// <summary>
        /// 占用多少天后就提醒：客户维修订单查询2
        /// </summary>
        private int CustomerGetRemind
        {
            get
            {
                // Single cached day setting, defaulting to 0.
                return ConfigManager.GetIntValueFromCache(SettingName.CustomerGetRemindDays, 0).Value;
            }
        }

        /// <summary>
        /// 由VFullOrderList转换成DJSItem
        /// </summary>
        /// <param name="items">VFullOrderList集合</param>
        /// <returns>DJSItem集合</returns>
        private List<DJSItem> ToDJSItemFrom(List<VFullOrderList> items)
        {
            // Maps each loaded row to one countdown entry keyed by serial number; a null IsRemind
            // becomes false, and RepairState takes the row's NextStateId.
            List<DJSItem> djsItems = new List<DJSItem>();

            foreach (VFullOrderList item in items)
            {
                DJSItem djsItem = new DJSItem();
                djsItem.RepairState = item.NextStateId;
                djsItem.SerialNumber = item.SerialNumber;
                djsItem.IsRemind = item.IsRemind.HasValue ? item.IsRemind.Value : false;
                // The base date depends on remind type: Close clears it, Default uses ReceiveDt,
                // Custom uses PlanCompleteDt, and any other value leaves the new item's default.
                switch (ConfigManager.RemindType)
                {
                    case (int)RemindType.Close:
                        djsItem.PlanCompleteDt = null;
                        break;
                    case (int)RemindType.Default:
                        djsItem.PlanCompleteDt = item.ReceiveDt;
                        break;
                    case (int)RemindType.Custom:
                        djsItem.PlanCompleteDt = item.PlanCompleteDt;
                        break;
                    default:
                        break;
                }
                djsItems.Add(djsItem);
            }

            return djsItems;
        }

        /// <summary>
        /// 设置当前行的倒计时时间
        /// </summary>
        private void SetCountDownTime(string columnName)
        {
            // Writes countdown text into each grid row, matching the row to the first DJSItem with
            // the same serial number; rows with no match are skipped.
            for (int i = 0; i < dgv.RowCount; i++)
            {
                string serialNumber = dgv.GetStringValue(i, nameof(VFullOrderList.SerialNumber), "");
                DJSItem item = DJSItems.Where(e => e.SerialNumber == serialNumber).FirstOrDefault();
                if (item == null)
                {
                    continue;
                }

                string regex = string.Empty;
                Nullable<DateTime> curDt = item.PlanCompleteDt;
                bool isSelect = false;

                // Custom remind counts down to the planned date, and the given fallback text is
                // used when there is none.
                if (ConfigManager.RemindType == RemindType.Custom.GetValue())
                {
                    //是提醒
                    regex = DateTimeHelper.GetCountDownDateString(curDt, "未设置计划时间", out isSelect);
                    dgv.SetRowValue(i, columnName, regex);
                    continue;
                }
                // Remind types other than Custom and Default leave the row unchanged.
                if (ConfigManager.RemindType != RemindType.Default.GetValue())
                {
                    continue;
                }

                int? rState = item.RepairState;
                int stateValue = RepairState.SendCust.GetValue();

                // A null state fails this comparison and takes the countdown branch. States past
                // SendCust show "-"; otherwise the deadline is the receive date plus SendGetRemind
                // days, e.g. 10 days after receipt.
                if (rState > stateValue)
                {
                    regex = "-";
                }
                else
                {
                    //是客户
                    curDt = curDt.Value.AddDays(SendGetRemind);
                    regex = DateTimeHelper.GetCountDownDateString(curDt, "未设置计划时间", out isSelect);
                }
                dgv.SetRowValue(i, columnName, regex);
            }
        }
        #endregion

        protected override void SetColumnDataType()
        {
        }
    }
}
