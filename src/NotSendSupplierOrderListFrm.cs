/*
 * Shows a paged grid of orders that can be sent to a supplier, fetched through
 * OrderHelperManager.GetCanSendSupplierList using the query panel's commodity type, shop, customer
 * area, date range and keyword filters. LoadData resets to page one and rebinds the grid.
 * dgv_TopRowChanged appends the next page to the same bound list when the last loaded row scrolls
 * into view. Every time the row list changes, ToDJSItemFrom rebuilds DJSItems, and a background
 * worker started on Load reads that list through DJS about once a second to refresh countdowns in
 * the grid. Menu handlers act on the focused row through OrderCode, SerialNumber and
 * PrimaryKeyValue, and three GridppReport instances serve the full-list print and the two
 * ProductGuid prints.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Reflection;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraRichEdit;
using DevExpress.XtraTreeList.Nodes;
using grproLib;
using ZalbeRio.Common;
using ZalbeRio.BLL;
using ZalbeRio.Config;
using ZalbeRio.DevControlEx;


namespace RaldeRel
{
    /// <summary>
    /// <para>功能说明：发往供应商列表</para>
    /// </summary>
    public class NotSendSupplierOrderListFrm : BaseListFrm
    {
        #region Protected Members

        /// <summary>
        /// Filled from the grid's ProductGuid column by ReportFetchCurrentRecordGuid and laid out
        /// by LoadReportProductGuidData. It is created in the Load handler, so it is null until
        /// Load has run.
        /// </summary>
        protected GridppReport ReportProductGuid;
        /// <summary>
        /// Same as ReportProductGuid, but filled by ReportFetchAllRecordGuid, which passes true
        /// instead of false when reading the ProductGuid rows.
        /// </summary>
        protected GridppReport ReportAllProductGuid;

        #endregion

        #region Private Members

        /// <summary>
        /// Countdown entries, one per loaded grid row and in the same order. The whole list is
        /// replaced by LoadData and by each appended page, and DJS reads it on the UI thread.
        /// </summary>
        private List<DJSItem> DJSItems;    //倒计时
        #endregion

        #region 构建与销毁

        /// <summary>
        /// 构造方法
        /// </summary>
        public NotSendSupplierOrderListFrm()
        {
            // InitializeComponent must run first, because the handlers below attach to controls
            // that it creates.
            InitializeComponent();
            btnQuery.Click += new EventHandler(btnQuery_Click);
            dgv.MouseDown += new MouseEventHandler(dgv_MouseDown);
            dgv.TopRowChanged += new EventHandler(dgv_TopRowChanged);
            dgv.ColumnWidthChanged += new ColumnEventHandler(dgv_ColumnWidthChanged);
        }
        #endregion

        #region 属性

        /// <summary>
        /// 选中的订单号
        /// </summary>
        private string OrderCode
        {
            // Reads the OrderCode cell of the focused row, with an empty string as the fallback.
            // CheckYes_ItemClick and CustomerDetails_ItemClick use it.
            get { return ZalbeRio.DevControlEx.GridViewHelper.GetStringValue(dgv, "OrderCode", ""); }
        }

        /// <summary>
        /// 当前行的产品序列号
        /// </summary>
        private string SerialNumber
        {
            get 
            {
                if (dgv.RowCount < 0)
                {
                    return string.Empty;
                }
                // Serial number of the focused row, with an empty string as the fallback. Add,
                // add-repair-item, add-log and product-details actions all pass it on.
                return ZalbeRio.DevControlEx.GridViewHelper.GetStringValue(dgv, "SerialNumber", "");
            }
        }

        /// <summary>
        /// 当前行的主健列名
        /// </summary>
        protected override string PrimaryKeyName
        {
            get { return "ProductGuid"; }
        }

        /// <summary>
        /// 当前行的主健值
        /// </summary>
        protected override int PrimaryKeyValue
        {
            // ProductGuid of the focused row read as an integer, falling back to 0.
            // CheckYes_ItemClick treats any value of 0 or below as "no row selected".
            get { return ZalbeRio.DevControlEx.GridViewHelper.GetIntValue(dgv, PrimaryKeyName, 0); }
        }
        /// <summary>
        /// 当前模块
        /// </summary>
        protected override string CurrentModuleId
        {
            // This id keys the menus, permission checks, column width storage, date-range mode and
            // print layout for this list.
            get { return ModuleID.NotSendSupplierOrderList; }
        }

        #endregion

        #region 控件事件

        private void NotSendSupplierOrderListFrm_Load(object sender, EventArgs e)
        {
            // Turns off the WinForms check that throws when a control is touched from a non-UI
            // thread. DJS still marshals its own work to the UI thread through Invoke.
            CheckForIllegalCrossThreadCalls = false;
            BarHelper.LoadNavItems(bmMain, this, CurrentModuleId);
            BarHelper.LoadBarItem(barMain, bmMain, CurrentModuleId, BarType.Top);
            BarHelper.LoadBarItem(popRight, bmMain, CurrentModuleId, BarType.Right);
            // The FetchRecord subscriptions tie each report to the method that fills it, so any
            // print started before Load finishes would find these reports unset.
            Report = new GridppReport();
            Report.FetchRecord += ReportFetchRecord;
            ReportProductGuid = new GridppReport();
            ReportProductGuid.FetchRecord += ReportFetchCurrentRecordGuid;
            ReportAllProductGuid = new GridppReport();
            ReportAllProductGuid.FetchRecord += ReportFetchAllRecordGuid;
            // Starts the countdown worker here because its loop only runs while the window handle
            // exists, and the handle is already created when Load fires.
            LoadRemind();   //启动倒计时
        }

        private void tvwLeft_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            StrExt.ToInt(e.Node.Name, 0);
            LoadData();
        }

        private void dgv_TopRowChanged(object sender, EventArgs e)
        {
            // Paging happens only while fewer rows are loaded than the server-reported TotalCount.
            // For example, with a PageSize of 50 and TotalCount of 120, the grid grows 50, 100,
            // 120 and then stops.
            if(dgv.RowCount < TotalCount)
            {
                // Fetches the next page only once the last loaded row is actually on screen.
                if (dgv.IsRowVisible(dgv.RowCount - 1) == RowVisibleState.Visible)
                {
                    PageIndex++;

                    // The bound list is extended in place, and RefreshDataSource makes the grid
                    // re-read it without a new binding. GetDataList also overwrites TotalCount
                    // through its out parameter.
                    List<VFullOrderList> olds = gcMain.DataSource as List<VFullOrderList>;
                    List<VFullOrderList> news = GetDataList();
                    if(news.Count() <= 0)
                    {
                        // An empty page steps PageIndex back, so the next scroll asks for the same
                        // page again. Adding the empty list below leaves the grid unchanged.
                        PageIndex--;
                    }
                    olds.AddRange(news);
                    gcMain.RefreshDataSource();
                    // Rebuilt over all loaded rows, old and new, so countdowns also cover the
                    // appended page.
                    DJSItems = ToDJSItemFrom(olds);
                }
            }

           
        }

        private void dgv_MouseDown(object sender, MouseEventArgs e)
        {
            // Shows the right-click popup menu for the grid at the mouse position.
            ShowPopMenuList(e,bmMain, dgv, popRight);
        }
        #endregion

        #region 菜单栏操作过程

        protected override void Add_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The dialog opens with id 0 and the focused serial number. Its DataChanged event is
            // routed to RefreshData so the list can reload after a change.
            SendSupplierOrderFrm frm = new SendSupplierOrderFrm(0, SerialNumber);
            frm.DataChanged += RefreshData;
            frm.ShowDialog();
        }

        #endregion

        #region 工具栏的操作

        #region 查询快捷键操作

        private void txtSearch_KeyDown(object sender, KeyEventArgs e)
        {
            // Pressing Enter in the search box runs the same query as the query button.
            ExecuteKeyDownEvent(btnQuery_Click, e, Keys.Return);
        }
        #endregion

        #region 查询栏日期操作过程

        protected override void ViewToday_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Each date-mode handler sets txtStartDt and txtEndDt for its range under this module
            // and passes LoadData as the callback that runs the query.
            MyExtensions.SetDataListShowDateMode(
                DataListShowDateMode.Today,
                CurrentModuleId, 
                txtStartDt,
                txtEndDt,
                LoadData
                );
        }

        protected override void ViewWeek_ItemClick(object sender, ItemClickEventArgs e)
        {
            MyExtensions.SetDataListShowDateMode(
                DataListShowDateMode.ThisWeek,
                CurrentModuleId,
                txtStartDt,
                txtEndDt,
                LoadData
                );
        }

        protected override void ViewMonth_ItemClick(object sender, ItemClickEventArgs e)
        {
            MyExtensions.SetDataListShowDateMode(
                DataListShowDateMode.ThisMonth,
                CurrentModuleId,
                txtStartDt,
                txtEndDt,
                LoadData
                );
        }

        protected override void ViewSeason_ItemClick(object sender, ItemClickEventArgs e)
        {
            MyExtensions.SetDataListShowDateMode(
                DataListShowDateMode.ThisSeason,
                CurrentModuleId,
                txtStartDt,
                txtEndDt,
                LoadData
                );
        }

        protected override void ViewYear_ItemClick(object sender, ItemClickEventArgs e)
        {
            MyExtensions.SetDataListShowDateMode(
                DataListShowDateMode.ThisYear,
                CurrentModuleId,
                txtStartDt,
                txtEndDt,
                LoadData
                );
        }

        protected override void ViewLastWeek_ItemClick(object sender, ItemClickEventArgs e)
        {
            MyExtensions.SetDataListShowDateMode(
                DataListShowDateMode.LastWeek,
                CurrentModuleId,
                txtStartDt,
                txtEndDt,
                LoadData
                );
        }

        protected override void ViewLastMonth_ItemClick(object sender, ItemClickEventArgs e)
        {
            MyExtensions.SetDataListShowDateMode(
                DataListShowDateMode.LastMonth,
                CurrentModuleId,
                txtStartDt,
                txtEndDt,
                LoadData
                );
        }
        #endregion

        private void cboShop_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Filter handlers call the query handler with null sender and args, so that handler
            // must not depend on either.
            btnQuery_Click(null, null);
        }

        private void cboState_SelectedIndexChanged(object sender, EventArgs e)
        {
            btnQuery_Click(null, null);
        }

        private void cboCustomerArea_TextChanged(object sender, EventArgs e)
        {
            // The customer area box is wired both through TextChanged here and to
            // cboShop_SelectedIndexChanged. Either event re-runs the query.
            btnQuery_Click(null, null);
        }

        #endregion

        #region 右键菜单的点击操作过程

        protected override void ToNextStream_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Moves the focused row to the Repairing state through the shared dialog and reloads
            // the list afterwards.
            FormHelper.ShowToStreamForm(dgv, RepairState.Repairing, LoadData);
        }

        protected override void AddRepairItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            //判断：此单是否已复核初审
            if (IsAuthority(this.CurrentModuleId, ActionType.CheckYes, true))
            {
                //是否已添加
                if (SerialNumber.HasValue())
                {
                    // Opens the problem entry for this serial number in the Repairing state and
                    // reloads when it completes. The permission checked above is the CheckYes
                    // action, not a separate one.
                    FormHelper.ShowProductProblem(SerialNumber, RepairState.Repairing, LoadData);
                }
                else
                {
                    BaseFrm.MsgBox("该产品不存在");
                }
            }
        }

        protected void RepairCheck_ItemClick(object sender, ItemClickEventArgs e)
        {
        }

        protected override void CheckYes_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (IsAuthority(this.CurrentModuleId, ActionType.CheckYes, true))
            {
                // No focused row (key 0 or less) ends the action silently.
                if (PrimaryKeyValue <= 0)
                {
                    return;
                }

                ReturnInfo returnInfo;
                // The loop body runs at most once. Every path either returns or reaches the break
                // after a successful check.
                while (true)
                {
                    if (BaseFrm.MsgBox("确定要审核送修单吗？", MsgType.Ask, null))
                    {
                        // A ReturnInfo Code of 1 counts as success. Any other code shows its
                        // Message, and the list is not reloaded.
                        returnInfo = SendSuppOrderManager.CheckYes(PrimaryKeyValue);
                    }
                    else
                    {
                        return;
                    }

                    if (returnInfo.Code != 1)
                    {
                        BaseFrm.MsgBox(returnInfo.Message, MsgType.Msg, null);
                        return;
                    }

                    // The log is written before LoadData, so OrderCode still reads the row that
                    // was just checked rather than whatever gets focus after the reload.
                    LogWrite(this, MethodBase.GetCurrentMethod(), ActionType.CheckYes, "送修单" + OrderCode);
                    this.LoadData();
                    break;
                }
            }
        }

        protected override void UpdateColumnWidth_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Stores the current column widths under this module id, so InitGridView can restore
            // them later.
            GridViewHelper.UpdateColumnWidth(dgv, CurrentModuleId);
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
            // Both print actions need the Print permission. PrintView passes true and Print passes
            // false as the third argument, and both pass the loaded row count.
            if (!IsAuthority(CurrentModuleId, ActionType.Print, true))
            {
                return;
            }

            Print(CurrentModuleId, LoadRptData, true, dgv.RowCount, -1);
        }

        protected override void Print_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (!IsAuthority(CurrentModuleId, ActionType.Print, true))
            {
                return;
            }

            Print(CurrentModuleId, LoadRptData, false, dgv.RowCount, -1);
        }

        protected override void AddFee_ItemClick(object sender, ItemClickEventArgs e)
        {
            FormHelper.ShowOrderFeeForm(this, dgv, ObjectType.Customer);
        }

        protected override void AddLog_ItemClick(object sender, ItemClickEventArgs e)
        {
            FormHelper.ShowRepairLogForm(this, SerialNumber, RefreshData);
        }

        protected override void Help_ItemClick(object sender, ItemClickEventArgs e)
        {
            Utils.OpenBrowser(ProductItem.WebSite);
        }

        protected override void PrintProductGuid_ItemClick(object sender, ItemClickEventArgs e)
        {
            // ProductGuid prints use a separate permission check and the ProductGuid module
            // layout, not this module's own report.
            if(!IsAuthorityAndList(CurrentModuleId,ActionType.PrintProductGuid, true))
            {
                return;
            }
            // ReportProductGuid gets its layout from LoadReportProductGuidData and its rows from
            // ReportFetchCurrentRecordGuid through the FetchRecord hook set on Load.
            Print(ModuleID.ProductGuid, ReportProductGuid, LoadReportProductGuidData, true, dgv.RowCount, -1);
        }

        protected override void PrintAllProductGuid_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (!IsAuthorityAndList(CurrentModuleId, ActionType.PrintAllProductGuid, true))
            {
                return;
            }
            Print(ModuleID.ProductGuid, ReportAllProductGuid, LoadReportAllProductGuidData, true, dgv.RowCount, -1);
        }

        protected override void CustomerDetails_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The customer is found through the return-order header for the focused OrderCode. A
            // missing header shows a generic error instead of opening the dialog.
            VCustomerReturnOrderHeader order = CustomerReturnOrderManager.GetOrderHeader(OrderCode);
            if (order != null)
            {
                CustomerDetailsFrm frm = new CustomerDetailsFrm(order.CustomerId);
                frm.ShowDialog(this);
            }
            else
            {
                BaseFrm.MsgBox("错误！");
            }
        }

        protected override void ProductDetails_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The product dialog opens only when the return-order lookup for the serial number
            // gives a non-null result.
            if (CustomerReturnOrderManager.GetList(SerialNumber) != null)
            {
                ProductDetailsFrm frm = new ProductDetailsFrm(SerialNumber, ObjectType.Customer);
                frm.ShowDialog(this);
            }
            else
            {
                BaseFrm.MsgBox("错误！");
            }
        }

        protected override void CopyCell_ItemClick(object sender, ItemClickEventArgs e)
        {
            //复制当前单元格的值
            Clipboard.SetDataObject(dgv.GetFocusedValue());
        }

        #endregion

        #region 实现自己的方法

        /// <summary>
        /// 查询数据后，重新获取数据源。
        /// </summary>
        protected override void RefreshGrid(DataEventArgs e)
        {
            // Only a changed result rebuilds the grid columns for this module and reloads the
            // data.
            if (e.Changed)
            {
                this.InitGridView(dgv, CurrentModuleId, true, true);
                LoadData();
            }
        }

        /// <summary>
        /// 加载默认数据
        /// </summary>
        protected override void LoadDefaultData()
        {
            List<MyListItem> list = null;

            // Widens the row indicator column to 50 pixels.
            ZalbeRio.DevControlEx.GridViewHelper.SetIndicatorWidth(dgv, 50);

            //初始化列表控件
            InitGridView(dgv, CurrentModuleId, true, true);

            //商品类型
            list = new List<MyListItem>()
            {
                new MyListItem(CommodityType.All.GetValue(), CommodityType.All.GetName()),
                new MyListItem(CommodityType.Customer.GetValue(), CommodityType.Customer.GetName()),
                new MyListItem(CommodityType.Own.GetValue(), CommodityType.Own.GetName())
            };
            // List order is All, Customer, Own, so SelectedIndex 1 below selects Customer. Setting
            // it raises SelectedIndexChanged, and the IsLoadDataCompleted guard in that handler
            // decides whether a load happens then.
            cboCommodityType.LoadData(list, true, TextEditStyles.HideTextEditor);
            cboCommodityType.SelectedIndex = 1;

            //初始化查询界面
            MyExtensions.LoadDefaultDataListShowDateMode(
                CurrentModuleId,
                txtStartDt,
                txtEndDt,
                null
                );

            //初始化完毕
            IsLoadDefaultData = true;
        }

        /// <summary>
        /// 加载数据
        /// </summary>
        private void LoadData(DataEventArgs e)
        {
            // Callback form of LoadData for dialogs that report through DataEventArgs. It reloads
            // only when Changed is set.
            if (e.Changed)
            {
                LoadData();
            }
        }
        /// <summary>
        /// 加载数据
        /// </summary>
        protected override void LoadData()
        {
            // The wait dialog is closed in the finally block, so it goes away even if the query
            // throws.
            WaitDialog wait = new WaitDialog("", "");
            try
            {
                // Resetting to page one matters because dgv_TopRowChanged continues from
                // PageIndex. GetDataList(-1) then uses the default PageSize and sets TotalCount.
                PageIndex = 1;  //第一步：设置查询当前第一页
                List<VFullOrderList> items = GetDataList(-1);

                //第二步：处理数据的显示
                gcMain.DataSource = items; //设置绑定数据源

                // Countdowns must be rebuilt whenever the bound list is replaced, or DJS would
                // keep working on rows from the previous query.
                DJSItems = ToDJSItemFrom(items);

                // TotalCount here was just set by the out parameter in GetDataList.
                this.SetCountInfo(lblTotalCount, TotalCount);   //设置总记录数量

                txtSearch.Focus();   //查询内容获取焦点
            }
            finally
            {
                wait.Close();
            }
        }
        #endregion

        #region GetDataList(int pageSize = -1)

        /// <summary>
        /// 获取数据列表
        /// </summary>
        /// <param name="pageSize">每次获取的记录数，-1 时使用默认的 PageSize</param>
        /// <returns>返回对应的实体图</returns>
        private List<VFullOrderList> GetDataList(int pageSize = -1)
        {
            // -1 means "use the form's PageSize". ReportFetchRecord passes int.MaxValue to get all
            // matching rows in one page.
            if (pageSize == -1)
            {
                pageSize = PageSize;
            }

            //店铺
            List<int> shopIds = CheckedComboBoxEditHelper.GetCheckedValueList(cboShop, false);

            //客户地区
            List<int> customerAreas = Utils.ConvertObjectToList(
                cboCustomerArea.Tag,
                ",",
                new int[] { -1 }
                );

            //关键字
            string keyWord = txtSearch.Text.Trim();

            // Commodity type falls back to 0 when the combo has no value. Customer areas come from
            // the comma-separated ids in the combo's Tag, or {-1} as the fallback. TotalCount is
            // reassigned on every call through the out parameter.
            return OrderHelperManager.GetCanSendSupplierList(
                cboCommodityType.GetValueToInt(0).Value,
                shopIds,
                customerAreas,
                txtStartDt.DateTime,
                txtEndDt.DateTime,
                keyWord,
                PageIndex,
                pageSize,
                out TotalCount
                );
        }

        #endregion

        #region 报表处理操作
        /// <summary>
        /// 实现查询数据集合并记录到报表中的方法，所有打印共用报表一个初始化。
        /// 所以可以打印记录之前，先执行一些查询操作了。
        /// </summary>
        protected override void ReportFetchRecord()
        {
            // Saves the scroll-paging position, fetches page one with int.MaxValue rows (every row
            // matching the current filters), then restores PageIndex so later scrolling continues
            // from where it was.
            int pageIndex = PageIndex;
            PageIndex = 1;
            DataTable dt = GetDataList(int.MaxValue).ToDataTable();
            PageIndex = pageIndex;
            Utility.FillRecordToReport(Report, dt);
        }

        private void ReportFetchCurrentRecordGuid()
        {
            // Takes the ProductGuid column from the grid as a DataTable with flag false and hands
            // it to the report as its records.
            DataTable dt = ZalbeRio.DevControlEx.GridViewHelper.GetDataTableSelectRowsList(dgv, "ProductGuid", false);
            Utility.FillRecordToReport(ReportProductGuid, dt);
        }

        private void LoadReportProductGuidData()
        {
            ReportHelper.LoadReportFile(ReportProductGuid, ModuleID.ProductGuid);
        }
        private void ReportFetchAllRecordGuid()
        {
            // Differs from ReportFetchCurrentRecordGuid only in passing true to
            // GetDataTableSelectRowsList.
            DataTable dt = ZalbeRio.DevControlEx.GridViewHelper.GetDataTableSelectRowsList(dgv, "ProductGuid", true);
            Utility.FillRecordToReport(ReportAllProductGuid, dt);
        }

        private void LoadReportAllProductGuidData()
        {
            ReportHelper.LoadReportFile(ReportAllProductGuid, ModuleID.ProductGuid);
        }
   
        #endregion

        #region 过程相关

        private void DJS()
        {
            // Called from the worker thread. Invoke runs DJS again on the UI thread and blocks the
            // worker until it finishes.
            if (InvokeRequired)
            {
                Invoke(new MethodInvoker(() => { DJS(); }));
                return;
            }

            //非法窗体的不查询
            if (!ZalbeRio.DevControlEx.GridViewHelper.Contains(dgv, "NextStateId"))
            {
                return;
            }

            try
            {
                // Updates countdowns for the grid rows from DJSItems, passing only the Init state
                // in the state array. Any exception is swallowed so a failing tick does not reach
                // the worker.
                FormHelper.SetCountDownTime(
                    dgv,
                    this.DJSItems,
                    new int[] { RepairState.Init.GetValue() }
                    );
                return;
            }
            catch
            {
                ;
            }
        }

        private void LoadRemind()
        {
            System.ComponentModel.BackgroundWorker bgWorker = new System.ComponentModel.BackgroundWorker();
            bgWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(LoadRemind_DoWork);
            bgWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(LoadRemind_RunWorkerCompleted);
            // The worker runs LoadRemind_DoWork off the UI thread for the life of the form.
            bgWorker.RunWorkerAsync(this);
        }

        private void LoadRemind_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                // The loop ends once the form is disposed or its handle is gone. An exception, for
                // example from Invoke during shutdown, is caught and ends the worker quietly.
                while (!this.IsDisposed && this.IsHandleCreated)
                {
                    DJS();

                    //1秒钟
                    System.Threading.Thread.Sleep(1000);
                }
            }
            catch
            {
            }
        }

        private void LoadRemind_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                // Rethrows any error that the worker reports when it completes.
                throw e.Error;
            }
        }

        /// <summary>
        /// 返回倒计时
        /// </summary>
        /// <param name="items"></param>
        /// <returns></returns>
        private List<DJSItem> ToDJSItemFrom(List<VFullOrderList> items)
        {
            List<DJSItem> djsItems = new List<DJSItem>();

            foreach (var item in items)
            {
                DJSItem djsItem = new DJSItem();
                // Rows without a NextStateId fall back to the Init state, the same state DJS
                // passes to SetCountDownTime.
                if (item.NextStateId != null)    //如果自动生成了
                {
                    djsItem.StateId = item.NextStateId.Value;
                }
                else
                {
                    djsItem.StateId = RepairState.Init.GetValue();
                }

                djsItem.SerialNumber = item.SerialNumber;
                // A null IsRemind counts as false.
                djsItem.IsRemind = item.IsRemind == null ? false : item.IsRemind.Value;

                // RemindType 0 means no countdown date, 1 uses the receive date, and 2 uses the
                // planned completion date. Any other value leaves PlanCompleteDt at the DJSItem
                // default.
                switch (ConfigManager.RemindType)   //按受理时间算起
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
                }

                djsItems.Add(djsItem);
            }

            return djsItems;
        }

        #endregion

        #region 因为报表包含会导致。经常出现序列化而出错，处理的一个方法
        /// <summary>
        /// 设置查询字段的对应的值的类型。如果查询条件的字段是日期类，请设置为typeof(DateTime)。
        /// 常用类型如下：
        //  DateTime(日期)、 string(字符)、 int(整数)、double(小数)、bool(布尔)、Guid(GUID，不包 括-这个字符的字符串)
        /// </summary>
        protected override void SetColumnDataType()
        {
            //Do nothing
        }
        #endregion

        private void cboCommodityType_SelectedIndexChanged(object sender, EventArgs e)
        {
            CommodityType cType;

            //窗体加载未完成，直接返回
            if (!IsLoadDataCompleted())
            {
                return;
            }

            // A combo with no integer value ends the handler without reloading.
            int? cId = cboCommodityType.GetValueToInt(0);
            if (!cId.HasValue)
            {
                return;
            }

            cType = (CommodityType)cId;

            // Own disables the date range and Customer enables it. All leaves the date controls as
            // they are, and every case reloads.
            switch (cType)
            {
                case CommodityType.Own:
                    SetDateControlState(false);
                    break;
                case CommodityType.Customer:
                    SetDateControlState(true);
                    break;
            }
            LoadData();
        }
        /// <summary>
        /// Enables or disables both date pickers together.
        /// </summary>
        private void SetDateControlState(bool enabled)
        {
            txtStartDt.Enabled = enabled;
            txtEndDt.Enabled = enabled;
        }

        /// <summary>
        /// Disposes the container that holds the bar managers and popup menus, then the base form.
        /// After that, IsDisposed stops the countdown loop.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NotSendSupplierOrderListFrm));
            this.bmMain = new DevExpress.XtraBars.BarManager(this.components);
            this.barMain = new DevExpress.XtraBars.Bar();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.tsInfo = new DevExpress.XtraBars.BarStaticItem();
            this.tbtnFullWindow = new DevExpress.XtraBars.BarLargeButtonItem();
            this.pnlQuery = new DevExpress.XtraEditors.PanelControl();
            this.cboCommodityType = new DevExpress.XtraEditors.ComboBoxEdit();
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
            ((System.ComponentModel.ISupportInitialize)(this.cboCommodityType.Properties)).BeginInit();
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
            this.barMain.BarName = "工具栏2";
            this.barMain.DockCol = 0;
            this.barMain.DockRow = 0;
            this.barMain.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.barMain.FloatLocation = new System.Drawing.Point(88, 170);
            this.barMain.OptionsBar.MultiLine = true;
            this.barMain.OptionsBar.UseWholeRow = true;
            this.barMain.Text = "工具栏2";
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
            this.tsInfo.Caption = "共 {0} 条记录，此页 {1} 至 {2}";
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
            this.pnlQuery.Controls.Add(this.cboCommodityType);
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
            // cboCommodityType
            // 
            this.cboCommodityType.Location = new System.Drawing.Point(288, 8);
            this.cboCommodityType.Name = "cboCommodityType";
            this.cboCommodityType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cboCommodityType.Size = new System.Drawing.Size(98, 20);
            this.cboCommodityType.TabIndex = 18;
            this.cboCommodityType.TabStop = false;
            this.cboCommodityType.SelectedIndexChanged += new System.EventHandler(this.cboCommodityType_SelectedIndexChanged);
            // 
            // cboShop
            // 
            this.cboShop.Location = new System.Drawing.Point(392, 8);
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
            this.lblTotalCount.Padding = new System.Windows.Forms.Padding(0, 0, 10, 0);
            this.lblTotalCount.Size = new System.Drawing.Size(132, 36);
            this.lblTotalCount.TabIndex = 8;
            this.lblTotalCount.Text = "共有0个记录";
            // 
            // cboCustomerArea
            // 
            this.cboCustomerArea.Location = new System.Drawing.Point(492, 8);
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
            this.btnQuickQuery.Location = new System.Drawing.Point(828, 7);
            this.btnQuickQuery.MenuManager = this.bmMain;
            this.btnQuickQuery.Name = "btnQuickQuery";
            this.btnQuickQuery.Size = new System.Drawing.Size(100, 23);
            this.btnQuickQuery.TabIndex = 5;
            this.btnQuickQuery.TabStop = false;
            this.btnQuickQuery.Text = "查询";
            // 
            // popQuickQuery
            // 
            this.popQuickQuery.Manager = this.bmMain;
            this.popQuickQuery.MinWidth = 100;
            this.popQuickQuery.Name = "popQuickQuery";
            // 
            // txtSearch
            // 
            this.txtSearch.Location = new System.Drawing.Point(604, 8);
            this.txtSearch.Name = "txtSearch";
            this.txtSearch.Size = new System.Drawing.Size(135, 20);
            this.txtSearch.TabIndex = 0;
            this.txtSearch.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtSearch_KeyDown);
            // 
            // btnQuery
            // 
            this.btnQuery.Image = ResImage.search;
            this.btnQuery.Location = new System.Drawing.Point(746, 7);
            this.btnQuery.Name = "btnQuery";
            this.btnQuery.Size = new System.Drawing.Size(75, 23);
            this.btnQuery.TabIndex = 1;
            this.btnQuery.Text = "查找(&Q)";
            // 
            // lblTo
            // 
            this.lblTo.Location = new System.Drawing.Point(172, 11);
            this.lblTo.Name = "lblTo";
            this.lblTo.Size = new System.Drawing.Size(8, 14);
            this.lblTo.TabIndex = 2;
            this.lblTo.Text = "至";
            // 
            // lblDt
            // 
            this.lblDt.Location = new System.Drawing.Point(15, 11);
            this.lblDt.Name = "lblDt";
            this.lblDt.Size = new System.Drawing.Size(48, 14);
            this.lblDt.TabIndex = 2;
            this.lblDt.Text = "订单日期";
            // 
            // txtEndDt
            // 
            this.txtEndDt.EditValue = null;
            this.txtEndDt.Location = new System.Drawing.Point(187, 8);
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
            this.txtStartDt.Location = new System.Drawing.Point(70, 8);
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
            this.barPage.BarName = "工具栏2";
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
            this.barPage.Text = "工具栏2";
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
            // NotSendSupplierOrderListFrm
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
            this.Name = "NotSendSupplierOrderListFrm";
            this.Text = "物料件数列表";
            this.Load += new System.EventHandler(this.NotSendSupplierOrderListFrm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.bmMain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlQuery)).EndInit();
            this.pnlQuery.ResumeLayout(false);
            this.pnlQuery.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cboCommodityType.Properties)).EndInit();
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

        #region Private Member Controls

        /// <summary>
        /// Owns bmMain, bmPage, popQuickQuery and popRight, which are created with this container,
        /// and is disposed in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraBars.BarManager bmMain;
        private DevExpress.XtraBars.Bar barMain;
        private BarLargeButtonItem tbtnFullWindow;
        private BarDockControl barDockControlTop;
        private BarDockControl barDockControlBottom;
        private BarDockControl barDockControlLeft;
        private BarDockControl barDockControlRight;
        private PanelControl pnlQuery;
        private TextEdit txtSearch;
        private SimpleButton btnQuery;
        private LabelControl lblTo;
        private LabelControl lblDt;
        private DateEdit txtEndDt;
        private DateEdit txtStartDt;
        private GridControl gcMain;
        /// <summary>
        /// Grid view that every row lookup, paging check, export and countdown update in this form
        /// goes through.
        /// </summary>
        private GridView dgv;
        private DropDownButton btnQuickQuery;
        private PopupMenu popQuickQuery;
        private PopupMenu popRight;
        private DevExpress.XtraEditors.Repository.RepositoryItemRichTextEdit repositoryItemRichTextEdit1;
        private BarStaticItem tsInfo;
        /// <summary>
        /// Second bar manager, holding the bottom paging bar with the first, previous, next, last,
        /// page-info and page-set items.
        /// </summary>
        private DevExpress.XtraBars.BarManager bmPage;
        private BarLargeButtonItem tbtnFirst;
        private BarLargeButtonItem tbtnPrev;
        private BarLargeButtonItem tbtnNext;
        private BarLargeButtonItem tbtnLast;
        private DevExpress.XtraBars.Bar barPage;
        private BarStaticItem lblPageInfo;
        private BarLargeButtonItem tbtnPageSet;
        /// <summary>
        /// Its Tag carries the comma-separated area ids that GetDataList turns into the customer
        /// area filter.
        /// </summary>
        private ComboBoxEdit cboCustomerArea;
        private LabelControl lblTotalCount;
        private BarDockControl barDockControl3;
        private BarDockControl barDockControl4;
        private BarDockControl barDockControl2;
        private BarDockControl barDockControl1;
        /// <summary>
        /// Its checked values give the shop ids that GetDataList sends to the query.
        /// </summary>
        private CheckedComboBoxEdit cboShop;
        private ComboBoxEdit cboCommodityType;
        #endregion
    }
}
