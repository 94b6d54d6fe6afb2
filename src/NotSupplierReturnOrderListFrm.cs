/*
 * Shows orders waiting on a supplier return, loaded page by page from OrderHelperManager and
 * filtered by shop, customer area, date range and search text. LoadData resets to page 1 and
 * replaces the grid's list, and scrolling to the last row appends the next page to that same list.
 * After each load, DJSItems is rebuilt from the rows. A background worker then calls DJS every
 * second to push countdown values into the grid's "CountDown" column. Toolbar and popup handlers
 * act on the focused row's OrderId, OrderCode or SerialNumber, and three Grid++ reports print the
 * list or product labels.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using grproLib;
using ZalbeRio.BLL;
using ZalbeRio.Common;
using ZalbeRio.Config;
using ZalbeRio.DevControlEx;
using System.ComponentModel;
using System.Reflection;
using System.Threading;

namespace RaldeRel
{
    /// <summary>
    /// 厂商未返回订单列表
    /// </summary>
    public partial class NotSupplierReturnOrderListFrm : BaseListFrm
    {
        /// <summary>
        /// Label report filled from the grid's serial numbers through ReportFetchCurrentRecordGuid;
        /// kept apart from the base Report so the list report's layout is not replaced.
        /// </summary>
        protected GridppReport ReportProductGuid;
        /// <summary>
        /// Label report filled through ReportFetchAllRecordGuid; same layout module as
        /// ReportProductGuid but a different row selection.
        /// </summary>
        protected GridppReport ReportAllProductGuid;

        /// <summary>
        /// 当前提醒的类型(到维修日期、交付日期)
        /// </summary>
        private int CurrentRemindType;
        /// <summary>
        /// 倒数时间
        /// </summary>
        private List<DJSItem> DJSItems;

        /// <summary>
        /// 订单Code
        /// </summary>
        private string OrderCode
        {
            get
            {
                // Reads the OrderCode column of the focused row; used for the customer lookup and
                // the audit log text.
                return GridViewHelper.GetStringValue(this.dgv, "OrderCode");
            }
        }

        /// <summary>
        /// 当前处理的序列号
        /// </summary>
        private string SerialNumber
        {
            get
            {
                if (this.dgv.RowCount < 0)
                {
                    return string.Empty;
                }
                // Serial number of the focused row; the add, repair-item, log and product-detail
                // actions key on it.
                return GridViewHelper.GetStringValue(this.dgv, "SerialNumber");
            }
        }

        protected override string PrimaryKeyName//当前窗口主键
        {
            // Names the grid column that PrimaryKeyValue reads.
            get { return "OrderId"; }
        }
        protected override int PrimaryKeyValue//主键值
        {
            // Focused row's OrderId as an int; CheckYes_ItemClick treats a value of 0 or below as
            // no selection.
            get { return GridViewHelper.GetIntValue(this.dgv, this.PrimaryKeyName); }
        }

        protected override string CurrentModuleId
        {
            // This module id keys the bar layout, permission checks, saved column widths, saved
            // date mode and the print template.
            get { return ModuleID.NotSupplierReturnOrderList; }
        }

        /// <summary>
        /// 待厂商返回列表
        /// </summary>
        public NotSupplierReturnOrderListFrm()
        {
            InitializeComponent();
            // Marks this list as the supplier-return stage; ToNextStream_ItemClick and the
            // countdown filter in DJS both pass it on.
            this.repairState = RepairState.SupplierReturn;
            // Navigation items, the top toolbar and the right-click menu are all built from the
            // configuration stored for this module.
            BarHelper.LoadNavItems(bmMain, this, CurrentModuleId);
            BarHelper.LoadBarItem(barMain, bmMain, CurrentModuleId, BarType.Top);
            BarHelper.LoadBarItem(popRight, bmMain, CurrentModuleId, BarType.Right);
            // Each report gets its own FetchRecord handler, so rows are only pulled when printing
            // asks for them.
            this.Report = new GridppReportClass();
            this.Report.FetchRecord += ReportFetchRecord;
            this.ReportProductGuid = new GridppReportClass();
            this.ReportProductGuid.FetchRecord += ReportFetchCurrentRecordGuid;
            this.ReportAllProductGuid = new GridppReportClass();
            this.ReportAllProductGuid.FetchRecord += ReportFetchAllRecordGuid;
        }


        #region 初始化
        private void NotSupplierReturnOrderListFrm_Load(object sender, EventArgs e)
        {
            Control.CheckForIllegalCrossThreadCalls = false; //关闭跨线程调用检查

            // The countdown worker starts here, after the window handle exists, because its loop
            // stops as soon as IsHandleCreated is false.
            LoadRemind();
        }
        #endregion

        #region 界面事件
        private void tvwLeft_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            StrExt.ToInt(e.Node.Name);
            // Any node click reloads the list with the current filters.
            this.LoadData();
        }
        #endregion

        #region dgvWorkItem 事件
        private void dgv_TopRowChanged(object sender, EventArgs e)
        {
            // Infinite scroll: the next page is fetched only when the last loaded row is on
            // screen.
            if (this.dgv.IsRowVisible(this.dgv.RowCount - 1) != RowVisibleState.Visible)
            {
                return;
            }
            // TotalCount comes from the out parameter of the latest GetDataList call; once every
            // row is loaded, scrolling does nothing.
            if (this.dgv.RowCount >= this.TotalCount)
            {
                return;
            }
            // Fetches the next page at the default page size. If it comes back empty, PageIndex is
            // stepped back so a later scroll asks for the same page again.
            this.PageIndex++;

            // Appends to the List already bound as DataSource, then calls RefreshDataSource
            // because a List raises no change events. Example: PageSize 50 and TotalCount 120 give
            // 50 rows, then 100, then 120, after which the check above stops further fetches.
            var list = this.gcMain.DataSource as List<VFullOrderList>;
            var list1 = this.GetDataList();
            if (list1.Count() <= 0)
            {
                this.PageIndex--;
            }
            list.AddRange(list1);
            // Rebuilt over the whole list so the appended rows also get countdown entries.
            this.DJSItems = ToDJSItemFrom(list);
            this.gcMain.RefreshDataSource();
        }

        private void dgv_MouseDown(object sender, MouseEventArgs e)
        {
            // Shows the right-hand popup menu for a mouse press on the grid.
            this.ShowPopMenuList(e, this.bmMain, dgv, this.popRight);
        }
        #endregion

        #region 工具条事件

        /// <summary>
        /// 添加
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected override void Add_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Opens the supplier-return editor with id 0 and the focused serial number; its
            // DataChanged event refreshes this list.
            var frm = new SupplierReturnOrderFrm(0, this.SerialNumber);
            frm.DataChanged += new DataChangedEventHandler(RefreshData);
            frm.ShowDialog();
        }

        private void txtSearch_KeyDown(object sender, KeyEventArgs e)
        {
            // Pressing Enter in the search box runs the same query as the Query button.
            this.ExecuteKeyDownEvent(this.btnQuery_Click, e, Keys.Return);
        }
        protected override void ViewToday_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Sets the start and end date editors for the chosen period under this module's id,
            // then reloads through LoadData; the other View handlers differ only in the mode
            // passed.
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
        private void cboShop_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Changing a filter reruns the query at once.
            this.btnQuery_Click(null, null);
        }
        private void cboState_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.btnQuery_Click(null, null);
        }
        private void cboCustomerArea_TextChanged(object sender, EventArgs e)
        {
            this.btnQuery_Click(null, null);
        }


        /// <summary>
        /// 转换
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected override void Exchange_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Opens the exchange form for the focused row and reloads the list when it finishes.
            FormHelper.ShowSupplierReturnExchangeForm(this.dgv, this.LoadData);
        }

        /// <summary>
        /// 转入下一流程
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected override void ToNextStream_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Passes the current stage so the stream form moves the focused row on from
            // SupplierReturn, then reloads.
            FormHelper.ShowToStreamForm(this.dgv, this.repairState, this.LoadData);
        }

        /// <summary>
        /// 添加维修项目
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected override void AddRepairItem_ItemClick(object sender, ItemClickEventArgs e)
        {

            // Requires the CheckYes permission and a focused serial number. It then opens the
            // problem form with the Repairing state and reloads afterwards.
            if (!this.IsAuthority(this.CurrentModuleId, ActionType.CheckYes))
            {
                return;
            }
            if (!this.SerialNumber.HasValue())
            {
                MsgBox("请选择记录!");
                return;
            }
            FormHelper.ShowProductProblem(this.SerialNumber, RepairState.Repairing, LoadData);
        }

        /// <summary>
        /// 维修检查
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void RepairCheck_ItemClick(object sender, ItemClickEventArgs e)
        {

        }

        /// <summary>
        /// 判断审核
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected override void CheckYes_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Steps run in this order: permission, a focused row, user confirmation, then the
            // server call. An early return leaves the data untouched.
            if (!IsAuthority(CurrentModuleId, ActionType.CheckYes))
            {
                return;
            }
            if (this.PrimaryKeyValue <= 0)
            {
                return;
            }
            if (!MsgBox("确定要判断审核该记录?", MsgType.Ask))
            {
                return;
            }

            // A result Code of 1 means success. Any other code shows the server's message and
            // skips both the log entry and the reload.
            var flag = SuppReturnOrderManager.CheckYes(this.PrimaryKeyValue);
            if (flag.Code != 1)
            {
                MsgBox(flag.Message, MsgType.Msg);
                return;
            }
            // The log entry records the focused OrderCode.
            LogWrite(this, MethodBase.GetCurrentMethod(), ActionType.CheckYes, "选中的返修订单Code号:" + OrderCode);
            this.LoadData();
        }
        /// <summary>
        /// 更新列宽
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected override void UpdateColumnWidth_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Saves the grid's current column widths under this module's id.
            GridViewHelper.UpdateColumnWidth(dgv, this.CurrentModuleId);
        }

        /// <summary>
        /// 导出Excel
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected override void ExportXls_ItemClick(object sender, ItemClickEventArgs e)
        {
            ExportXls(this.dgv);
        }

        /// <summary>
        /// 导出Excel2007
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected override void ExportXlsx_ItemClick(object sender, ItemClickEventArgs e)
        {
            ExportXlsx(this.dgv);
        }

        /// <summary>
        /// 导出PDF
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected override void ExportPDF_ItemClick(object sender, ItemClickEventArgs e)
        {
            ExportPDF(this.dgv);
        }

        /// <summary>
        /// 打印预览
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected override void PrintView_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (!IsAuthority(CurrentModuleId, ActionType.Print))
            {
                return;
            }
            // Preview mode (true). The report's rows come from ReportFetchRecord when the report
            // asks for them.
            Print(this.CurrentModuleId, this.LoadRptData, true, dgv.RowCount);
        }

        /// <summary>
        /// 打印
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected override void Print_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (!IsAuthority(CurrentModuleId, ActionType.Print))
            {
                return;
            }
            // Same as the preview handler but prints directly (false).
            Print(this.CurrentModuleId, this.LoadRptData, false, dgv.RowCount);
        }

        /// <summary>
        /// 费用
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected override void AddFee_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Opens the fee form for the focused row as a customer-side fee.
            FormHelper.ShowOrderFeeForm(this, this.dgv, ObjectType.Customer);
        }

        /// <summary>
        /// 添加日志
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected override void AddLog_ItemClick(object sender, ItemClickEventArgs e)
        {
            // After a log entry is saved, the list refreshes through RefreshData.
            FormHelper.ShowRepairLogForm(this, this.SerialNumber, this.RefreshData);
        }

        /// <summary>
        /// 帮助
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected override void Help_ItemClick(object sender, ItemClickEventArgs e)
        {
            OpenOfficialWebSite(ProductItem.WebSite);
        }

        /// <summary>
        /// 打印商品贴
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected override void PrintProductGuid_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (!IsAuthorityAndList(this.CurrentModuleId, ActionType.PrintProductGuid))
            {
                return;
            }
            // Uses the ProductGuid module's template and the label report instead of this module's
            // list report.
            Print(ModuleID.ProductGuid, this.ReportProductGuid, this.LoadReportProductGuidData, true, dgv.RowCount);
        }
        /// <summary>
        /// 打印全部商品贴
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected override void PrintAllProductGuid_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (!IsAuthorityAndList(this.CurrentModuleId, ActionType.PrintAllProductGuid))
            {
                return;
            }
            Print(ModuleID.ProductGuid, this.ReportAllProductGuid, this.LoadReportAllProductGuidData, true, dgv.RowCount);
        }

        protected override void CustomerDetails_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Resolves the customer from the order header of the focused OrderCode; a missing
            // header shows a message instead of opening the dialog.
            var orderHeader = CustomerReturnOrderManager.GetOrderHeader(this.OrderCode);
            if (orderHeader == null)
            {
                MsgBox("没有找到相关记录!");
                return;
            }

            var frm = new CustomerDetailsFrm(orderHeader.CustomerId);
            frm.ShowDialog(this);
        }

        protected override void ProductDetails_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The details form opens only when a lookup by the focused serial number returns a
            // list.
            if (CustomerReturnOrderManager.GetList(this.SerialNumber) == null)
            {
                MsgBox("没有找到相关记录!");
                return;
            }
            var frm = new ProductDetailsFrm(this.SerialNumber, ObjectType.Customer);
            frm.ShowDialog(this);
        }
        protected override void CopyCell_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Copies the focused cell's value to the clipboard.
            Clipboard.SetDataObject(this.dgv.GetFocusedValue());
        }

        #endregion

        #region 数据加载

        protected override void RefreshGrid(DataEventArgs e)
        {
            // Rebuilds the grid layout and reloads only when the event reports a change.
            if (e.Changed)
            {
                this.InitGridView(this.dgv, this.CurrentModuleId, true, true);
                this.LoadData();
            }
        }
        protected override void LoadDefaultData()
        {
            // Widens the row indicator column to 50 pixels.
            this.dgv.SetIndicatorWidth(50);  //设置左侧宽度

            this.CurrentRemindType = ConfigManager.RemindType;

            this.InitGridView(this.dgv, this.CurrentModuleId, true, true);

            // Restores this module's saved date mode into the start and end date editors.
            MyExtensions.LoadDefaultDataListShowDateMode(this.CurrentModuleId, txtStartDt, txtEndDt);

            this.IsLoadDefaultData = true;
        }
        private void LoadData(DataEventArgs e)
        {
            // Adapter for data-changed callbacks; reloads only when a change is reported.
            if (e.Changed)
            {
                this.LoadData();
            }
        }
        protected override void LoadData()
        {
            // The wait dialog is closed in finally, so it also goes away when the query throws.
            WaitDialog dialog = new WaitDialog("", "");
            try
            {
                // Always restarts at page 1 and replaces the bound list; dgv_TopRowChanged appends
                // later pages to it.
                this.PageIndex = 1;
                List<VFullOrderList> list = GetDataList(-1);
                this.gcMain.DataSource = list;
                this.DJSItems = ToDJSItemFrom(list);
                // TotalCount shown here was set by the GetDataList call above.
                this.SetCountInfo(lblTotalCount, TotalCount);

                this.txtSearch.Focus();
            }
            finally
            {
                dialog.Close();
            }
        }
        List<VFullOrderList> GetDataList(int pageSize = -1)
        {
            // A value of -1 means the form's configured PageSize; printing passes int.MaxValue to
            // get every row in one page.
            if (pageSize == -1)
            {
                pageSize = this.PageSize;
            }
            var modelIdList = cboShop.GetCheckedValueList();
            // Area ids are split from the area editor's comma-separated Tag, with { -1 } given as
            // the default list.
            var areaIdList = Utils.ConvertObjectToList(((BaseEdit)this.cboCustomerArea).Tag, ",", new int[] { -1 });
            var searchValue = this.txtSearch.Text.Trim();
            // Reads PageIndex and overwrites TotalCount through the out parameter, which callers
            // that page or print rely on.
            return OrderHelperManager.GetCanSupplierRetunList(modelIdList, areaIdList, this.txtStartDt.DateTime, this.txtEndDt.DateTime, searchValue, PageIndex, pageSize, out TotalCount);
        }
        #endregion

        #region 打印
        protected override void ReportFetchRecord()
        {
            // Saves PageIndex and TotalCount because GetDataList reads the one and overwrites the
            // other. Example: scrolled to page 3 with TotalCount 120, printing fetches page 1 at
            // int.MaxValue size, then restores 3 and 120 so scrolling continues from where it was.
            var pageIndex = this.PageIndex;
            var totalCount = this.TotalCount;
            this.PageIndex = 1;
            System.Data.DataTable dt = GetDataList(int.MaxValue).ToDataTable();
            this.PageIndex = pageIndex;
            this.TotalCount = totalCount;
            this.Report.FillRecordToReport(dt);
        }

        /// <summary>
        /// 打印条码
        /// </summary>
        private void ReportFetchCurrentRecordGuid()
        {
            // Builds a table keyed on SerialNumber with false as the flag;
            // ReportFetchAllRecordGuid differs only in passing true.
            System.Data.DataTable dt = this.dgv.GetDataTableSelectRowsList("SerialNumber", false);
            this.ReportProductGuid.FillRecordToReport(dt);
        }

        /// <summary>
        /// 加载报表信息
        /// </summary>
        private void LoadReportProductGuidData()
        {
            // Loads the label layout from the ProductGuid module into the label report.
            ReportHelper.LoadReportFile(this.ReportProductGuid, ModuleID.ProductGuid);
        }

        /// <summary>
        /// 打印条码
        /// </summary>
        private void ReportFetchAllRecordGuid()
        {
            System.Data.DataTable dt = this.dgv.GetDataTableSelectRowsList("SerialNumber", true);
            this.ReportAllProductGuid.FillRecordToReport(dt);
        }

        /// <summary>
        /// 加载报表信息
        /// </summary>
        private void LoadReportAllProductGuidData()
        {
            ReportHelper.LoadReportFile(this.ReportAllProductGuid, ModuleID.ProductGuid);
        }
        #endregion

        #region 倒数时间

        private void DJS()
        {
            // Runs on the worker thread, so it re-enters itself on the UI thread through Invoke
            // before touching the grid.
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(delegate
                {
                    DJS();
                }));
                return;
            }

            // Grids whose layout has no CountDown column get no countdown updates.
            if (!this.dgv.Contains("CountDown"))
            {
                return;
            }

            try
            {
                // Passes only this stage's state value as the filter. Any exception in this tick
                // is ignored so the loop keeps going.
                FormHelper.SetCountDownTime(this.dgv, this.DJSItems, new int[] { this.repairState.GetValue() });
            }
            catch
            {
            }
        }

        #endregion

        #region 后台线程


        /// <summary>
        /// 显示剩余工作时间
        /// </summary>
        private void LoadRemind()
        {
            // A new worker is created on each call. The form is passed as the argument, but DoWork
            // uses this directly.
            BackgroundWorker workThread = new BackgroundWorker();
            workThread.DoWork += new DoWorkEventHandler(this.LoadRemind_DoWork);
            workThread.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.LoadRemind_RunWorkerCompleted);
            workThread.RunWorkerAsync(this);
        }

        /// <summary>
        /// DoWork
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void LoadRemind_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                // Ticks about once per second until the form is disposed or its handle is gone.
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
        /// Complete
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void LoadRemind_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                // Rethrows a worker error in the RunWorkerCompleted handler.
                throw e.Error;
            }
        }

        #endregion

        #region 处理

        private List<DJSItem> ToDJSItemFrom(List<VFullOrderList> items)
        {
            // Produces one DJSItem per row, in the same order as the grid's list.
            List<DJSItem> newItems = new List<DJSItem>();
            foreach (var item in items)
            {
                DJSItem newItem = new DJSItem();
                // A row with no next state counts as RepairState.Init.
                if (item.NextStateId.HasValue)
                {
                    newItem.StateId = item.NextStateId.Value;
                }
                else
                {
                    newItem.StateId = RepairState.Init.GetValue();
                }
                newItem.SerialNumber = item.SerialNumber;
                // A null IsRemind is treated as false.
                newItem.IsRemind = item.IsRemind.HasValue ? item.IsRemind.Value : false;
                // RemindType picks the date to count down to: 0 gives none, 1 gives ReceiveDt, 2
                // gives PlanCompleteDt. For example, a row with ReceiveDt set and a type of 1
                // counts toward ReceiveDt; any other type leaves PlanCompleteDt at its default.
                switch (ConfigManager.RemindType)
                {
                    case 0:  //不使用交付日期倒计时提醒
                        newItem.PlanCompleteDt = null;
                        break;
                    case 1:  //使用质保到期提醒
                        newItem.PlanCompleteDt = item.ReceiveDt;
                        break;
                    case 2:  //使用采购退回交付日期提醒
                        newItem.PlanCompleteDt = item.PlanCompleteDt;
                        break;
                }
                newItems.Add(newItem);
            }
            return newItems;
        }
        #endregion

        #region 基本后台逻辑
        /// <summary>
        /// 设置列的数据类型
        /// </summary>
        protected override void SetColumnDataType()
        {
        }
        #endregion

        #region Dispose
        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer's component container, which owns the bar managers and popup
            // menus, before the base cleanup.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NotSupplierReturnOrderListFrm));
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
            this.barMain.BarName = "Custom 4";
            this.barMain.DockCol = 0;
            this.barMain.DockRow = 0;
            this.barMain.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.barMain.FloatLocation = new System.Drawing.Point(88, 170);
            this.barMain.OptionsBar.MultiLine = true;
            this.barMain.OptionsBar.UseWholeRow = true;
            this.barMain.Text = "Custom 4";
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
            this.tsInfo.Caption = "   ";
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
            this.cboShop.TabIndex = 11;
            // 
            // lblTotalCount
            // 
            this.lblTotalCount.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblTotalCount.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblTotalCount.Dock = System.Windows.Forms.DockStyle.Right;
            this.lblTotalCount.Location = new System.Drawing.Point(1355, 0);
            this.lblTotalCount.Name = "lblTotalCount";
            this.lblTotalCount.Padding = new System.Windows.Forms.Padding(0, 0, 10, 0);
            this.lblTotalCount.Size = new System.Drawing.Size(132, 36);
            this.lblTotalCount.TabIndex = 8;
            this.lblTotalCount.Text = "  ";
            // 
            // cboCustomerArea
            // 
            this.cboCustomerArea.Location = new System.Drawing.Point(391, 9);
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
            this.btnQuickQuery.Location = new System.Drawing.Point(728, 8);
            this.btnQuickQuery.MenuManager = this.bmMain;
            this.btnQuickQuery.Name = "btnQuickQuery";
            this.btnQuickQuery.Size = new System.Drawing.Size(100, 23);
            this.btnQuickQuery.TabIndex = 5;
            this.btnQuickQuery.TabStop = false;
            this.btnQuickQuery.Text = "快速查询(&K)...";
            // 
            // popQuickQuery
            // 
            this.popQuickQuery.Manager = this.bmMain;
            this.popQuickQuery.MinWidth = 100;
            this.popQuickQuery.Name = "popQuickQuery";
            // 
            // txtSearch
            // 
            this.txtSearch.Location = new System.Drawing.Point(503, 9);
            this.txtSearch.Name = "txtSearch";
            this.txtSearch.Size = new System.Drawing.Size(135, 20);
            this.txtSearch.TabIndex = 0;
            this.txtSearch.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtSearch_KeyDown);
            // 
            // btnQuery
            // 
            this.btnQuery.Image = ResImage.search;
            this.btnQuery.Location = new System.Drawing.Point(641, 8);
            this.btnQuery.Name = "btnQuery";
            this.btnQuery.Size = new System.Drawing.Size(75, 23);
            this.btnQuery.TabIndex = 1;
            this.btnQuery.Text = "查询(&Q)";
            this.btnQuery.Click += new System.EventHandler(this.btnQuery_Click);
            // 
            // lblTo
            // 
            this.lblTo.Location = new System.Drawing.Point(174, 12);
            this.lblTo.Name = "lblTo";
            this.lblTo.Size = new System.Drawing.Size(8, 14);
            this.lblTo.TabIndex = 2;
            this.lblTo.Text = "--";
            // 
            // lblDt
            // 
            this.lblDt.Location = new System.Drawing.Point(15, 12);
            this.lblDt.Name = "lblDt";
            this.lblDt.Size = new System.Drawing.Size(48, 14);
            this.lblDt.TabIndex = 2;
            this.lblDt.Text = "接单日期:";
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
            this.gcMain.Location = new System.Drawing.Point(0, 56);
            this.gcMain.MainView = this.dgv;
            this.gcMain.MenuManager = this.bmMain;
            this.gcMain.Name = "gcMain";
            this.gcMain.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemRichTextEdit1});
            this.gcMain.Size = new System.Drawing.Size(1487, 565);
            this.gcMain.TabIndex = 9;
            this.gcMain.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.dgv});
            // 
            // dgv
            // 
            this.dgv.GridControl = this.gcMain;
            this.dgv.Name = "dgv";
            this.dgv.OptionsView.ShowGroupPanel = false;
            this.dgv.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dgv_MouseDown);
            this.dgv.TopRowChanged += new System.EventHandler(this.dgv_TopRowChanged);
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
            this.barPage.BarName = "Custom 5";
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
            this.barPage.Text = "Custom 5";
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
            // NotSupplierReturnOrderListFrm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1487, 642);
            this.Controls.Add(this.gcMain);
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
            this.Name = "NotSupplierReturnOrderListFrm";
            this.Text = "等待返回订单列表";
            this.Load += new System.EventHandler(this.NotSupplierReturnOrderListFrm_Load);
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
