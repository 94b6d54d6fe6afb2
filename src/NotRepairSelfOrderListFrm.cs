/*
 * Lists orders that are not yet repaired in-house, in a paged DevExpress grid with countdown
 * reminders, and offers menu actions on the focused row. LoadData resets to page one and fills the
 * grid from OrderHelperManager.GetCanRepairSelfList, using the shop, customer area, date range and
 * search text. Scrolling to the last row appends the next page. Each load or append also rebuilds
 * or extends the DJSItems list that drives the countdown column. On load, a BackgroundWorker loop
 * calls DJS once a second, and DJS marshals onto the UI thread to refresh that column.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.LookAndFeel;
using DevExpress.Utils.Menu;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using ZalbeRio.Common;
using ZalbeRio.DevControlEx;
using ZalbeRio.BLL;
using System.Data;
using System.ComponentModel;
using DevExpress.XtraBars;
using ZalbeRio.Config;
using System.Threading;
using System.Drawing;

namespace RaldeRel
{
    /// <summary>
    /// 未返厂自修管理
    /// </summary>
    public class NotRepairSelfOrderListFrm : BaseListFrm
    {
        #region 属性..
        /// <summary>
        /// Reads the focused grid row's OrderCode, or an empty string. CustomerDetails_ItemClick
        /// uses it to look up the order header.
        /// </summary>
        private string OrderCode
        {
            get { return this.dgv.GetStringValue("OrderCode", ""); }
        }

        private int OrderId
        {
            get { return this.dgv.GetIntValue("OrderId", 0); }
        }

        /// <summary>
        /// Serial number of the focused row, or an empty string. Edit, AddLog and ProductDetails
        /// all act on it.
        /// </summary>
        private string SerialNumber
        {
            get
            {
                if (this.dgv.RowCount < 0)
                    return string.Empty;

                return this.dgv.GetStringValue("SerialNumber", "");
            }
        }

        protected override string PrimaryKeyName
        {
            get { return "OrderId"; }
        }

        /// <summary>
        /// Base-class primary key: the focused row's OrderId, or 0 when it has none.
        /// </summary>
        protected override int PrimaryKeyValue
        {
            get { return this.dgv.GetIntValue(this.PrimaryKeyName, 0); }
        }

        protected override string CurrentModuleId
        {
            get { return ModuleID.NotRepairSelfOrderList; }
        }
        #endregion

        #region 事件
        /// <summary>
        /// Creates three separate report objects so each print path has its own FetchRecord
        /// handler. The list report fetches the filtered query; the two product-guid reports read
        /// rows from the grid.
        /// </summary>
        public NotRepairSelfOrderListFrm()
        {
            InitializeComponent();
            Report = new grproLib.GridppReportClass();
            Report.FetchRecord += ReportFetchRecord;
            ReportProductGuid = new grproLib.GridppReportClass();
            ReportProductGuid.FetchRecord += ReportFetchCurrentRecordGuid;
            ReportAllProductGuid = new grproLib.GridppReportClass();
            ReportAllProductGuid.FetchRecord += ReportFetchAllRecordGuid;
        }

        /// <summary>
        /// Loads the navigation items, the top toolbar and the right-click popup for this module.
        /// It then starts the once-a-second reminder loop, which runs until the form is disposed or
        /// loses its handle.
        /// </summary>
        private void NotRepairSelfOrderListFrm_Load(object sender, EventArgs e)
        {
            BarHelper.LoadNavItems(bmMain, this, CurrentModuleId);
            BarHelper.LoadBarItem(barMain, bmMain, CurrentModuleId, BarType.Top);
            BarHelper.LoadBarItem(popRight, bmMain, CurrentModuleId, BarType.Right);
            // Turns off WinForms cross-thread call checks for the whole process, not only for this
            // form.
            Control.CheckForIllegalCrossThreadCalls = false;
            LoadRemind();
        }

        protected grproLib.GridppReport ReportProductGuid;
        protected grproLib.GridppReport ReportAllProductGuid;

        /// <summary>
        /// Remind type seen at the last load. DJS compares it with the current setting and reloads
        /// the list when the setting changes.
        /// </summary>
        private int CurrentRemindType = 0;

        /// <summary>
        /// Countdown data, one entry per loaded order. LoadData rebuilds it and dgv_TopRowChanged
        /// appends to it. SetCountDownTime matches entries to grid rows by serial number.
        /// </summary>
        private List<DJSItem> DJSItems;

        /// <summary>
        /// Selects the clicked node so it stays highlighted, then reloads the list.
        /// </summary>
        private void tvwLeft_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            int type = e.Node.Name.ToInt(0);
            tvwLeft.SelectedNode = e.Node;
            this.LoadData();
        }
        #endregion

        #region 事件

        /// <summary>
        /// Infinite scroll. It does nothing once every row up to TotalCount is loaded or while the
        /// last row is not fully visible. Otherwise it fetches the next page and appends it to both
        /// the grid's list and DJSItems. Example: TotalCount 120, PageSize 50 and 50 rows shown
        /// gives PageIndex 2 and 100 rows.
        /// </summary>
        private void dgv_TopRowChanged(object sender, EventArgs e)
        {
            if (this.dgv.RowCount >= this.TotalCount)
                return;

            if (this.dgv.IsRowVisible(this.dgv.RowCount - 1) != RowVisibleState.Visible)
                return;

            this.PageIndex++;
            var dgvList = gcMain.DataSource as List<VFullOrderList>;
            var list = GetDataList();
            // An empty page puts PageIndex back, so the next scroll asks for the same page again.
            if (list.Count() <= 0)
                this.PageIndex--;
            dgvList.AddRange(list);
            this.DJSItems.AddRange(ToDJSItemFrom(list));
            this.gcMain.RefreshDataSource();
        }

        private void dgv_MouseDown(object sender, MouseEventArgs e)
        {
            ShowPopMenuList(e, this.bmMain, this.dgv, this.popRight);
        }

        protected override void ToNextStream_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Opens the state-transfer form for the selected rows, targeting Repairing, and
            // reloads the list when that form reports a change.
            FormHelper.ShowToStreamForm(dgv, RepairState.Repairing, LoadData);
        }

        #endregion

        #region 快速查找
        private void txtSearch_KeyDown(object sender, KeyEventArgs e)
        {
            ExecuteKeyDownEvent(this.btnQuery_Click, e, Keys.Return);
        }

        #region 快速查询条件
        protected override void ViewToday_ItemClick(object sender, ItemClickEventArgs e)
        {
            MyExtensions.SetDataListShowDateMode(DataListShowDateMode.Today, this.CurrentModuleId, this.txtStartDt, this.txtEndDt, this.LoadData);
        }

        protected override void ViewWeek_ItemClick(object sender, ItemClickEventArgs e)
        {
            MyExtensions.SetDataListShowDateMode(DataListShowDateMode.ThisWeek, this.CurrentModuleId, this.txtStartDt, this.txtEndDt, this.LoadData);
        }

        protected override void ViewMonth_ItemClick(object sender, ItemClickEventArgs e)
        {
            MyExtensions.SetDataListShowDateMode(DataListShowDateMode.ThisMonth, this.CurrentModuleId, this.txtStartDt, this.txtEndDt, this.LoadData);
        }

        protected override void ViewSeason_ItemClick(object sender, ItemClickEventArgs e)
        {
            MyExtensions.SetDataListShowDateMode(DataListShowDateMode.ThisSeason, this.CurrentModuleId, this.txtStartDt, this.txtEndDt, this.LoadData);
        }

        protected override void ViewYear_ItemClick(object sender, ItemClickEventArgs e)
        {
            MyExtensions.SetDataListShowDateMode(DataListShowDateMode.ThisYear, this.CurrentModuleId, this.txtStartDt, this.txtEndDt, this.LoadData);
        }
        protected override void ViewLastWeek_ItemClick(object sender, ItemClickEventArgs e)
        {
            MyExtensions.SetDataListShowDateMode(DataListShowDateMode.LastWeek, this.CurrentModuleId, this.txtStartDt, this.txtEndDt, this.LoadData);
        }

        protected override void ViewLastMonth_ItemClick(object sender, ItemClickEventArgs e)
        {
            MyExtensions.SetDataListShowDateMode(DataListShowDateMode.LastMonth, this.CurrentModuleId, this.txtStartDt, this.txtEndDt, this.LoadData);
        }

        #endregion

        #region 下拉框变化事件

        /// <summary>
        /// Every filter change reruns the query through btnQuery_Click, passing null sender and
        /// arguments.
        /// </summary>
        private void cboShop_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.btnQuery_Click(null, null);
        }

        private void cboState_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.btnQuery_Click(null, null);
        }

        /// <summary>
        /// The designer also wires cboCustomerArea's SelectedIndexChanged to
        /// cboShop_SelectedIndexChanged, so one change to the area box can start two queries.
        /// </summary>
        private void cboCustomerArea_TextChanged(object sender, EventArgs e)
        {
            this.btnQuery_Click(null, null);
        }

        #endregion
        #endregion

        #region 菜单项及功能栏按钮事件..
        protected void RepairCheck_ItemClick(object sender, ItemClickEventArgs e)
        {

        }

        protected override void CheckYes_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.IsAuthority(this.CurrentModuleId, ActionType.CheckYes, true);
        }

        protected override void UpdateColumnWidth_ItemClick(object sender, ItemClickEventArgs e)
        {
            GridViewHelper.UpdateColumnWidth(dgv, this.CurrentModuleId);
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
            if (!this.IsAuthority(this.CurrentModuleId, ActionType.Print, true))
                return;

            // Differs from Print_ItemClick only in passing true as the third argument. Both pass
            // the grid's row count and use LoadRptData to load the report.
            this.Print(this.CurrentModuleId, this.LoadRptData, true, this.dgv.RowCount);
        }

        protected override void Print_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (!this.IsAuthority(this.CurrentModuleId, ActionType.Print, true))
                return;

            this.Print(this.CurrentModuleId, this.LoadRptData, false, this.dgv.RowCount);
        }
        //添加费用
        protected override void AddFee_ItemClick(object sender, ItemClickEventArgs e)
        {
            FormHelper.ShowOrderFeeForm(this, dgv, ObjectType.Customer);
        }

        protected override void AddLog_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Opens the repair log for the focused serial number; RefreshData runs when the log
            // form reports changes.
            FormHelper.ShowRepairLogForm(this, this.SerialNumber, RefreshData);
        }

        protected override void Help_ItemClick(object sender, ItemClickEventArgs e)
        {
            base.Help_ItemClick(sender, e);
        }

        protected override void PrintProductGuid_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (!this.IsAuthorityAndList(this.CurrentModuleId, ActionType.PrintProductGuid, true))
                return;

            // Prints the product-guid report for the grid rows that ReportFetchCurrentRecordGuid
            // collects. This needs the PrintProductGuid permission from IsAuthorityAndList.
            this.Print(ModuleID.ProductGuid, ReportProductGuid, LoadReportProductGuidData, true, this.dgv.RowCount);
        }

        protected override void PrintAllProductGuid_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (!this.IsAuthorityAndList(this.CurrentModuleId, ActionType.PrintAllProductGuid, true))
                return;

            // Same as PrintProductGuid_ItemClick, but its fetch handler passes true to
            // GetDataTableSelectRowsList.
            this.Print(ModuleID.ProductGuid, ReportAllProductGuid, LoadReportAllProductGuidData, true, this.dgv.RowCount);
        }

        protected override void CustomerDetails_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Looks up the order header by the focused OrderCode. A missing header shows a message
            // instead of opening the customer form.
            var row = CustomerReturnOrderManager.GetOrderHeader(this.OrderCode);
            if (row == null)
            {
                BaseFrm.MsgBox("找不到客户信息！");
                return;
            }

            new CustomerDetailsFrm(row.CustomerId).ShowDialog(this);
        }

        protected override void ProductDetails_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Opens the product details form only when the lookup by serial number returns a
            // non-null list.
            var list = CustomerReturnOrderManager.GetList(this.SerialNumber);
            if (list != null)
            {
                new ProductDetailsFrm(this.SerialNumber, ObjectType.Customer).ShowDialog(this);
                return;
            }

            BaseFrm.MsgBox("找不到客户信息！");
        }

        protected override void CopyCell_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Copies the focused cell's value to the clipboard.
            Clipboard.SetDataObject(this.dgv.GetFocusedValue());
        }

        /// <summary>
        /// Rebuilds the grid layout and then reloads the data, but only when the callback reports a
        /// change.
        /// </summary>
        protected override void RefreshGrid(DataEventArgs e)
        {
            if (e.Changed)
            {
                InitGridView(dgv, this.CurrentModuleId, true, true);
                this.LoadData();
            }
        }
        #endregion

        #region 窗体绑定数据方法
        /// <summary>
        /// Sets the row indicator width to 50 and takes the first RemindType snapshot for DJS. It
        /// also initialises the grid layout and the default date range. It passes a null callback,
        /// so setting the dates does not trigger a load here.
        /// </summary>
        protected override void LoadDefaultData()
        {
            ZalbeRio.DevControlEx.GridViewHelper.SetIndicatorWidth(dgv, 50);
            this.CurrentRemindType = ConfigManager.RemindType;
            InitGridView(dgv, this.CurrentModuleId, true, true);
            MyExtensions.LoadDefaultDataListShowDateMode(this.CurrentModuleId, this.txtStartDt, this.txtEndDt, null);
            this.IsLoadDefaultData = true;
        }

        /// <summary>
        /// Callback form of LoadData for dialogs: it reloads only when the event reports a change.
        /// </summary>
        private void LoadData(DataEventArgs e)
        {
            if (!e.Changed)
                return;

            this.LoadData();
        }

        /// <summary>
        /// Always restarts at page one and replaces the grid's data source with a fresh list.
        /// DJSItems is rebuilt from the same list so countdown lookups match the rows. The count
        /// label uses TotalCount, which GetDataList sets through its out parameter. The wait dialog
        /// is closed in finally, even if the query throws.
        /// </summary>
        protected override void LoadData()
        {
            WaitDialog splash = new WaitDialog("", "");
            try
            {
                #region 获取数据
                this.PageIndex = 1;
                List<VFullOrderList> list = GetDataList(-1);
                gcMain.DataSource = list;
                this.DJSItems = ToDJSItemFrom(list);
                this.SetCountInfo(lblTotalCount, this.TotalCount);
                this.txtSearch.Focus();
                #endregion
            }
            finally
            {
                splash.Close();
            }
        }

        /// <summary>
        /// Builds the query from the form's filters. A pageSize of -1 means the form's PageSize;
        /// any other value is used as given. Every call overwrites TotalCount with the total the
        /// query reports.
        /// </summary>
        private List<VFullOrderList> GetDataList(int pageSize = -1)
        {
            if (pageSize == -1) pageSize = this.PageSize;
            List<int> shopIdList = cboShop.GetCheckedValueList(false);
            // The customer-area ids come from the combo box's Tag, split on commas, with { -1 }
            // passed as the default list.
            List<int> customerAreaIdList = Utils.ConvertObjectToList(cboCustomerArea.Tag, ",", new[] { -1 });
            string strSearch = txtSearch.Text.Trim();
            return OrderHelperManager.GetCanRepairSelfList(shopIdList, customerAreaIdList, this.txtStartDt.DateTime, this.txtEndDt.DateTime, strSearch, this.PageIndex, pageSize, out this.TotalCount);
        }

        #endregion
        #region 编辑数据
        /// <summary>
        /// Needs a focused serial number. The details form opens in Modify mode when the row
        /// already has an OrderId above 0, and in New mode otherwise. Its DataChanged event
        /// refreshes this list.
        /// </summary>
        protected override void Edit(int orderId = 0)
        {
            if (!this.SerialNumber.HasValue())
            {
                BaseFrm.MsgBox("请选择要自修的商品！");
                return;
            }

            EditStatus editStauts = EditStatus.New;
            if (this.OrderId > 0)
                editStauts = EditStatus.Modify;

            var form = new AddRepairSelfDetailsFrm(editStauts, this.SerialNumber, this.OrderId);
            form.DataChanged += RefreshData;
            form.ShowDialog();
        }
        #endregion
        #region 报表
        /// <summary>
        /// Feeds the list report every matching row, not just the loaded pages. It sets PageIndex
        /// to 1, asks for int.MaxValue rows, then restores PageIndex so later scrolling continues
        /// where it was. TotalCount is overwritten by this query.
        /// </summary>
        protected override void ReportFetchRecord()
        {
            int pageIndex = this.PageIndex;
            this.PageIndex = 1;
            DataTable dt = GetDataList(int.MaxValue).ToDataTable();
            this.PageIndex = pageIndex;
            Report.FillRecordToReport(dt);
        }

        private void ReportFetchCurrentRecordGuid()
        {
            // Takes the ProductGuid column of the grid rows as a DataTable, with false as the
            // second argument, and fills the product-guid report.
            var dt = this.dgv.GetDataTableSelectRowsList("ProductGuid", false) as DataTable;
            Utility.FillRecordToReport(ReportProductGuid, dt);
        }

        private void LoadReportProductGuidData()
        {
            ReportHelper.LoadReportFile(ReportProductGuid, ModuleID.ProductGuid);
        }

        private void ReportFetchAllRecordGuid()
        {
            // Same as ReportFetchCurrentRecordGuid, but passes true for the row selection and
            // fills the all-products report.
            var dt = this.dgv.GetDataTableSelectRowsList("ProductGuid", true) as DataTable;
            Utility.FillRecordToReport(ReportAllProductGuid, dt);
        }

        private void LoadReportAllProductGuidData()
        {
            ReportHelper.LoadReportFile(ReportAllProductGuid, ModuleID.ProductGuid);
        }
        #endregion
        #region 倒计时提醒相关

        /// <summary>
        /// Runs once a second from the worker loop. Off the UI thread, it calls itself back through
        /// Invoke via DealFormLoad and returns. With no CountDownTimes column it does nothing. The
        /// Close and Default remind types hide that column. A remind type that changed since the
        /// last load reloads the list before the column is filled. Exceptions from filling the
        /// column are swallowed, so one bad row does not stop later ticks.
        /// </summary>
        private void DJS()
        {
            if (this.InvokeRequired)
            {
                Invoke(new System.Windows.Forms.MethodInvoker(DealFormLoad));
                return;
            }

            string columnName = "CountDownTimes";
            if (!dgv.Contains(columnName))
                return;

            int remindType = ConfigManager.RemindType;
            if (remindType == RemindType.Close.GetValue() || remindType == RemindType.Default.GetValue())
            {
                dgv.Columns[columnName].Visible = false;
                return;
            }

            if (this.CurrentRemindType != remindType)
            {
                this.CurrentRemindType = ConfigManager.RemindType;
                this.LoadData();
            }

            try
            {
                SetCountDownTime(columnName);
            }
            catch
            {
            }
        }

        private void DealFormLoad()
        {
            DJS();
        }

        private void LoadRemind()
        {
            var bw = new BackgroundWorker();
            bw.DoWork += LoadRemind_DoWork;
            bw.RunWorkerCompleted += LoadRemind_RunWorkerCompleted;
            bw.RunWorkerAsync(this);
        }

        /// <summary>
        /// Polls every 1000 ms while the form exists and has a handle. Each DJS call blocks on
        /// Invoke until the UI thread has done its work. Any exception ends the loop without being
        /// reported.
        /// </summary>
        private void LoadRemind_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                while (!this.IsDisposed && this.IsHandleCreated)
                {
                    DJS();
                    Thread.Sleep(1000);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Rethrows any error the worker reports. RunWorkerCompleted normally runs on the thread
        /// that started the worker, here the UI thread.
        /// </summary>
        private void LoadRemind_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null)
                throw e.Error;
        }

        /// <summary>
        /// Total of three reminder day settings, read from the config cache on each access, each 0
        /// when unset. Example: 3 + 2 + 1 gives 6 days.
        /// </summary>
        private int SendGetRemind
        {
            get
            {
                int getRepairRemindDays = ConfigManager.GetIntValueFromCache(SettingName.GetRepairRemindDays, 0).Value;
                int closeStateRemindDays = ConfigManager.GetIntValueFromCache(SettingName.CloseStateRemindDays, 0).Value;
                int packageNumberRemindDays = ConfigManager.GetIntValueFromCache(SettingName.PackageNumberRemindDays, 0).Value;
                return getRepairRemindDays + closeStateRemindDays + packageNumberRemindDays;
            }
        }

        private int CustomerGetRemind
        {
            get
            {
                int customerGetRemindDays = ConfigManager.GetIntValueFromCache(SettingName.CustomerGetRemindDays, 0).Value;
                return customerGetRemindDays;
            }
        }

        /// <summary>
        /// Copies state, serial number and remind flag (null becomes false) from each order. The
        /// plan date depends on RemindType, read for every item: 0 gives null, 1 gives ReceiveDt, 2
        /// gives PlanCompleteDt. Any other value leaves the new item's default.
        /// </summary>
        private List<DJSItem> ToDJSItemFrom(List<VFullOrderList> items)
        {
            var djsItems = new List<DJSItem>();
            foreach (var item in items)
            {
                var djsItem = new DJSItem();
                djsItem.RepairState = item.NextStateId;
                djsItem.SerialNumber = item.SerialNumber;
                djsItem.IsRemind = item.IsRemind.HasValue ? item.IsRemind.Value : false;
                switch (ConfigManager.RemindType)
                {
                    case 0:
                        djsItem.PlanCompleteDt = null;
                        break;
                    case 1:
                        djsItem.PlanCompleteDt = item.ReceiveDt;
                        break;
                    case 2:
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
        /// Writes a countdown string into each grid row whose serial number has a DJSItem. The
        /// first DJSItem with that serial number is used, and rows without one are skipped. Custom
        /// mode formats the stored plan date. Other modes except Default write nothing.
        /// </summary>
        private void SetCountDownTime(string columnName)
        {
            for (int i = 0; i < dgv.RowCount; i++)
            {
                string serialNumber = dgv.GetStringValue(i, "SerialNumber", "");
                DJSItem item = DJSItems.Where(e => e.SerialNumber == serialNumber).FirstOrDefault();
                if (item == null)
                    continue;

                string str = string.Empty;
                DateTime? planDt = item.PlanCompleteDt;
                bool outTime = false;

                if (ConfigManager.RemindType == RemindType.Custom.GetValue())
                {
                    str = DateTimeHelper.GetCountDownDateString(planDt, "未设置计划时间", out outTime);
                    dgv.SetRowValue(i, columnName, str);
                    continue;
                }

                if (ConfigManager.RemindType != RemindType.Default.GetValue())
                    continue;

                // With a null repairState the > comparison is false, so such rows take the
                // countdown branch.
                int? repairState = item.RepairState;
                int cusPlanDt = RepairState.SendCust.GetValue();
                if (repairState > cusPlanDt)
                {
                    str = "已完成";
                }
                else
                {
                    // Adds the summed reminder days to the plan date. Example: a plan date of day
                    // 10 with SendGetRemind 6 counts down to day 16.
                    planDt = planDt.Value.AddDays(SendGetRemind);
                    outTime = false;
                    str = DateTimeHelper.GetCountDownDateString(planDt, "未设置计划时间", out outTime);
                }

                dgv.SetRowValue(i, columnName, str);
            }
        }

        #endregion

        #region 实体基本设置
        protected override void SetColumnDataType()
        {

        }

        #endregion
        #region 单据设置维护
        /// <summary>
        /// Disposes the designer's component container, which holds the bar managers and popup
        /// menus, then hands off to the base class.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Windows Form Designer generated code

        private System.ComponentModel.IContainer components;
        private DevExpress.XtraBars.BarManager bmMain;
        private DevExpress.XtraBars.Bar barMain;
        private DevExpress.XtraBars.BarLargeButtonItem tbtnFullWindow;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraEditors.PanelControl pnlQuery;
        private DevExpress.XtraEditors.TextEdit txtSearch;
        private DevExpress.XtraEditors.SimpleButton btnQuery;
        private DevExpress.XtraEditors.LabelControl lblTo;
        private DevExpress.XtraEditors.LabelControl lblDt;
        private DevExpress.XtraEditors.DateEdit txtEndDt;
        private DevExpress.XtraEditors.DateEdit txtStartDt;
        private DevExpress.XtraGrid.GridControl gcMain;
        /// <summary>
        /// Main grid view. Its MouseDown opens the right-click popup and its TopRowChanged drives
        /// page appending.
        /// </summary>
        private DevExpress.XtraGrid.Views.Grid.GridView dgv;
        private DevExpress.XtraEditors.DropDownButton btnQuickQuery;
        private DevExpress.XtraBars.PopupMenu popQuickQuery;
        private DevExpress.XtraBars.PopupMenu popRight;
        private DevExpress.XtraEditors.Repository.RepositoryItemRichTextEdit repositoryItemRichTextEdit1;
        private DevExpress.XtraBars.BarStaticItem tsInfo;
        /// <summary>
        /// The designer creates this tree with Visible set to false, though clicking a node still
        /// reloads the list.
        /// </summary>
        private System.Windows.Forms.TreeView tvwLeft;
        /// <summary>
        /// Second bar manager that holds the bottom paging bar: first, previous, next and last
        /// buttons, page info and page settings.
        /// </summary>
        private DevExpress.XtraBars.BarManager bmPage;
        private DevExpress.XtraBars.BarLargeButtonItem tbtnFirst;
        private DevExpress.XtraBars.BarLargeButtonItem tbtnPrev;
        private DevExpress.XtraBars.BarLargeButtonItem tbtnNext;
        private DevExpress.XtraBars.BarLargeButtonItem tbtnLast;
        private DevExpress.XtraBars.Bar barPage;
        private DevExpress.XtraBars.BarStaticItem lblPageInfo;
        private DevExpress.XtraBars.BarLargeButtonItem tbtnPageSet;
        /// <summary>
        /// The customer-area filter is read from this control's Tag, not its text, when the query
        /// is built.
        /// </summary>
        private DevExpress.XtraEditors.ComboBoxEdit cboCustomerArea;
        private DevExpress.XtraEditors.LabelControl lblTotalCount;
        private DevExpress.XtraBars.BarDockControl barDockControl3;
        private DevExpress.XtraBars.BarDockControl barDockControl4;
        private DevExpress.XtraBars.BarDockControl barDockControl2;
        private DevExpress.XtraBars.BarDockControl barDockControl1;
        private DevExpress.XtraEditors.CheckedComboBoxEdit cboShop;

        /// <summary>
        /// Required method for Designer support
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.TreeNode treeNode1 = new System.Windows.Forms.TreeNode("领用含镜头的良品（贵重）");
            System.Windows.Forms.TreeNode treeNode2 = new System.Windows.Forms.TreeNode("领用不含镜头的良品（贵重）");
            System.Windows.Forms.TreeNode treeNode3 = new System.Windows.Forms.TreeNode("领用含镜头的良品（非贵重）", new System.Windows.Forms.TreeNode[] {
            treeNode1,
            treeNode2});
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NotRepairSelfOrderListFrm));
            this.bmMain = new DevExpress.XtraBars.BarManager(this.components);
            this.barMain = new DevExpress.XtraBars.Bar();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.tsInfo = new DevExpress.XtraBars.BarStaticItem();
            this.tbtnFullWindow = new DevExpress.XtraBars.BarLargeButtonItem();
            this.pnlQuery = new DevExpress.XtraEditors.PanelControl();
            this.cboShop = new DevExpress.XtraEditors.CheckedComboBoxEdit();
            this.lblTotalCount = new DevExpress.XtraEditors.LabelControl();
            this.cboCustomerArea = new DevExpress.XtraEditors.ComboBoxEdit();
            this.btnQuickQuery = new DevExpress.XtraEditors.DropDownButton();
            this.popQuickQuery = new DevExpress.XtraBars.PopupMenu(this.components);
            this.txtSearch = new DevExpress.XtraEditors.TextEdit();
            this.btnQuery = new DevExpress.XtraEditors.SimpleButton();
            this.lblTo = new DevExpress.XtraEditors.LabelControl();
            this.lblDt = new DevExpress.XtraEditors.LabelControl();
            this.txtEndDt = new DevExpress.XtraEditors.DateEdit();
            this.txtStartDt = new DevExpress.XtraEditors.DateEdit();
            this.gcMain = new DevExpress.XtraGrid.GridControl();
            this.dgv = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.repositoryItemRichTextEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemRichTextEdit();
            this.popRight = new DevExpress.XtraBars.PopupMenu(this.components);
            this.tvwLeft = new System.Windows.Forms.TreeView();
            this.bmPage = new DevExpress.XtraBars.BarManager(this.components);
            this.barPage = new DevExpress.XtraBars.Bar();
            this.tbtnFirst = new DevExpress.XtraBars.BarLargeButtonItem();
            this.tbtnPrev = new DevExpress.XtraBars.BarLargeButtonItem();
            this.tbtnNext = new DevExpress.XtraBars.BarLargeButtonItem();
            this.tbtnLast = new DevExpress.XtraBars.BarLargeButtonItem();
            this.lblPageInfo = new DevExpress.XtraBars.BarStaticItem();
            this.tbtnPageSet = new DevExpress.XtraBars.BarLargeButtonItem();
            this.barDockControl1 = new DevExpress.XtraBars.BarDockControl();
            this.barDockControl2 = new DevExpress.XtraBars.BarDockControl();
            this.barDockControl3 = new DevExpress.XtraBars.BarDockControl();
            this.barDockControl4 = new DevExpress.XtraBars.BarDockControl();
            ((System.ComponentModel.ISupportInitialize)(this.bmMain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlQuery)).BeginInit();
            this.pnlQuery.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cboShop.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboCustomerArea.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popQuickQuery)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSearch.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEndDt.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEndDt.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStartDt.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStartDt.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcMain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgv)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemRichTextEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popRight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bmPage)).BeginInit();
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
            this.bmMain.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.tsInfo});
            this.bmMain.MainMenu = this.barMain;
            this.bmMain.MaxItemId = 29;
            // 
            // barMain
            // 
            this.barMain.BarName = "工具栏";
            this.barMain.DockCol = 0;
            this.barMain.DockRow = 0;
            this.barMain.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.barMain.FloatLocation = new System.Drawing.Point(88, 170);
            this.barMain.OptionsBar.MultiLine = true;
            this.barMain.OptionsBar.UseWholeRow = true;
            this.barMain.Text = "工具栏";
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Size = new System.Drawing.Size(1487, 20);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 621);
            this.barDockControlBottom.Size = new System.Drawing.Size(1487, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 20);
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 601);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(1487, 20);
            this.barDockControlRight.Size = new System.Drawing.Size(0, 601);
            // 
            // tsInfo
            // 
            this.tsInfo.Caption = "提示:双击菜单项进入可视化页面";
            this.tsInfo.Id = 28;
            this.tsInfo.Name = "tsInfo";
            this.tsInfo.TextAlignment = System.Drawing.StringAlignment.Near;
            this.tsInfo.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            // 
            // tbtnFullWindow
            // 
            this.tbtnFullWindow.Id = -1;
            this.tbtnFullWindow.Name = "tbtnFullWindow";
            // 
            // pnlQuery
            // 
            this.pnlQuery.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pnlQuery.Controls.Add(this.cboShop);
            this.pnlQuery.Controls.Add(this.lblTotalCount);
            this.pnlQuery.Controls.Add(this.cboCustomerArea);
            this.pnlQuery.Controls.Add(this.btnQuickQuery);
            this.pnlQuery.Controls.Add(this.txtSearch);
            this.pnlQuery.Controls.Add(this.btnQuery);
            this.pnlQuery.Controls.Add(this.lblTo);
            this.pnlQuery.Controls.Add(this.lblDt);
            this.pnlQuery.Controls.Add(this.txtEndDt);
            this.pnlQuery.Controls.Add(this.txtStartDt);
            this.pnlQuery.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlQuery.Location = new System.Drawing.Point(0, 20);
            this.pnlQuery.Name = "pnlQuery";
            this.pnlQuery.Size = new System.Drawing.Size(1487, 36);
            this.pnlQuery.TabIndex = 6;
            // 
            // cboShop
            // 
            this.cboShop.Location = new System.Drawing.Point(289, 9);
            this.cboShop.MenuManager = this.bmMain;
            this.cboShop.Name = "cboShop";
            this.cboShop.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cboShop.Size = new System.Drawing.Size(95, 20);
            this.cboShop.TabIndex = 16;
            // 
            // lblTotalCount
            // 
            this.lblTotalCount.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblTotalCount.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblTotalCount.Dock = System.Windows.Forms.DockStyle.Right;
            this.lblTotalCount.Location = new System.Drawing.Point(1355, 0);
            this.lblTotalCount.Name = "lblTotalCount";
            this.lblTotalCount.Size = new System.Drawing.Size(132, 36);
            this.lblTotalCount.TabIndex = 8;
            this.lblTotalCount.Text = "0";
            // 
            // cboCustomerArea
            // 
            this.cboCustomerArea.Location = new System.Drawing.Point(390, 9);
            this.cboCustomerArea.Name = "cboCustomerArea";
            this.cboCustomerArea.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cboCustomerArea.Size = new System.Drawing.Size(105, 20);
            this.cboCustomerArea.TabIndex = 7;
            this.cboCustomerArea.TabStop = false;
            this.cboCustomerArea.SelectedIndexChanged += new System.EventHandler(this.cboShop_SelectedIndexChanged);
            this.cboCustomerArea.TextChanged += new System.EventHandler(this.cboCustomerArea_TextChanged);
            // 
            // btnQuickQuery
            // 
            this.btnQuickQuery.DropDownArrowStyle = DevExpress.XtraEditors.DropDownArrowStyle.Hide;
            this.btnQuickQuery.DropDownControl = this.popQuickQuery;
            this.btnQuickQuery.Image = ResImage.Quick;
            this.btnQuickQuery.ImageIndex = 1;
            this.btnQuickQuery.Location = new System.Drawing.Point(726, 8);
            this.btnQuickQuery.MenuManager = this.bmMain;
            this.btnQuickQuery.Name = "btnQuickQuery";
            this.btnQuickQuery.Size = new System.Drawing.Size(100, 23);
            this.btnQuickQuery.TabIndex = 5;
            this.btnQuickQuery.TabStop = false;
            this.btnQuickQuery.Text = "快速查找";
            // 
            // popQuickQuery
            // 
            this.popQuickQuery.Manager = this.bmMain;
            this.popQuickQuery.MinWidth = 100;
            this.popQuickQuery.Name = "popQuickQuery";
            // 
            // txtSearch
            // 
            this.txtSearch.Location = new System.Drawing.Point(501, 9);
            this.txtSearch.Name = "txtSearch";
            this.txtSearch.Size = new System.Drawing.Size(135, 20);
            this.txtSearch.TabIndex = 0;
            this.txtSearch.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtSearch_KeyDown);
            // 
            // btnQuery
            // 
            this.btnQuery.Image = ResImage.search;
            this.btnQuery.Location = new System.Drawing.Point(639, 8);
            this.btnQuery.Name = "btnQuery";
            this.btnQuery.Size = new System.Drawing.Size(75, 23);
            this.btnQuery.TabIndex = 1;
            this.btnQuery.Text = "查询";
            this.btnQuery.Click += new System.EventHandler(this.btnQuery_Click);
            // 
            // lblTo
            // 
            this.lblTo.Location = new System.Drawing.Point(172, 12);
            this.lblTo.Name = "lblTo";
            this.lblTo.Size = new System.Drawing.Size(8, 14);
            this.lblTo.TabIndex = 2;
            this.lblTo.Text = "至";
            // 
            // lblDt
            // 
            this.lblDt.Location = new System.Drawing.Point(13, 12);
            this.lblDt.Name = "lblDt";
            this.lblDt.Size = new System.Drawing.Size(48, 14);
            this.lblDt.TabIndex = 2;
            this.lblDt.Text = "查询日期";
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
            // gcMain
            // 
            this.gcMain.Cursor = System.Windows.Forms.Cursors.Default;
            this.gcMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcMain.Location = new System.Drawing.Point(160, 56);
            this.gcMain.MainView = this.dgv;
            this.gcMain.MenuManager = this.bmMain;
            this.gcMain.Name = "gcMain";
            this.gcMain.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemRichTextEdit1});
            this.gcMain.Size = new System.Drawing.Size(1327, 565);
            this.gcMain.TabIndex = 9;
            this.gcMain.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.dgv});
            // 
            // dgv
            // 
            this.dgv.GridControl = this.gcMain;
            this.dgv.Name = "dgv";
            this.dgv.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dgv_MouseDown);
            this.dgv.TopRowChanged += new System.EventHandler(this.dgv_TopRowChanged);
            this.dgv.OptionsView.ShowGroupPanel = false;
            // 
            // repositoryItemRichTextEdit1
            // 
            this.repositoryItemRichTextEdit1.DocumentFormat = DevExpress.XtraRichEdit.DocumentFormat.Html;
            this.repositoryItemRichTextEdit1.Name = "repositoryItemRichTextEdit1";
            this.repositoryItemRichTextEdit1.OptionsExport.PlainText.ExportFinalParagraphMark = DevExpress.XtraRichEdit.Export.PlainText.ExportFinalParagraphMark.Never;
            this.repositoryItemRichTextEdit1.ShowCaretInReadOnly = false;
            // 
            // popRight
            // 
            this.popRight.Manager = this.bmMain;
            this.popRight.Name = "popRight";
            // 
            // tvwLeft
            // 
            this.tvwLeft.Cursor = System.Windows.Forms.Cursors.Hand;
            this.tvwLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.tvwLeft.FullRowSelect = true;
            this.tvwLeft.HideSelection = false;
            this.tvwLeft.Location = new System.Drawing.Point(0, 56);
            this.tvwLeft.Name = "tvwLeft";
            treeNode1.Name = "Node1";
            treeNode1.Text = "领用含镜头的良品（贵重）";
            treeNode2.Name = "Node2";
            treeNode2.Text = "领用不含镜头的良品（贵重）";
            treeNode3.Name = "Node0";
            treeNode3.Text = "领用含镜头的良品（非贵重）";
            this.tvwLeft.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
            treeNode3});
            this.tvwLeft.Size = new System.Drawing.Size(160, 565);
            this.tvwLeft.TabIndex = 14;
            this.tvwLeft.Visible = false;
            this.tvwLeft.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.tvwLeft_NodeMouseClick);
            // 
            // bmPage
            // 
            this.bmPage.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.barPage});
            this.bmPage.DockControls.Add(this.barDockControl1);
            this.bmPage.DockControls.Add(this.barDockControl2);
            this.bmPage.DockControls.Add(this.barDockControl3);
            this.bmPage.DockControls.Add(this.barDockControl4);
            this.bmPage.Form = this;
            this.bmPage.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.tbtnFirst,
            this.tbtnPrev,
            this.tbtnNext,
            this.tbtnLast,
            this.lblPageInfo,
            this.tbtnPageSet});
            this.bmPage.MainMenu = this.barPage;
            this.bmPage.MaxItemId = 13;
            // 
            // barPage
            // 
            this.barPage.BarName = "工具栏";
            this.barPage.DockCol = 0;
            this.barPage.DockRow = 0;
            this.barPage.DockStyle = DevExpress.XtraBars.BarDockStyle.Bottom;
            this.barPage.FloatLocation = new System.Drawing.Point(1089, 188);
            this.barPage.FloatSize = new System.Drawing.Size(85, 33);
            this.barPage.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.tbtnFirst),
            new DevExpress.XtraBars.LinkPersistInfo(this.tbtnPrev),
            new DevExpress.XtraBars.LinkPersistInfo(this.tbtnNext, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.tbtnLast),
            new DevExpress.XtraBars.LinkPersistInfo(this.lblPageInfo),
            new DevExpress.XtraBars.LinkPersistInfo(this.tbtnPageSet)});
            this.barPage.OptionsBar.AllowQuickCustomization = false;
            this.barPage.OptionsBar.DrawBorder = false;
            this.barPage.OptionsBar.MultiLine = true;
            this.barPage.OptionsBar.UseWholeRow = true;
            this.barPage.Text = "工具栏";
            // 
            // tbtnFirst
            // 
            this.tbtnFirst.Id = 7;
            this.tbtnFirst.Name = "tbtnFirst";
            // 
            // tbtnPrev
            // 
            this.tbtnPrev.Id = 8;
            this.tbtnPrev.Name = "tbtnPrev";
            // 
            // tbtnNext
            // 
            this.tbtnNext.Id = 9;
            this.tbtnNext.Name = "tbtnNext";
            // 
            // tbtnLast
            // 
            this.tbtnLast.Id = 10;
            this.tbtnLast.Name = "tbtnLast";
            // 
            // lblPageInfo
            // 
            this.lblPageInfo.Id = 11;
            this.lblPageInfo.Name = "lblPageInfo";
            this.lblPageInfo.TextAlignment = System.Drawing.StringAlignment.Near;
            // 
            // tbtnPageSet
            // 
            this.tbtnPageSet.Id = 12;
            this.tbtnPageSet.Name = "tbtnPageSet";
            // 
            // barDockControl1
            // 
            this.barDockControl1.CausesValidation = false;
            this.barDockControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControl1.Location = new System.Drawing.Point(0, 0);
            this.barDockControl1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.barDockControl1.Size = new System.Drawing.Size(1487, 0);
            // 
            // barDockControl2
            // 
            this.barDockControl2.CausesValidation = false;
            this.barDockControl2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControl2.Location = new System.Drawing.Point(0, 621);
            this.barDockControl2.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.barDockControl2.Size = new System.Drawing.Size(1487, 21);
            // 
            // barDockControl3
            // 
            this.barDockControl3.CausesValidation = false;
            this.barDockControl3.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControl3.Location = new System.Drawing.Point(0, 0);
            this.barDockControl3.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.barDockControl3.Size = new System.Drawing.Size(0, 621);
            // 
            // barDockControl4
            // 
            this.barDockControl4.CausesValidation = false;
            this.barDockControl4.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControl4.Location = new System.Drawing.Point(1487, 0);
            this.barDockControl4.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.barDockControl4.Size = new System.Drawing.Size(0, 621);
            // 
            // NotRepairSelfOrderListFrm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1487, 642);
            this.Controls.Add(this.gcMain);
            this.Controls.Add(this.tvwLeft);
            this.Controls.Add(this.pnlQuery);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Controls.Add(this.barDockControl3);
            this.Controls.Add(this.barDockControl4);
            this.Controls.Add(this.barDockControl2);
            this.Controls.Add(this.barDockControl1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.Name = "NotRepairSelfOrderListFrm";
            this.Text = "标题";
            this.Load += new System.EventHandler(this.NotRepairSelfOrderListFrm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.bmMain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlQuery)).EndInit();
            this.pnlQuery.ResumeLayout(false);
            this.pnlQuery.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cboShop.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboCustomerArea.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popQuickQuery)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSearch.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEndDt.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEndDt.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStartDt.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStartDt.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcMain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgv)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemRichTextEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popRight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bmPage)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
