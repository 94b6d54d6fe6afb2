/*
 * Shows repair orders waiting for customer quote confirmation in a paged grid, filtered by checked
 * shops, customer area, keyword and date range. LoadData resets to page one and replaces the grid
 * list, while dgv_TopRowChanged appends further pages as the user scrolls to the last row. Both
 * keep DJSItems in step, and a background loop reads it once a second to redraw countdowns on the
 * UI thread. Toolbar and popup actions work on the focused or selected rows and reload the list
 * when they report a change. Three report objects each fill their own data: the full filtered
 * list, the selected rows' ProductGuid values, or the same helper called with true.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Transactions;
using DevExpress.XtraEditors;
using ZalbeRio.BLL;
using ZalbeRio.Common;
using ZalbeRio.Config;
using ZalbeRio.DevControlEx;
using System.Reflection;
using DevExpress.XtraBars;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid;
using System.Threading;
using NPOI.HSSF.UserModel;
using NPOI.HSSF.Util;
using NPOI.SS.UserModel;
using NPOI.Util;
using Microsoft.Win32;
using RaldeRel;
using DevExpress.XtraGrid.Views.Base;

namespace RaldeRel
{
    /// <summary>
    /// PageIndex, PageSize, TotalCount, Report and IsLoadDefaultData are inherited, and paging,
    /// loading and printing all read and change them.
    /// </summary>
    public class NotRepairQuoteConfirmListFrm : BaseListFrm
    {
        /// <summary>
        /// Report filled by ReportFetchCurrentRecordGuid from the ProductGuid column of the grid's
        /// selected rows, using the ModuleID.ProductGuid template.
        /// </summary>
        protected grproLib.GridppReport ReportProductGuid;
        /// <summary>
        /// Same template and helper as ReportProductGuid, but its fetch handler passes true as the
        /// helper's last argument instead of false.
        /// </summary>
        protected grproLib.GridppReport ReportAllProductGuid;
        /// <summary>
        /// Countdown snapshot built from every loaded row, rebuilt on each load or appended page
        /// and read by DJS once per second.
        /// </summary>
        List<DJSItem> DJSItems;

        private System.ComponentModel.IContainer components;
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
        private DevExpress.XtraEditors.DateEdit txtEndDt;
        private DevExpress.XtraEditors.DateEdit txtStartDt;
        private DevExpress.XtraGrid.GridControl gcMain;
        private DevExpress.XtraGrid.Views.Grid.GridView dgv;
        private DevExpress.XtraBars.PopupMenu popQuickQuery;
        private DevExpress.XtraEditors.DropDownButton btnQuickQuery;
        private DevExpress.XtraEditors.LabelControl lblTotalCount;
        private DevExpress.XtraBars.PopupMenu popRight;
        private DevExpress.XtraEditors.ComboBoxEdit cboCustomerArea;
        private DevExpress.XtraEditors.CheckedComboBoxEdit cboShop;

        protected override string PrimaryKeyName { get { return "OrderId"; } }
        /// <summary>
        /// Reads OrderId from the focused row; Delete_ItemClick treats a value of zero or less as
        /// no usable row.
        /// </summary>
        protected override int PrimaryKeyValue { get { return GridViewHelper.GetIntValue(dgv, PrimaryKeyName); } }
        /// <summary>
        /// Focused row's order code, or an empty string when the cell gives nothing.
        /// </summary>
        private string OrderCode
        {
            get
            {
                return GridViewHelper.GetStringValue(dgv, "OrderCode", "");    
            }
        }
        protected override string CurrentModuleId
        {
            get
            {
                return ModuleID.NotRepairQuoteConfirmList;
            }
        }

        private string SerialNumber
        {
            get
            {
                return GridViewHelper.GetStringValue(dgv, "SerialNumber", "");
            }
        }

        /// <summary>
        /// Focused row's CheckState; it can be null, and it is passed to SetOrderListToolBarState
        /// after each load, delete or focus change.
        /// </summary>
        private bool? CurrentCheck
        {
            get
            {
                return GridViewHelper.GetBoolValue(dgv, "CheckState");
            }
        } 
        /// <summary>
        /// Loads the navigation, top bar and right-click menu items for this module before wiring
        /// grid events. Each report object gets its own FetchRecord handler, so printing one never
        /// fills another.
        /// </summary>
        public NotRepairQuoteConfirmListFrm()
        {
            InitializeComponent();
            BarHelper.LoadNavItems(bmMain, this, CurrentModuleId);
            BarHelper.LoadBarItem(barMain, bmMain, CurrentModuleId, BarType.Top);
            BarHelper.LoadBarItem(popRight, bmMain, CurrentModuleId, BarType.Right);
            btnQuery.Click += btnQuery_Click;
            gcMain.DoubleClick += gcMain_DoubleClick;
            dgv.MouseDown += dgv_MouseDown;
            dgv.TopRowChanged += dgv_TopRowChanged;
            dgv.ColumnWidthChanged += dgv_ColumnWidthChanged;
            dgv.CustomDrawRowIndicator += dgv_CustomDrawRowIndicator;
            Report = new grproLib.GridppReportClass();
            Report.FetchRecord += ReportFetchRecord;
            ReportProductGuid = new grproLib.GridppReportClass();
            ReportProductGuid.FetchRecord += ReportFetchCurrentRecordGuid;
            ReportAllProductGuid = new grproLib.GridppReportClass();
            ReportAllProductGuid.FetchRecord += ReportFetchAllRecordGuid;
        }

        #region 窗体事件
        private void NotRepairQuoteConfirmListFrm_Load(object sender, EventArgs e)
        {
            // Starts the countdown worker once the form loads; the worker loop runs only while the
            // window handle exists.
            this.SetFromInfo(this, "待报价确认维修", null);
            LoadRemind();
        }
        private void txtSearch_KeyDown(object sender, KeyEventArgs e)
        {
            // Pressing Return in the search box runs the same query as the Query button.
            ExecuteKeyDownEvent(btnQuery_Click, e, Keys.Return);
        }
        #region 快速查询
        /// <summary>
        /// Each quick-query handler sets both date editors to one period for this module and passes
        /// LoadData as the callback that reloads the list.
        /// </summary>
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

        /// <summary>
        /// Changing a filter re-queries at once through the Query button handler, which resets
        /// paging.
        /// </summary>
        private void cboShop_SelectedIndexChanged(object sender, EventArgs e)
        {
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


        #endregion
        #endregion

        #region 按钮事件
        #region 按钮事件

       

        protected override void ToNextStream_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Sends the grid's rows on from the QuoteConfirming state and reloads the list when
            // that form calls back.
            FormHelper.ShowToStreamForm(dgv, RepairState.QuoteConfirming, LoadData);
        }

        protected override void AddRepairItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            FormHelper.ShowProductProblem(this.SerialNumber, RepairState.CustomerReturn, LoadData);
        }

        protected override void Delete_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The order code is captured before deleting because LoadData moves focus to another
            // row. The log entry therefore still names the deleted order.
            if (!IsAuthority(this.CurrentModuleId, ActionType.Delete)) return;
            if (this.PrimaryKeyValue <= 0)
            {
                return;
            }
            if (BaseFrm.MsgBox(this.OrderCode, MsgType.AskDelete) == false)
            {
                return;
            }
            try
            {
                string orderCode = this.OrderCode;
                ReturnInfo result = CustomerReturnOrderManager.DeleteOrder(this.PrimaryKeyValue);
                // A positive result code means the delete succeeded; any other code shows the
                // manager's message and leaves the list as it is.
                if (result.Code > 0)
                {
                    BaseFrm.MsgBox("单号:" + this.OrderCode + "已经删除", MsgType.Msg);
                    this.LoadData();
                    this.LogWrite(this, MethodBase.GetCurrentMethod(), ActionType.Delete, "单号:" + orderCode);
                    // Toolbar buttons are reset after the reload so they match whichever row is
                    // focused now.
                    this.SetOrderListToolBarState(this.bmMain, EditStatus.View, this.CurrentCheck);
                }
                else
                {
                    BaseFrm.MsgBox(result.Message, MsgType.Msg);
                }
            }
            catch (Exception exp)
            {
                CommonHelper.ShowErrorMsg(exp.Message);
            }
        }

        protected override void ExportXls_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.ExportXls(this.dgv);
        }

        /// <summary>
        /// 导出Xlsx
        /// </summary>
        protected override void ExportXlsx_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.ExportXlsx(this.dgv);
        }



        protected override void ExportPDF_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.ExportPDF(this.dgv);
        }

        protected override void PrintView_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (!IsAuthority(this.CurrentModuleId, ActionType.Print)) return;
            // Passes the module's report, its template loader and the current row count; this call
            // passes true where Print_ItemClick passes false.
            this.Print(this.CurrentModuleId, this.Report, this.LoadRptData, true, this.dgv.RowCount);
        }

        protected override void Print_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (!IsAuthority(this.CurrentModuleId, ActionType.Print)) return;
            this.Print(this.CurrentModuleId, this.Report, this.LoadRptData, false, this.dgv.RowCount);   
        }
        protected override void AddFee_ItemClick(object sender, ItemClickEventArgs e)
        {
            FormHelper.ShowOrderFeeForm(this, dgv, ObjectType.Customer);
        }

        protected override void AddLog_ItemClick(object sender, ItemClickEventArgs e)
        {
            FormHelper.ShowRepairLogForm(this, this.SerialNumber, RefreshData);
        }

        protected override void UpdateColumnWidth_ItemClick(object sender, ItemClickEventArgs e)
        {
            GridViewHelper.UpdateColumnWidth(dgv, this.CurrentModuleId);
        }

        protected override void PrintProductGuid_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Product label printing needs both the list permission and the specific action, and
            // uses the ProductGuid module's template, not this list's.
            if (!IsAuthorityAndList(this.CurrentModuleId, ActionType.PrintProductGuid)) return;
            this.Print(ModuleID.ProductGuid, this.ReportProductGuid, this.LoadReportProductGuidData, true, this.dgv.RowCount);  
        }

        protected override void PrintAllProductGuid_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (!IsAuthorityAndList(this.CurrentModuleId, ActionType.PrintAllProductGuid)) return;
            this.Print(ModuleID.ProductGuid, this.ReportAllProductGuid, this.LoadReportAllProductGuidData, true, this.dgv.RowCount);  
        }
        protected override void CustomerDetails_ItemClick(object sender, ItemClickEventArgs e)
        {
            //客户
            VCustomerReturnOrderHeader header = CustomerReturnOrderManager.GetOrderHeader(OrderCode.ObjToString());
            // A null header means no order was found for the focused row's code, so the customer
            // form is not opened.
            if (header == null)
            {
                MsgBox("当前记录异常，无法查看产品详情");
                return;
            }
            new CustomerDetailsFrm(header.CustomerId).ShowDialog(this);
        }

        protected override void ProductDetails_ItemClick(object sender, ItemClickEventArgs e)
        {
            //判断一下当前记录是合格的产品序列号 
            if (CustomerReturnOrderManager.GetList(SerialNumber) == null)
            {
                // The serial number must resolve through CustomerReturnOrderManager.GetList before
                // the product details form is shown.
                MsgBox("当前记录异常，无法查看产品详情");
                return;
            }
            new ProductDetailsFrm(this.SerialNumber, ObjectType.Customer).ShowDialog(this);
        }


        protected override void CopyCell_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Copies only the focused cell's value, not the whole row.
            Clipboard.SetDataObject(dgv.GetFocusedValue());
        }
        #endregion

        #endregion

        #region GridView部分
        private void dgv_MouseWheel(object sender, MouseEventArgs e)
        {
        }

        /// <summary>
        /// Paging on scroll works like this. Once the last loaded row is visible and fewer rows are
        /// loaded than TotalCount, the next page is fetched and appended in place. Example:
        /// PageSize 50 and TotalCount 120 give 50 rows first, then pages 2 and 3 add 50 and 20. At
        /// 120 rows the check fails and fetching stops.
        /// </summary>
        private void dgv_TopRowChanged(object sender, EventArgs e)
        {
            if (this.dgv.IsRowVisible(this.dgv.RowCount - 1) == RowVisibleState.Visible)
            {
                if (this.dgv.RowCount < this.TotalCount)
                {
                    this.PageIndex++;
                    // Assumes DataSource is still the List set by LoadData, so AddRange extends
                    // the list the grid is bound to.
                    List<VFullOrderList> vs1 = this.gcMain.DataSource as List<VFullOrderList>;
                    List<VFullOrderList> vs2 = this.GetDataList(-1);
                    // An empty page steps PageIndex back, so the next scroll asks for the same
                    // page again instead of skipping one.
                    if (vs2.Count() <= 0) this.PageIndex--;
                    vs1.AddRange(vs2);
                    this.gcMain.RefreshDataSource();
                    // Rebuilt from the whole list, not only the new page, so countdowns cover
                    // every loaded row.
                    this.DJSItems = ToDJSItemFrom(vs1);
                }
            }
        }

        private void dgv_MouseDown(object sender, MouseEventArgs e)
        {
            this.ShowPopMenuList(e, this.bmMain, this.dgv, this.popRight);
        }

        private void dgv_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            // Toolbar state follows the focused row's CheckState each time focus moves.
            this.SetOrderListToolBarState(this.bmMain, EditStatus.View, this.CurrentCheck);
        }

        protected override void gcMain_DoubleClick(object sender, EventArgs e)
        {
            // A double click acts like the View Order command on the focused row.
            this.ViewOrder_ItemClick(null, null);
        }

        protected override void dgv_ColumnWidthChanged(object sender, ColumnEventArgs e)
        {
            // Hands the resized column to SetColumnWidth together with this module's id.
            this.SetColumnWidth(this.CurrentModuleId, e);
        }

        #endregion

        #region 刷新界面事件
        protected override void RefreshGrid(DataEventArgs e)
        {
            // Columns are rebuilt before reloading, and only when the event reports a change; an
            // unchanged event does nothing.
            if (e.Changed)
            {
                this.InitGridView(dgv, this.CurrentModuleId);
                this.LoadData();
            }
        }

        #endregion

        #region 调用Frm
        protected override void LoadDefaultData()
        {
            // Widens the row indicator to 50 so the indicator column has room for its drawing.
            GridViewHelper.SetIndicatorWidth(this.dgv, 50);
            this.InitGridView(dgv, this.CurrentModuleId);
            // Passes a null callback, so default dates are set here without loading any data.
            MyExtensions.LoadDefaultDataListShowDateMode(this.CurrentModuleId, this.txtStartDt, this.txtEndDt, null);
        }

        /// <summary>
        /// Callback form of LoadData for child forms; it skips the reload when nothing changed.
        /// </summary>
        private void LoadData(DataEventArgs e)
        {
            if (e.Changed)
            {
                this.LoadData();
            }
        }

        /// <summary>
        /// 根据条件获取数据
        /// </summary>
        protected override void LoadData()
        {
            // The wait dialog is closed and IsLoadDefaultData is set in finally, so both happen
            // even when the query throws.
            WaitDialog frm = new WaitDialog("", "");
            try
            {
                // A new query always starts at page one and binds a fresh list, so rows appended
                // by scrolling are dropped.
                this.PageIndex = 1;
                List<VFullOrderList> results = this.GetDataList(-1);
                this.gcMain.DataSource = results;
                this.DJSItems = ToDJSItemFrom(results);
                // TotalCount was just filled by GetDataList's out parameter, so the count label
                // shows all matches, not only the loaded rows.
                this.SetCountInfo(this.lblTotalCount, this.TotalCount);
                this.SetOrderListToolBarState(this.bmMain, EditStatus.View, this.CurrentCheck);
                this.txtSearch.Focus();
            }
            finally
            {
                frm.Close();
                this.IsLoadDefaultData = true;
            }
        }
        /// <summary>
        /// 新建或编辑
        /// </summary>
        /// <param name="orderId">0新增，否则编辑</param>
        protected override void Edit(int orderId = 0)
        {
            // orderId only picks New or View; it is not passed on. Each selected row with both a
            // serial number and a ProductGuid adds one entry. Example: rows (A,g1), (B,empty),
            // (C,g3) give {A:g1, C:g3}. Dictionary.Add throws if two selected rows share a serial
            // number.
            Dictionary<string, string> pParames = new Dictionary<string, string>();
            if (orderId == 0)
            {
                this.CurrentEditState = EditStatus.New;
            }
            else
            {
                this.CurrentEditState = EditStatus.View;
            }
            int[] selRows = this.dgv.GetSelectedRows();
            string serialNumber;
            string serialNumberGuid;
            for (int i = 0; i < selRows.Length; i++)
            {
                int rowHandle = selRows[i];
                serialNumber = this.dgv.GetRowCellValue(rowHandle, "SerialNumber").ObjToString();
                serialNumberGuid = this.dgv.GetRowCellValue(rowHandle, "ProductGuid").ObjToString();
                if (serialNumber.HasValue() == false) continue;
                if (serialNumberGuid.HasValue() == false) continue;
                pParames.Add(serialNumber, serialNumberGuid);
            }
            CustomerQuoteConfirmFrm frm = new CustomerQuoteConfirmFrm(pParames);
            // The dialog is modal; a DataChanged event from it triggers RefreshData on this list.
            frm.DataChanged += RefreshData;
            frm.ShowDialog();
        }
        /// <summary>
        /// 获取数据
        /// </summary>
        private List<VFullOrderList> GetDataList(int pageSize = -1)
        {
            // -1 means use the inherited PageSize; ReportFetchRecord passes int.MaxValue instead
            // to get every match on one page.
            if (pageSize == -1)
            {
                pageSize = this.PageSize;
            }
           
            List<int> shopIdList = cboShop.GetCheckedValueList();
            // Customer area ids come from the combo's Tag as a comma-separated value, with {-1}
            // passed as the fallback argument.
            List<int> areaIdList = Utils.ConvertObjectToList(this.cboCustomerArea.Tag, ",", new int[] { -1 });
            string keyword = txtSearch.Text.Trim();
            int warehouseid = UserManager.CurrentWarehouse.WarehouseId;
            // Overwrites TotalCount on every call through the out parameter, so both paging and
            // the count label depend on the latest query.
            return OrderHelperManager.GetCanQuoteConfirmedOrderList(shopIdList, areaIdList, keyword,
                txtStartDt.DateTime, txtEndDt.DateTime, this.PageIndex, pageSize, out TotalCount);
        }

        /// <summary>
        /// 报表数据准备
        /// </summary>
        protected override void ReportFetchRecord()
        {
            // PageIndex and TotalCount are saved, the query is run for page one with int.MaxValue
            // rows, and both values are then restored. Example: at page 3 of 120 rows, all 120 are
            // printed, and scrolling then continues from page 3.
            var pageIndex = this.PageIndex;
            var totalCount = this.TotalCount;
            this.PageIndex = 1;
            DataTable dt = this.GetDataList(int.MaxValue).ToDataTable();
            this.PageIndex = pageIndex;
            this.TotalCount = totalCount;
            Utility.FillRecordToReport(this.Report, dt);
        }

        /// <summary>
        /// 加载报表数据
        /// </summary>
        protected override void LoadRptData()
        {
            // Loads this module's template into Report before printing.
            ReportHelper.LoadReportFile(this.Report, this.CurrentModuleId);
        }


        private void ReportFetchCurrentRecordGuid()
        {
            // Only selected rows feed the ProductGuid label report, as set by the false argument.
            DataTable dt = GridViewHelper.GetDataTableSelectRowsList(this.dgv, "ProductGuid", false);
            Utility.FillRecordToReport(this.ReportProductGuid, dt);
        }

        private void LoadReportProductGuidData()
        {
            ReportHelper.LoadReportFile(this.ReportProductGuid, ModuleID.ProductGuid);
        }

        private void ReportFetchAllRecordGuid()
        {
            DataTable dt = GridViewHelper.GetDataTableSelectRowsList(dgv, "ProductGuid", true);
            Utility.FillRecordToReport(this.ReportAllProductGuid, dt);
        }

        private void LoadReportAllProductGuidData()
        {
            ReportHelper.LoadReportFile(this.ReportAllProductGuid, ModuleID.ProductGuid);
        }

        #endregion

        #region 产品序列号倒计时
        /// <summary>
        /// Runs the countdown loop on a BackgroundWorker so the once-a-second sleep never blocks
        /// the UI thread.
        /// </summary>
        private void LoadRemind()
        {
            BackgroundWorker bw = new BackgroundWorker();
            bw.DoWork += LoadRemind_DoWork;
            bw.RunWorkerCompleted += LoadRemind_RunWorkerCompleted;
            bw.RunWorkerAsync(this);
        }

        /// <summary>
        /// Calls from the worker are marshalled with Invoke, which waits, so each tick finishes
        /// before the next sleep starts. Without a PlanCompleteDt column there is nothing to count
        /// down, and errors from the update are swallowed.
        /// </summary>
        private void DJS()
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(DJS));
                return;
            }
            if (!this.dgv.Contains("PlanCompleteDt"))
            {
                return;
            }
            try
            {
                // Passes QuoteConfirming as the only state for the countdown helper, with the
                // current DJSItems snapshot.
                FormHelper.SetCountDownTime(this.dgv, this.DJSItems, new int[] { RepairState.QuoteConfirming.GetValue() });
            }
            catch { }

        }
        /// <summary>
        /// Ticks once per second while the form is neither disposed nor without a handle. Any
        /// exception, such as Invoke on a closing form, ends the loop silently.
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
            catch { }
        }
        private void LoadRemind_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Errors reported by the worker are rethrown when the worker completes.
            if (e.Error != null)
            {
                throw e.Error;
            }
        }



        /// <summary>
        /// Builds one DJSItem per row, in row order. A row with a StateId takes its NextStateId,
        /// and a row without one starts at RepairState.Init. A null IsRemind becomes false.
        /// RemindType 0 clears the date, 1 uses ReceiveDt and 2 uses PlanCompleteDt; any other
        /// value leaves DJSItem's default.
        /// </summary>
        private List<DJSItem> ToDJSItemFrom(List<VFullOrderList> items)
        {
            List<DJSItem> result = new List<DJSItem>();
            foreach (VFullOrderList item in items)
            {
                //判断产品当前的环节
                DJSItem djsItem = new DJSItem();
                if (item.StateId != null)
                {
                    djsItem.StateId = item.NextStateId.Value;
                }
                else
                {
                    djsItem.StateId = RepairState.Init.GetValue();
                }
                djsItem.SerialNumber = item.SerialNumber;
                djsItem.IsRemind = item.IsRemind == null ? false : item.IsRemind.Value;
                switch (ConfigManager.RemindType)
                {
                    case 0:
                        //节点时间
                        djsItem.PlanCompleteDt = null;
                        break;
                    case 1:
                        //收件时间
                        djsItem.PlanCompleteDt = item.ReceiveDt;
                        break;
                    case 2:
                        //计划时间
                        djsItem.PlanCompleteDt = item.PlanCompleteDt;
                        break;
                }
                result.Add(djsItem);
            }
            return result;
        }
        #endregion



        private void gcMain_MouseMove(object sender, MouseEventArgs e)
        {

        }
        #region 释放
        /// <summary>
        /// Releases the designer's component container, which holds the bar manager and popup
        /// menus, and then the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region 设计
        #region Windows Form Designer generated code

        /// <summary>
        /// Designer layout. It also wires cboCustomerArea.TextChanged, txtSearch.KeyDown,
        /// gcMain.MouseMove, dgv.FocusedRowChanged and Load, while the constructor wires the rest.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NotRepairQuoteConfirmListFrm));
            this.bmMain = new DevExpress.XtraBars.BarManager(this.components);
            this.barMain = new DevExpress.XtraBars.Bar();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.pnlQuery = new DevExpress.XtraEditors.PanelControl();
            this.cboShop = new DevExpress.XtraEditors.CheckedComboBoxEdit();
            this.cboCustomerArea = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblTotalCount = new DevExpress.XtraEditors.LabelControl();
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
            this.popRight = new DevExpress.XtraBars.PopupMenu(this.components);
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
            // barMain
            // 
            this.barMain.BarName = "barMain";
            this.barMain.DockCol = 0;
            this.barMain.DockRow = 0;
            this.barMain.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.barMain.FloatLocation = new System.Drawing.Point(88, 170);
            this.barMain.OptionsBar.MultiLine = true;
            this.barMain.OptionsBar.UseWholeRow = true;
            this.barMain.Text = "barMain";
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Size = new System.Drawing.Size(1264, 20);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 642);
            this.barDockControlBottom.Size = new System.Drawing.Size(1264, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 20);
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 622);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(1264, 20);
            this.barDockControlRight.Size = new System.Drawing.Size(0, 622);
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
            this.pnlQuery.Controls.Add(this.txtEndDt);
            this.pnlQuery.Controls.Add(this.txtStartDt);
            this.pnlQuery.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlQuery.Location = new System.Drawing.Point(0, 20);
            this.pnlQuery.Name = "pnlQuery";
            this.pnlQuery.Size = new System.Drawing.Size(1264, 36);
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
            // cboCustomerArea
            // 
            this.cboCustomerArea.Location = new System.Drawing.Point(389, 10);
            this.cboCustomerArea.Name = "cboCustomerArea";
            this.cboCustomerArea.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cboCustomerArea.Size = new System.Drawing.Size(138, 20);
            this.cboCustomerArea.TabIndex = 8;
            this.cboCustomerArea.TabStop = false;
            this.cboCustomerArea.TextChanged += new System.EventHandler(this.cboCustomerArea_TextChanged);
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
            this.lblTotalCount.Text = "lblTotalCount";
            // 
            // btnQuickQuery
            // 
            this.btnQuickQuery.DropDownArrowStyle = DevExpress.XtraEditors.DropDownArrowStyle.Hide;
            this.btnQuickQuery.DropDownControl = this.popQuickQuery;
            this.btnQuickQuery.Image = ResImage.Quick;
            this.btnQuickQuery.ImageIndex = 1;
            this.btnQuickQuery.Location = new System.Drawing.Point(760, 6);
            this.btnQuickQuery.MenuManager = this.bmMain;
            this.btnQuickQuery.Name = "btnQuickQuery";
            this.btnQuickQuery.Size = new System.Drawing.Size(100, 23);
            this.btnQuickQuery.TabIndex = 6;
            this.btnQuickQuery.TabStop = false;
            this.btnQuickQuery.Text = "快速查询";
            // 
            // popQuickQuery
            // 
            this.popQuickQuery.Manager = this.bmMain;
            this.popQuickQuery.MinWidth = 100;
            this.popQuickQuery.Name = "popQuickQuery";
            // 
            // txtSearch
            // 
            this.txtSearch.Location = new System.Drawing.Point(535, 8);
            this.txtSearch.Name = "txtSearch";
            this.txtSearch.Size = new System.Drawing.Size(135, 20);
            this.txtSearch.TabIndex = 0;
            this.txtSearch.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtSearch_KeyDown);
            // 
            // btnQuery
            // 
            this.btnQuery.Image = ResImage.search;
            this.btnQuery.Location = new System.Drawing.Point(675, 6);
            this.btnQuery.Name = "btnQuery";
            this.btnQuery.Size = new System.Drawing.Size(75, 23);
            this.btnQuery.TabIndex = 1;
            this.btnQuery.Text = "查询";
            // 
            // lblTo
            // 
            this.lblTo.Location = new System.Drawing.Point(174, 12);
            this.lblTo.Name = "lblTo";
            this.lblTo.Size = new System.Drawing.Size(8, 14);
            this.lblTo.TabIndex = 2;
            this.lblTo.Text = "到";
            // 
            // lblDt
            // 
            this.lblDt.Location = new System.Drawing.Point(15, 12);
            this.lblDt.Name = "lblDt";
            this.lblDt.Size = new System.Drawing.Size(48, 14);
            this.lblDt.TabIndex = 2;
            this.lblDt.Text = "退货日期";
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
            this.gcMain.Size = new System.Drawing.Size(1264, 586);
            this.gcMain.TabIndex = 9;
            this.gcMain.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.dgv});
            this.gcMain.MouseMove += new System.Windows.Forms.MouseEventHandler(this.gcMain_MouseMove);
            // 
            // dgv
            // 
            this.dgv.GridControl = this.gcMain;
            this.dgv.Name = "dgv";
            this.dgv.OptionsCustomization.AllowQuickHideColumns = false;
            this.dgv.OptionsCustomization.AllowSort = false;
            this.dgv.OptionsView.ShowGroupPanel = false;
            this.dgv.VertScrollVisibility = DevExpress.XtraGrid.Views.Base.ScrollVisibility.Always;
            this.dgv.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.dgv_FocusedRowChanged);
            // 
            // popRight
            // 
            this.popRight.Manager = this.bmMain;
            this.popRight.Name = "popRight";
            // 
            // NotRepairQuoteConfirmListFrm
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
            this.Name = "NotRepairQuoteConfirmListFrm";
            this.Text = "待报价确认维修";
            this.Load += new System.EventHandler(this.NotRepairQuoteConfirmListFrm_Load);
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
            ((System.ComponentModel.ISupportInitialize)(this.popRight)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        #endregion
    }
}
