/*
 * Shows a paged, date-filtered list of repair orders in a DevExpress grid and lets the user act on
 * the focused order through toolbar and right-click menu items. LoadData resets to page one, binds
 * the first page and rebuilds the countdown items; scrolling to the last row appends the next page
 * to the same bound list. Accept, dispatch and cancel all go through Decide, which records a check
 * order through a business-manager call and reloads the list. Three Grid++ report objects each
 * fill their data from their own FetchRecord handler. A background worker redraws the countdown
 * cells once a second on the UI thread for as long as the form lives.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using grproLib;
using ZalbeRio.Api.Data;
using ZalbeRio.BLL;
using ZalbeRio.Common;
using ZalbeRio.DevControlEx;

namespace RaldeRel {
    public class NotBaoXiuOrderListFrm : BaseListFrm {
        /// <summary>
        /// Countdown snapshot of the rows currently bound to the grid; rebuilt whenever the bound
        /// list is replaced or grows, and read every second by DJS.
        /// </summary>
        private List<DJSItem> DJSItems;
        protected override string PrimaryKeyName => nameof(DBBXCustomerRepairOrderList.OrderGuid);
        /// <summary>
        /// Reads the focused row's OrderGuid column through GetIntValue; the string form of the
        /// same column is SerialNumber below.
        /// </summary>
        protected override int PrimaryKeyValue => dgv.GetIntValue(PrimaryKeyName);
        private string OrderCode => dgv.GetStringValue("OrderCode");
        protected override string CurrentModuleId => ModuleID.NotBaoXiuOrderList;
        /// <summary>
        /// Focused row's OrderGuid as text; the handlers below turn it into a Guid with
        /// ToNullOrGuid and stop when that yields null.
        /// </summary>
        private string SerialNumber => dgv.GetStringValue(PrimaryKeyName);
        /// <summary>
        /// Nullable, so a row without a CheckState value is passed on as null to the toolbar-state
        /// calls.
        /// </summary>
        private bool? CurrentCheck => dgv.GetBoolValue("CheckState");
        protected GridppReport ReportProductGuid;
        protected GridppReport ReportAllProductGuid;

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
        private DevExpress.XtraEditors.SimpleButton btnSynWeb;
        private DevExpress.XtraEditors.LabelControl lblLastSynDt;

        /// <summary>
        /// Report comes from the base class; each of the three report objects gets its own
        /// FetchRecord handler, so printing one never pulls in another's data.
        /// </summary>
        public NotBaoXiuOrderListFrm() {
            InitializeComponent();
            Report = new GridppReportClass();
            Report.FetchRecord += ReportFetchRecord;
            ReportProductGuid = new GridppReportClass();
            ReportProductGuid.FetchRecord += ReportFetchCurrentRecordGuid;
            ReportAllProductGuid = new GridppReportClass();
            ReportAllProductGuid.FetchRecord += ReportFetchAllRecordGuid;
        }

        /// <summary>
        /// Toolbar, navigation and right-click items are loaded for this module before the form
        /// info is set; LoadRemind then starts the once-a-second countdown loop.
        /// </summary>
        private void NotBaoXiuOrderListFrm_Load(object sender, EventArgs e) {
            BarHelper.LoadNavItems(bmMain, this, CurrentModuleId);
            BarHelper.LoadBarItem(barMain, bmMain, CurrentModuleId, BarType.Top);
            BarHelper.LoadBarItem(popRight, bmMain, CurrentModuleId, BarType.Right);
            //加载窗体属性
            SetFromInfo(this, Text, null);
            //加载提醒数据
            LoadRemind();
        }

        private void txtSearch_KeyDown(object sender, KeyEventArgs e) {
            ExecuteKeyDownEvent(btnQuery_Click, e, Keys.Enter);
        }


        #region 设置工具条状态
        /// <summary>
        /// Each view-range handler here differs only in the date mode passed; the helper sets the
        /// start and end date editors and then calls LoadData.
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
        #endregion

        /// <summary>
        /// These three handlers rerun the query with null arguments, the same as pressing the query
        /// button.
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
        #region 流向详情
        /// <summary>
        /// 显示流向详情
        /// </summary>
        protected override void ToNextStream_ItemClick(object sender, ItemClickEventArgs e) {
            // A user without modify rights gets the base authority response and nothing else
            // happens.
            if (!IsAuthority(CurrentModuleId, ActionType.Modify, true)) return;
            FormHelper.ShowToStreamForm(dgv, RepairState.BaoXiu_OK, LoadData);
        }
        #endregion

        #region 受理、派修、取消
        /// <summary>
        /// 受理（返修）：报修的产品收进客户返修单，转入其默认的下一流程
        /// </summary>
        protected override void Receive_ItemClick(object sender, ItemClickEventArgs e) {
            // Accept uses CustomerReturn as the state and whatever default child stream is
            // configured for it as the next state.
            Decide(BXManager.OrderReturn, RepairState.CustomerReturn, RepairStateManager.GetChildrenDefaultRepairStream(RepairState.CustomerReturn));
        }

        /// <summary>
        /// 派修：报修的产品收进客户返修单，下一流程送修厂商
        /// </summary>
        protected override void NewSupplierShipping_ItemClick(object sender, ItemClickEventArgs e) {
            Decide(BXManager.OrderSend, RepairState.CustomerReturn, RepairState.SendSupplier);
        }

        /// <summary>
        /// 取消报修
        /// </summary>
        protected override void Cancel_ItemClick(object sender, ItemClickEventArgs e) {
            // Cancel passes BaoXiu_Cancel as both the state and the next state.
            Decide(BXManager.OrderCancel, RepairState.BaoXiu_Cancel, RepairState.BaoXiu_Cancel);
        }

        /// <summary>
        /// 记下对当前报修单的处理（维修登记单），报修单离开待受理列表
        /// </summary>
        private void Decide(Func<Guid, ZalbeRio.Data.TCustomerRepairCheckOrder, ReturnInfo> decide, RepairState state, RepairState nextState) {
            // All three actions share this path: check modify rights, resolve the focused order's
            // Guid, build a check-order record stamped with the current time and user, then hand
            // both to the manager call.
            if (!IsAuthority(CurrentModuleId, ActionType.Modify, true)) return;
            Guid? orderGuid = SerialNumber.ToNullOrGuid();
            if (orderGuid == null) return;
            ReturnInfo info = decide(orderGuid.Value, new ZalbeRio.Data.TCustomerRepairCheckOrder {
                OrderGuid = orderGuid.Value, OrderDt = DateTime.Now, OrderUser = UserManager.CurrentUser.UserName,
                StateId = state.GetValue(), NextStateId = nextState.GetValue()
            });
            // A Code of zero or below counts as failure: the manager's message is shown and the
            // list is not reloaded, so the order stays visible.
            if (info.Code <= 0) {
                MsgBox(info.Message);
                return;
            }
            // The log entry uses the next state's stream name, so for Cancel it reads as the
            // cancelled stream.
            LogWrite(this, MethodBase.GetCurrentMethod(), ActionType.Modify, "报修单：" + orderGuid + " → " + nextState.GetStreamName());
            LoadData();
        }
        #endregion

        #region 产品需求
        protected override void AddRepairItem_ItemClick(object sender, ItemClickEventArgs e) {
            if (!IsAuthority(CurrentModuleId, ActionType.Modify, true)) return;
            // The product-problem form is opened with CustomerReturn as its state and reloads this
            // list when it reports a change.
            FormHelper.ShowProductProblem(SerialNumber, RepairState.CustomerReturn, LoadData);
        }
        #endregion

        #region 删除订单
        /// <summary>
        /// 删除订单
        /// </summary>
        protected override void Delete_ItemClick(object sender, ItemClickEventArgs e) {
            // Delete needs delete rights and a parseable Guid on the focused row, then an explicit
            // confirmation showing the order code.
            if (!IsAuthority(CurrentModuleId, ActionType.Delete, true)) return;
            Guid? orderGuid = SerialNumber.ToNullOrGuid();
            if (orderGuid == null) return;
            //提示是否删除
            if (!MsgBox(OrderCode, ZalbeRio.Common.MsgType.AskDelete)) {
                return;
            }

            try {
                ReturnInfo returnInfo = BXManager.DeleteOrder(orderGuid.Value);
                // A Code above zero means deleted; OrderCode is read for the message and log
                // before LoadData, because after the reload the focused row is a different order.
                if (returnInfo.Code > 0) {
                    MsgBox("订单：" + OrderCode + " 删除成功！");
                    //刷新数据
                    LogWrite(this, MethodBase.GetCurrentMethod(), ActionType.Delete, "订单：" + OrderCode);
                    this.LoadData();
                    SetOrderListToolBarState(bmMain, EditStatus.View, CurrentCheck);
                    return;
                }

                MsgBox(returnInfo.Message);
            }
            catch (Exception ex) {
                CommonHelper.ShowErrorMsg(ex.Message);
            }
        }
        #endregion

        #region 导出

        protected override void ExportXls_ItemClick(object sender, ItemClickEventArgs e) {
            ExportXls(dgv);
        }

        protected override void ExportXlsx_ItemClick(object sender, ItemClickEventArgs e) {
            ExportXlsx(dgv);
        }

        protected override void ExportPDF_ItemClick(object sender, ItemClickEventArgs e) {
            ExportPDF(dgv);
        }

        #endregion

        #region 打印

        /// <summary>
        /// 预览
        /// </summary>
        protected override void PrintView_ItemClick(object sender, ItemClickEventArgs e) {
            if (!IsAuthority(CurrentModuleId, ActionType.Print, true)) return;
            // The last flag selects preview (true) or direct print (false); the current row count
            // is passed along with it.
            Print(CurrentModuleId, Report, LoadRptData, true, dgv.RowCount);
        }

        protected override void Print_ItemClick(object sender, ItemClickEventArgs e) {
            if (!IsAuthority(CurrentModuleId, ActionType.Print, true)) return;
            Print(CurrentModuleId, Report, LoadRptData, false, dgv.RowCount);
        }
        #endregion

        #region 费用

        protected override void AddFee_ItemClick(object sender, ItemClickEventArgs e) {
            FormHelper.ShowOrderFeeForm(this, dgv, ObjectType.Customer);
        }
        #endregion

        #region 日志

        protected override void AddLog_ItemClick(object sender, ItemClickEventArgs e) {
            FormHelper.ShowRepairLogForm(this, SerialNumber, RefreshData);
        }

        #endregion

        protected override void UpdateColumnWidth_ItemClick(object sender, ItemClickEventArgs e) {
            GridViewHelper.UpdateColumnWidth(dgv, this.CurrentModuleId);
        }

        #region 打印QR条码

        protected override void PrintProductGuid_ItemClick(object sender, ItemClickEventArgs e) {
            // Both serial-number prints check the list-level authority and print from the
            // ProductGuid module's template in preview mode.
            if (!IsAuthorityAndList(CurrentModuleId, ActionType.PrintProductGuid, true)) return;
            Print(ModuleID.ProductGuid, ReportProductGuid, LoadReportProductGuidData, true, dgv.RowCount);
        }

        protected override void PrintAllProductGuid_ItemClick(object sender, ItemClickEventArgs e) {
            if (!IsAuthorityAndList(CurrentModuleId, ActionType.PrintAllProductGuid, true)) return;
            Print(ModuleID.ProductGuid, ReportAllProductGuid, LoadReportAllProductGuidData, true, dgv.RowCount);
        }
        #endregion

        #region 弹出菜单
        protected override void CustomerDetails_ItemClick(object sender, ItemClickEventArgs e) {
            // The header is looked up by order code; a null result is taken to mean no order is
            // selected.
            var orderHeader = CustomerReturnOrderManager.GetOrderHeader(OrderCode);
            if (orderHeader == null) {
                MsgBox("没选择订单！");
                return;
            }
            new CustomerDetailsFrm(orderHeader.CustomerId).ShowDialog(this);
        }
        #endregion

        #region 查看商品问题点
        protected override void ProductDetails_ItemClick(object sender, ItemClickEventArgs e)
        {
            // A null list for the focused serial number is treated as no selection, and the
            // details form is not opened.
            if (CustomerReturnOrderManager.GetList(SerialNumber) == null)
            {
                MsgBox("没选择订单！");
                return;
            }

            new ProductDetailsFrm(SerialNumber, ObjectType.Customer).ShowDialog(this);
        }
        #endregion

        protected override void CopyCell_ItemClick(object sender, ItemClickEventArgs e) {
            // Copies the focused cell's value, not the whole row.
            Clipboard.SetDataObject(dgv.GetFocusedValue());
        }

        private void dgv_MouseWheel(object sender, MouseEventArgs e) { }

        private void dgv_TopRowChanged(object sender, EventArgs e) {
            //行拉到未尾的时候加载
            if (dgv.IsRowVisible(dgv.RowCount - 1) != RowVisibleState.Visible) return;

            //判断是否加载完了
            if (TotalCount <= dgv.RowCount) return;

            // The page number is advanced before the query, because GetDataList reads PageIndex;
            // an empty result steps it back so the next scroll asks for the same page again.
            PageIndex++;
            var list1 = gcMain.DataSource as List<DBBXCustomerRepairOrderList>;

            //查询数据
            List<DBBXCustomerRepairOrderList> list2 = GetDataList(-1);
            if (list2.Count <= 0) PageIndex--;

            // New rows are appended to the list already bound to the grid, and RefreshDataSource
            // makes the grid show them without rebinding.
            list1.AddRange(list2);
            gcMain.RefreshDataSource();
            //数据暂时保存
            DJSItems = ToDJSItemFrom(list1);
        }

        private void dgv_MouseDown(object sender, MouseEventArgs e) {
            ShowPopMenuList(e, bmMain, dgv, popRight);
        }

        private void dgv_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e) {
            // The toolbar enables or disables items according to the newly focused row's
            // CheckState.
            SetOrderListToolBarState(bmMain, EditStatus.View, CurrentCheck);
        }

        protected override void gcMain_DoubleClick(object sender, EventArgs e) {
            ViewOrder_ItemClick(null, null);
        }

        protected override void dgv_ColumnWidthChanged(object sender, ColumnEventArgs e) {
            SetColumnWidth(CurrentModuleId, e);
        }

        /// <summary>
        /// 显示附加信息
        /// </summary>
        //这个函数被作为事件监听器添加到UI界面
        private void dgv_RowCellClick(object sender, RowCellClickEventArgs e) {
            //单击附加信息
            if (e.Column.FieldName != nameof(DBBXCustomerRepairOrderList.AttachCount)) return;
            //判断是否有附加信息
            if (dgv.GetIntValue(nameof(DBBXCustomerRepairOrderList.AttachCount)) <= 0) return;
            //显示附加信息窗体
            this.onClick_ShowAttachInfo(null, null);
        }

        private void onClick_ShowAttachInfo(object sender, EventArgs e) {
            // Reads the OrderGuid column directly, the same value as SerialNumber; a row whose
            // value is not a Guid does nothing.
            Guid? guid = dgv.GetStringValue(nameof(DBBXCustomerRepairOrderList.OrderGuid))
                    .ToNullOrGuid();
            if (guid == null) return;
            new BXAttachInfoFrm(guid.Value).ShowDialog();
        }

        /// <summary>
        /// Called after every rebind, so the AttachCount column gets the hyperlink editor that
        /// opens the attachment form.
        /// </summary>
        private void LoadCombobox() {
            //下拉控件
            dgv.SetRepositoryItemHyperLinkEdit(nameof(DBBXCustomerRepairOrderList.AttachCount), onClick_ShowAttachInfo);
        }

        protected override void RefreshGrid(DataEventArgs e) {
            // The layout is rebuilt and the data reloaded only when the event says something
            // changed.
            if (!e.Changed) return;
            InitGridView(dgv, CurrentModuleId);
            LoadData();
        }

        protected override void LoadDefaultData() {
            // Prepares the grid layout and the saved date-range mode for this module without
            // running a query.
            dgv.SetIndicatorWidth(50);
            InitGridView(dgv, CurrentModuleId);
            MyExtensions.LoadDefaultDataListShowDateMode(CurrentModuleId, txtStartDt, txtEndDt);
        }

        private void LoadData(DataEventArgs e) {
            if (e.Changed) this.LoadData();
        }

        protected override void LoadData() {
            WaitDialog progress = new WaitDialog();
            try {
                // Always restarts at page one; scroll paging then continues from here.
                PageIndex = 1;
                //查询
                var list = GetDataList();

                //绑定数据到Grid中
                gcMain.DataSource = list;
                LoadCombobox();
                //数据暂时保存
                DJSItems = ToDJSItemFrom(list);
                SetCountInfo(lblTotalCount, TotalCount);
                SetOrderListToolBarState(bmMain, EditStatus.View, CurrentCheck);
                txtSearch.Focus();
            }
            finally {
                progress.Close();
                IsLoadDefaultData = true;
            }
        }

        /// <summary>
        /// An order id of 0 opens the quote-order form in new mode, and any other id opens it in
        /// view mode; the form's DataChanged event refreshes this list.
        /// </summary>
        protected override void Edit(int orderId = 0) {
            //如果是添加
            if (orderId == 0) CurrentEditState = EditStatus.New;
            else CurrentEditState = EditStatus.View;

            //客户返修单
            var form = new RepairQuoteOrderFrm(CurrentEditState, SerialNumber, orderId);
            form.DataChanged += RefreshData;
            form.ShowDialog();
        }

        /// <summary>
        /// 查询数据
        /// </summary>
        private List<DBBXCustomerRepairOrderList> GetDataList(int pageSize = -1) {
            // -1 means use the form's normal PageSize; ReportFetchRecord passes int.MaxValue to
            // get every match on one page.
            if (pageSize == -1) pageSize = PageSize;

            string searchText = txtSearch.Text.Trim();
            // The date editors and the trimmed search text are the filters; TotalCount is
            // overwritten by the match count on every call.
            return OrderHelperManager.GetNewBXRepairOrderList(
              txtStartDt.DateTime,
              txtEndDt.DateTime,
              searchText,
              PageIndex, pageSize, out TotalCount);
        }

        #region 相关报表

        /// <summary>
        /// 准备报表数据集
        /// </summary>
        protected override void ReportFetchRecord() {
            // PageIndex is saved, forced to 1 for a single page of int.MaxValue rows, then
            // restored; for example if the user has scrolled to page 3, the report still gets
            // every row and the next scroll asks for page 4.
            int pageIndex = PageIndex;
            PageIndex = 1;
            DataTable dt = GetDataList(int.MaxValue).ToDataTable();
            PageIndex = pageIndex;
            //填充数据集合
            Utility.FillRecordToReport(Report, dt);
        }

        /// <summary>
        /// 准备报表需要的数据
        /// </summary>
        protected override void LoadRptData() {
            ReportHelper.LoadReportFile(Report, CurrentModuleId);
        }

        /// <summary>
        /// 准备报表数据集
        /// </summary>
        private void ReportFetchCurrentRecordGuid() {
            // The current and all serial-number handlers read the same column and differ only in
            // the boolean passed to the grid helper.
            var dt = (DataTable)dgv.GetDataTableSelectRowsList("产品序列号", false);
            //填充数据集合
            Utility.FillRecordToReport(ReportProductGuid, dt);
        }

        /// <summary>
        /// 准备报表需要的数据
        /// </summary>
        private void LoadReportProductGuidData() {
            ReportHelper.LoadReportFile(ReportProductGuid, ModuleID.ProductGuid);
        }

        /// <summary>
        /// 准备报表数据集
        /// </summary>
        private void ReportFetchAllRecordGuid() {
            var dt = (DataTable)dgv.GetDataTableSelectRowsList("产品序列号", true);
            //填充数据集合
            Utility.FillRecordToReport(ReportAllProductGuid, dt);
        }

        /// <summary>
        /// 准备报表需要的数据
        /// </summary>
        private void LoadReportAllProductGuidData() {
            ReportHelper.LoadReportFile(ReportAllProductGuid, ModuleID.ProductGuid);
        }

        #endregion

        #region 提醒

        /// <summary>
        /// The worker is started with the form as its argument; its loop stops on its own once the
        /// form is disposed or its handle is gone.
        /// </summary>
        private void LoadRemind() {
            BackgroundWorker worker = new BackgroundWorker();
            worker.DoWork += this.LoadRemind_DoWork;
            worker.RunWorkerCompleted += this.LoadRemind_RunWorkerCompleted;
            worker.RunWorkerAsync(this);
        }

        private void DJS() {
            // The grid may only be touched on the UI thread, so calls from the worker are
            // marshalled through Invoke and run this method again there.
            if (!this.InvokeRequired) {
                // Countdown cells are set only when the grid has the customer-name column, and any
                // error while setting them is swallowed so the loop keeps going.
                if (dgv.Contains("客户名称")) {
                    try {
                        FormHelper.SetCountDownTime(dgv, DJSItems, RepairState.BaoXiu_OK.GetValue());
                    }
                    catch {
                    }
                }
            }
            else this.Invoke((MethodInvoker)(() => { this.DJS(); }));
        }

        private void LoadRemind_DoWork(object sender, DoWorkEventArgs e) {
            try {
                // Calls DJS once a second; any exception, for example from Invoke after the handle
                // is destroyed, ends the loop silently.
                while (!this.IsDisposed && this.IsHandleCreated) {
                    this.DJS();
                    System.Threading.Thread.Sleep(1000);
                }
            }
            catch {
            }
        }

        private void LoadRemind_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e) {
            // Errors from DoWork are re-thrown on completion; with DoWork catching everything
            // itself, e.Error stays null in the shown code.
            if (e.Error != null) {
                throw e.Error;
            }
        }

        /// <summary>
        /// Every row gets the same fixed values (Init state, checked, remind on) and a
        /// plan-complete time one day after the moment this list is built.
        /// </summary>
        private List<DJSItem> ToDJSItemFrom(List<DBBXCustomerRepairOrderList> items) {
            var djsItems = new List<DJSItem>();
            foreach (var item in items) {
                DJSItem djsItem = new DJSItem();
                djsItem.StateId = RepairState.Init.GetValue();
                djsItem.SerialNumber = item.OrderGuid.ObjToString();
                djsItem.CheckState = true;
                djsItem.IsRemind = true;
                djsItem.PlanCompleteDt = DateTime.Now.AddDays(1);
                djsItems.Add(djsItem);
            }
            return djsItems;
        }
        #endregion

        private void gcMain_MouseMove(object sender, MouseEventArgs e) { }
        private void btnSynWeb_Click(object sender, EventArgs e) {
            try {
                // Only Code 1 counts as success here, unlike the positive-code checks above; on
                // success the label shows the local time of this sync.
                var ri = SynBXManager.SynALLBXRepairOrder();
                if (ri.Code != 1) {
                    CommonHelper.ShowErrorMsg(ri.Message);
                    return;
                }
                this.lblLastSynDt.Text = string.Format("上次同步时间:{0}", DateTime.Now);
                this.lblLastSynDt.Visible = true;
            }
            catch (Exception ex) {
                CommonHelper.ShowErrorMsg(ex.Message);
            }
            finally {
                this.LoadData();
            }
        }

        #region 窗体设计器生成的代码

        /// <summary>
        /// Disposes the designer container and with it the bar manager and the two popup menus
        /// created with it.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the designer layout: query panel docked at the top, grid filling the rest, grid
        /// sorting and quick column hiding off, and the click, key and focus events wired to the
        /// handlers above.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NotBaoXiuOrderListFrm));
            this.bmMain = new DevExpress.XtraBars.BarManager(this.components);
            this.barMain = new DevExpress.XtraBars.Bar();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.pnlQuery = new DevExpress.XtraEditors.PanelControl();
            this.lblLastSynDt = new DevExpress.XtraEditors.LabelControl();
            this.btnSynWeb = new DevExpress.XtraEditors.SimpleButton();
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
            this.barMain.BarName = "Tools";
            this.barMain.DockCol = 0;
            this.barMain.DockRow = 0;
            this.barMain.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.barMain.FloatLocation = new System.Drawing.Point(88, 170);
            this.barMain.OptionsBar.MultiLine = true;
            this.barMain.OptionsBar.UseWholeRow = true;
            this.barMain.Text = "Tools";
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
            this.pnlQuery.Controls.Add(this.lblLastSynDt);
            this.pnlQuery.Controls.Add(this.btnSynWeb);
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
            // lblLastSynDt
            // 
            this.lblLastSynDt.Location = new System.Drawing.Point(777, 10);
            this.lblLastSynDt.Name = "lblLastSynDt";
            this.lblLastSynDt.Size = new System.Drawing.Size(72, 14);
            this.lblLastSynDt.TabIndex = 9;
            this.lblLastSynDt.Text = "上次同步时间";
            this.lblLastSynDt.Visible = false;
            // 
            // btnSynWeb
            // 
            this.btnSynWeb.Image = ((System.Drawing.Image)(resources.GetObject("btnSynWeb.Image")));
            this.btnSynWeb.Location = new System.Drawing.Point(645, 6);
            this.btnSynWeb.Name = "btnSynWeb";
            this.btnSynWeb.Size = new System.Drawing.Size(122, 23);
            this.btnSynWeb.TabIndex = 8;
            this.btnSynWeb.Text = "同步网站订单";
            this.btnSynWeb.Click += new System.EventHandler(this.btnSynWeb_Click);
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
            this.lblTotalCount.Text = "共0条记录";
            // 
            // btnQuickQuery
            // 
            this.btnQuickQuery.DropDownArrowStyle = DevExpress.XtraEditors.DropDownArrowStyle.Hide;
            this.btnQuickQuery.DropDownControl = this.popQuickQuery;
            this.btnQuickQuery.Image = ResImage.Quick;
            this.btnQuickQuery.ImageIndex = 1;
            this.btnQuickQuery.Location = new System.Drawing.Point(514, 7);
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
            this.txtSearch.Location = new System.Drawing.Point(289, 9);
            this.txtSearch.Name = "txtSearch";
            this.txtSearch.Size = new System.Drawing.Size(135, 20);
            this.txtSearch.TabIndex = 0;
            this.txtSearch.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtSearch_KeyDown);
            // 
            // btnQuery
            // 
            this.btnQuery.Image = ResImage.search;
            this.btnQuery.Location = new System.Drawing.Point(429, 7);
            this.btnQuery.Name = "btnQuery";
            this.btnQuery.Size = new System.Drawing.Size(75, 23);
            this.btnQuery.TabIndex = 1;
            this.btnQuery.Text = "查询";
            this.btnQuery.Click += new System.EventHandler(this.btnQuery_Click);
            // 
            // lblTo
            // 
            this.lblTo.Location = new System.Drawing.Point(174, 12);
            this.lblTo.Name = "lblTo";
            this.lblTo.Size = new System.Drawing.Size(8, 14);
            this.lblTo.TabIndex = 2;
            this.lblTo.Text = "~";
            // 
            // lblDt
            // 
            this.lblDt.Location = new System.Drawing.Point(15, 12);
            this.lblDt.Name = "lblDt";
            this.lblDt.Size = new System.Drawing.Size(48, 14);
            this.lblDt.TabIndex = 2;
            this.lblDt.Text = "订单日期";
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
            this.dgv.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dgv_MouseDown);
            this.dgv.OptionsCustomization.AllowQuickHideColumns = false;
            this.dgv.OptionsCustomization.AllowSort = false;
            this.dgv.OptionsView.ShowGroupPanel = false;
            this.dgv.VertScrollVisibility = DevExpress.XtraGrid.Views.Base.ScrollVisibility.Always;
            this.dgv.RowCellClick += new DevExpress.XtraGrid.Views.Grid.RowCellClickEventHandler(this.dgv_RowCellClick);
            this.dgv.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.dgv_FocusedRowChanged);
            // 
            // popRight
            // 
            this.popRight.Manager = this.bmMain;
            this.popRight.Name = "popRight";
            // 
            // NotBaoXiuOrderListFrm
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
            this.Name = "NotBaoXiuOrderListFrm";
            this.Text = "非保修返修订单";
            this.Load += new System.EventHandler(this.NotBaoXiuOrderListFrm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.bmMain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlQuery)).EndInit();
            this.pnlQuery.ResumeLayout(false);
            this.pnlQuery.PerformLayout();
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
    }
}
