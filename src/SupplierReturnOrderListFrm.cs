/*
 * Shows supplier return repair orders in a paged grid, filtered by shop, supplier, state, date
 * range and search text, and runs review, delete, export, print and detail actions on the focused
 * row. GetDataList is the single query path; LoadData resets to page one, while dgv_TopRowChanged
 * appends the next page when the last row scrolls into view. Each loaded page is also turned into
 * DJSItem entries kept in DJSItems, in the same order as the grid list. A background loop started
 * on Load calls DJS once a second and marshals it onto the UI thread to refresh countdown cells
 * from DJSItems. Row-bound properties read the focused grid row, so every action acts on whatever
 * row has focus when it runs.
 */
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using ZalbeRio.BLL;
using ZalbeRio.Common;
using ZalbeRio.DevControlEx;
using System;
using System.Linq;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using System.Collections.Generic;
using System.Threading;
using System.Data;
using System.Reflection;
using System.Data.OleDb;
using grproLib;
using DevExpress.XtraTreeList;

namespace RaldeRel {
    public class SupplierReturnOrderListFrm : BaseListFrm {
        #region 倒计时
        /// <summary>
        /// Countdown entries built from the loaded rows; LoadData replaces the list and each later
        /// page appends to it, so it grows in step with the grid's data source.
        /// </summary>
        List<DJSItem> DJSItems;
        #endregion
        protected override string PrimaryKeyName => "OrderId";
        /// <summary>
        /// 将返修数据表自增ID作为主键
        /// </summary>
        protected override int PrimaryKeyValue {
            // Read from the focused row's OrderId column; the actions below treat a value of zero
            // or less as having no row to act on.
            get { return dgv.GetIntValue(PrimaryKeyName); }
        }
        /// <summary>
        /// 返修单据编号
        /// </summary>
        string SerialNumber {
            get { return dgv.GetStringValue("SerialNumber", ""); }
        }
        /// <summary>
        /// 返修网单号
        /// </summary>
        string OrderCode {
            get { return dgv.GetStringValue("OrderCode", ""); }
        }
        /// <summary>
        /// 当前返修内容是否审核
        /// </summary>
        bool? CurrentCheck {
            get { return dgv.GetBoolValue("CheckState"); }
        }
        protected override string CurrentModuleId { get => ModuleID.SupplierReturnOrderList; }

        /// <summary>
        /// 厂商返回单列表
        /// </summary>
        public SupplierReturnOrderListFrm() {
            InitializeComponent();
            // Navigation items, the top toolbar and the right-click menu are built for this
            // module's id, so their click handlers are the overrides below.
            BarHelper.LoadNavItems(bmMain, this, CurrentModuleId);
            BarHelper.LoadBarItem(barMain, bmMain, CurrentModuleId, BarType.Top);
            BarHelper.LoadBarItem(popRight, bmMain, CurrentModuleId, BarType.Right);
            Report = new GridppReportClass();
            // The report pulls its rows through ReportFetchRecord when it needs data, rather than
            // being filled up front.
            Report.FetchRecord += ReportFetchRecord;
        }
        #region 相关事件
        private void SupplierReturnOrderListFrm_Load(object sender, EventArgs e) {
            SetFromInfo(this, CurrentModuleItem);
            InitGridView(dgv, CurrentModuleId, true, true);
            // The countdown loop is started here, once the form handle exists, because
            // LoadRemind_DoWork only runs while IsHandleCreated is true.
            LoadRemind();
        }
        /// <summary>
        /// TopRowChanged事件-滚动到最后一行时加载下一页
        /// </summary>
        private void dgv_TopRowChanged(object sender, EventArgs e) {
            // Any scroll that leaves the last row off screen is ignored, so a new page is
            // requested only when the bottom of the list is reached.
            if (dgv.IsRowVisible(dgv.RowCount - 1) != RowVisibleState.Visible) {
                return;
            }
            // TotalCount comes from the last query; with 50 rows loaded and 120 in total,
            // PageIndex moves to 2 and the next page is appended.
            if (dgv.RowCount < TotalCount) {
                PageIndex++;
                var dt = gcMain.DataSource as List<VSupplierReturnOrderList>;
                List<VSupplierReturnOrderList> addList = GetDataList();
                if (addList.Count <= 0) {
                    // An empty page steps PageIndex back, so the next scroll to the bottom asks
                    // for the same page again instead of skipping past it.
                    PageIndex--;
                }
                dt.AddRange(addList);
                // Countdown items are appended in the same order as the grid rows so DJSItems
                // keeps matching the data source.
                DJSItems.AddRange(ToDJSItemFrom(addList));
                gcMain.RefreshDataSource();
            }
        }
        /// <summary>
        /// MouseDown事件-当前单元格右键菜单
        /// </summary>
        private void dgv_MouseDown(object sender, MouseEventArgs e) {
            ShowPopMenuList(e, bmMain, dgv, popRight);
        }
        /// <summary>
        /// FocusedRowChanged事件-刷新父窗体索引
        /// </summary>
        private void dgv_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e) {
            // Toolbar state follows the focused row, so a row change re-evaluates which review
            // buttons apply.
            RefreshParentData();
        }
        /// <summary>
        /// DoubleClick事件-双击进入详细资料
        /// </summary>
        protected override void gcMain_DoubleClick(object sender, EventArgs e) {
            ViewOrder_ItemClick(null, null);
        }
        /// <summary>
        /// ColumnWidthChanged事件-保存当前列宽值
        /// </summary>
        protected override void dgv_ColumnWidthChanged(object sender, ColumnEventArgs e) {
            SetColumnWidth(CurrentModuleId, e);
        }
        /// <summary>
        /// Changed事件-刷新数据
        /// </summary>
        protected override void RefreshGrid(DataEventArgs e) {
            if (e.Changed) {
                // The grid columns are set up again before reloading, so column changes made
                // elsewhere show up together with the new data.
                InitGridView(dgv, CurrentModuleId, true, true);
                LoadData();
            }
        }
        /// <summary>
        /// KeyDown事件-查询
        /// </summary>
        private void txtSearch_KeyDown(object sender, KeyEventArgs e) {
            ExecuteKeyDownEvent(btnQuery_Click, e, Keys.Enter);
        }
        #region 查询相关事件
        protected override void ViewToday_ItemClick(object sender, ItemClickEventArgs e) {
            // Each date shortcut sets txtStartDt and txtEndDt for its range and then calls
            // LoadData, which restarts at page one.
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
        private void cboSupplierArea_TextChanged(object sender, EventArgs e) {
            // Changing the supplier text, the shop selection or the state reruns the query at
            // once, through the same path as the query button.
            btnQuery_Click(null, null);
        }
        private void cboShop_SelectedIndexChanged(object sender, EventArgs e) {
            btnQuery_Click(null, null);
        }
        private void cboState_SelectedIndexChanged(object sender, EventArgs e) {
            btnQuery_Click(null, null);
        }
        #endregion
        #region 快捷菜单(换机单)
        /// <summary>
        /// Exchange_换修返回单
        /// </summary>
        protected override void Exchange_ItemClick(object sender, ItemClickEventArgs e) {
            // An order id of 0 opens the exchange return form for a new order; RefreshData is
            // called when that form reports a change.
            SupplierExchangedReturnOrderFrm frm = new SupplierExchangedReturnOrderFrm(0, "");
            frm.DataChanged += RefreshData;
            frm.ShowDialog();
        }
        #endregion
        #region 快捷菜单操作(返修日志)
        /// <summary>
        /// AddRepairItem_添加返修环节
        /// </summary>
        protected override void AddRepairItem_ItemClick(object sender, ItemClickEventArgs e) {
            // Passes the focused row's serial number with the supplier return state, and LoadData
            // is passed along as the callback.
            FormHelper.ShowProductProblem(SerialNumber, RepairState.SupplierReturn, LoadData);
        }
        #endregion
        #region 快捷菜单操作(审核管理)
        /// <summary>
        /// CheckYes-审核-选中一行
        /// </summary>
        protected override void CheckYes_ItemClick(object sender, ItemClickEventArgs e) {
            // Order of checks: permission, then a focused row, then user confirmation; any of them
            // failing leaves without contacting the manager.
            if (IsAuthority(CurrentModuleId, ActionType.CheckYes, true) == false) {
                return;
            }
            if (PrimaryKeyValue <= 0) {
                return;
            }
            if (BaseFrm.MsgBox("这些返修网单需要审核吗？", MsgType.Ask) == false) {
                return;
            }
            // The wait dialog is closed in finally, so it closes both after an early return on a
            // failed result and after an exception.
            WaitDialog dialog = new WaitDialog(DialogType.Check);
            try {
                ReturnInfo rModel = SuppReturnOrderManager.CheckYes(PrimaryKeyValue);
                // Only Code 1 counts as success here; any other code, for example 0 or 2, shows
                // the returned message and ends the action.
                if (rModel.Code != 1) {
                    BaseFrm.MsgBox(rModel.Message);
                    return;
                }
                LogWrite(this, MethodBase.GetCurrentMethod(), ActionType.CheckYes, "网单号:" + OrderCode);
                // After reload the focused row's CheckState is read again, so the toolbar reflects
                // the new review state.
                LoadData();
                SetOrderListToolBarState(bmMain, EditStatus.View, CurrentCheck);
            } finally {
                dialog.Close();
            }
        }
        /// <summary>
        /// CheckNo-反审-选择一行 
        /// </summary>
        protected override void CheckNo_ItemClick(object sender, ItemClickEventArgs e) {
            if (IsAuthority(CurrentModuleId, ActionType.CheckNo, true) == false) {
                return;
            }
            if (PrimaryKeyValue <= 0) {
                return;
            }
            if (BaseFrm.MsgBox("这些返修网单需要反审核吗？", MsgType.Ask) == false) {
                return;
            }
            WaitDialog dialog = new WaitDialog(DialogType.NoCheck);
            try {
                // Follows the same order as review, but calls CheckNo; again only Code 1 counts as
                // success.
                ReturnInfo rModel = SuppReturnOrderManager.CheckNo(PrimaryKeyValue);
                if (rModel.Code != 1) {
                    BaseFrm.MsgBox(rModel.Message);
                    return;
                }
                LogWrite(this, MethodBase.GetCurrentMethod(), ActionType.CheckNo, "网单号:" + OrderCode);
                LoadData();
                SetOrderListToolBarState(bmMain, EditStatus.View, CurrentCheck);
            } finally {
                dialog.Close();
            }
        }
        #endregion
        #region 快捷菜单操作(数据编辑)
        /// <summary>
        /// Delete-删除
        /// </summary>
        protected override void Delete_ItemClick(object sender, ItemClickEventArgs e) {
            if (IsAuthority(CurrentModuleId, ActionType.Delete, true) == false) {
                return;
            }
            if (PrimaryKeyValue <= 0) {
                return;
            }
            // The order code is passed as the message with the AskDelete type; anything but a true
            // answer cancels.
            if (BaseFrm.MsgBox(OrderCode, MsgType.AskDelete) != true) {
                return;
            }
            try {
                ReturnInfo rModel = SuppReturnOrderManager.DeleteOrder(PrimaryKeyValue);
                // Unlike review, delete treats any positive Code as success and only zero or below
                // as failure.
                if (rModel.Code <= 0) {
                    BaseFrm.MsgBox(rModel.Message);
                    return;
                }
                // OrderCode is read before LoadData, so the message and the log entry still name
                // the row that was deleted.
                BaseFrm.MsgBox("网单号:" + OrderCode + "已成功删除!");
                LogWrite(this, MethodBase.GetCurrentMethod(), ActionType.Delete, "网单号:" + OrderCode);
                LoadData();
                SetOrderListToolBarState(bmMain, EditStatus.View, CurrentCheck);
            } catch (Exception ex) {

                // Exceptions from the delete path are shown as a message instead of being passed
                // on.
                CommonHelper.ShowErrorMsg(ex.Message);
            }
        }
        #endregion
        #region 快捷菜单操作(打印)
        /// <summary>
        /// ExportXls-导出为xls
        /// </summary>
        protected override void ExportXls_ItemClick(object sender, ItemClickEventArgs e) {
            ExportXls(dgv);
        }
        /// <summary>
        /// ExportXlsx-导出为xlsx格式
        /// </summary>
        protected override void ExportXlsx_ItemClick(object sender, ItemClickEventArgs e) {
            ExportXlsx(dgv);
        }
        /// <summary>
        /// ExportPDF-导出为PDF格式
        /// </summary>
        protected override void ExportPDF_ItemClick(object sender, ItemClickEventArgs e) {
            ExportPDF(dgv);
        }
        /// <summary>
        /// PrintView-打印预览
        /// </summary>
        protected override void PrintView_ItemClick(object sender, ItemClickEventArgs e) {
            if (IsAuthority(CurrentModuleId, ActionType.Print, true) == false) {
                return;
            }
            // The preview and direct print calls differ only in the boolean argument; both pass
            // the current row count, and rows are supplied to the report through the FetchRecord
            // handler.
            Print(CurrentModuleId, LoadRptData, true, dgv.RowCount, -1);
        }
        /// <summary>
        /// Print-直接打印
        /// </summary>
        protected override void Print_ItemClick(object sender, ItemClickEventArgs e) {
            if (IsAuthority(CurrentModuleId, ActionType.Print, true) == false) {
                return;
            }
            Print(CurrentModuleId, LoadRptData, false, dgv.RowCount, -1);
        }
        #endregion
        #region 快捷菜单操作(工具)
        /// <summary>
        /// AddFee-添加费用
        /// </summary>
        protected override void AddFee_ItemClick(object sender, ItemClickEventArgs e) {
            FormHelper.ShowOrderFeeForm(this, dgv, ObjectType.Supplier);
        }
        /// <summary>
        /// AddLog-添加日志
        /// </summary>
        protected override void AddLog_ItemClick(object sender, ItemClickEventArgs e) {
            FormHelper.ShowRepairLogForm(this, SerialNumber, RefreshData);
        }
        /// <summary>
        /// UpdateColumnWidth-将当前列宽设为默认
        /// </summary>
        protected override void UpdateColumnWidth_ItemClick(object sender, ItemClickEventArgs e) {
            GridViewHelper.UpdateColumnWidth(dgv, CurrentModuleId);
        }
        #endregion
        /// <summary>
        /// 快捷菜单-供应商信息资料
        /// </summary>
        protected override void SupplierDetails_ItemClick(object sender, ItemClickEventArgs e) {
            // Looks up the send-to-supplier record by the focused serial number; when none is
            // found the user is asked to select data.
            VSendSupplierOrderList model = SendSuppOrderManager.GetList(this.SerialNumber);
            if (model == null) {
                BaseFrm.MsgBox("请先选择数据!");
                return;
            }
            var frm = new SupplierDetailsFrm(model.SupplierId);
            frm.ShowDialog(this);
        }
        /// <summary>
        /// 快捷菜单-手机信息资料
        /// </summary>
        protected override void ProductDetails_ItemClick(object sender, ItemClickEventArgs e) {
            // A return order must exist for the serial number before the product details form is
            // opened.
            if (SuppReturnOrderManager.GetList(this.SerialNumber) == null) {
                BaseFrm.MsgBox("请先选择数据!");
                return;
            }
            var frm = new ProductDetailsFrm(this.SerialNumber, ObjectType.Supplier);
            frm.ShowDialog(this);
        }
        /// <summary>
        /// CopyCell-复制单元值
        /// </summary>
        protected override void CopyCell_ItemClick(object sender, ItemClickEventArgs e) {
            // Copies the focused cell's value, not the whole row.
            Clipboard.SetDataObject(dgv.GetFocusedValue());
        }
        #endregion
        /// <summary>
        /// 加载默认数据
        /// </summary>
        protected override void LoadDefaultData() {
            dgv.SetIndicatorWidth(50);
            //返修状态
            LoadDataHelper.LoadComboBoxData(cboState, ModuleID.RepairState, true, true, "", TextEditStyles.DisableTextEditor);
            //数据列表显示时间区域
            MyExtensions.LoadDefaultDataListShowDateMode(CurrentModuleId, txtStartDt, txtEndDt, null);
        }
        /// <summary>
        /// 加载数据-数据变更后重新加载
        /// </summary>
        private void LoadData(DataEventArgs e) {
            // Callback form of LoadData that reloads only when the sender reports a change.
            if (e.Changed) {
                LoadData();
            }
        }
        /// <summary>
        /// 加载数据
        /// </summary>
        protected override void LoadData() {
            try {
                // Paging restarts at page one, so the grid list and DJSItems are both replaced
                // rather than appended to.
                PageIndex = 1;
                List<VSupplierReturnOrderList> list = GetDataList();
                gcMain.DataSource = list;
                DJSItems = ToDJSItemFrom(list);
                // TotalCount was just set by the query through its out argument.
                SetCountInfo(lblTotalCount, TotalCount);
                //刷新父窗体控件状态
                RefreshParentData();
                txtSearch.Focus();
            } finally {
                // Runs even when the query throws, so the base form always leaves its loading
                // state.
                SetLoadDataCompleted();
            }
        }

        /// <summary>
        /// 设置窗体状态
        /// </summary>
        private void SetStatus(EditStatus state) {
            txtSearch.Focus();
        }
        #region 快捷菜单(换机单)
        /// <summary>
        /// 编辑查看(orderId参数)
        /// </summary>
        protected override void Edit(int orderId = 0) {
            VSupplierReturnOrderList model = null;
            // Only a positive id is looked up; with 0, model stays null and the plain return form
            // opens in new-order mode.
            if (orderId > 0) {
                model = SuppReturnOrderManager.GetList(orderId);
            }
            // Orders whose ReturnType equals the Exchanged value open in the exchange form; all
            // others, including a failed lookup, use SupplierReturnOrderFrm.
            if (model != null && model.ReturnType == EnumExtensions.GetValue(OrderReturnType.Exchanged)) {
                SupplierExchangedReturnOrderFrm frm1 = new SupplierExchangedReturnOrderFrm(orderId, "");
                frm1.DataChanged += RefreshData;
                frm1.ShowDialog();
                return;
            }
            SupplierReturnOrderFrm frm = new SupplierReturnOrderFrm(orderId, "");
            frm.DataChanged += RefreshData;
            frm.ShowDialog();
        }
        #endregion
        #region 数据取出
        /// <summary>
        /// 取得数据集合
        /// </summary>
        private List<VSupplierReturnOrderList> GetDataList(int pageSize = -1) {
            // -1 stands for the form's PageSize; the report passes int.MaxValue instead to ask for
            // all matching rows.
            if (pageSize == -1) {
                pageSize = PageSize;
            }
            var dealerIds = cboShop.GetCheckedValueList();
            // The supplier ids are read from cboSupplierArea.Tag, split on commas, with an array
            // holding -1 handed over as the default.
            var supplierIds = Utils.ConvertObjectToList(cboSupplierArea.Tag, ",", new int[] { -1 });
            var state = cboState.GetValueToInt();
            // The query also writes TotalCount, so every call, paging and report calls included,
            // updates the total used by the scroll check.
            return SuppReturnOrderManager.GetQueryList(dealerIds, supplierIds, txtStartDt.DateTime, txtEndDt.DateTime, state, txtSearch.Text.Trim(), PageIndex, pageSize, out TotalCount);
        }
        #endregion
        #region LoadRptData
        protected override void ReportFetchRecord() {
            // PageIndex is saved and restored around the full fetch so that a report run does not
            // move the grid's paging position.
            int pageIndex = PageIndex;
            PageIndex = 1;
            // Page one with a page size of int.MaxValue returns every row that matches the current
            // filters, not just the loaded pages.
            DataTable dt = GetDataList(int.MaxValue).ToDataTable();
            PageIndex = pageIndex;
            Report.FillRecordToReport(dt);
        }
        #endregion
        #region 相关方法
        /// <summary>
        /// 相关方法-刷新父窗口数据
        /// </summary>
        private void RefreshParentData() {
            // With no serial number on the focused row, for example an empty grid, the toolbar is
            // left as it is.
            if (this.SerialNumber.HasValue() == false) {
                return;
            }
            SetOrderListToolBarState(bmMain, EditStatus.View, CurrentCheck);
        }

        /// <summary>
        /// 倒计时提醒
        /// </summary>
        private void DJS() {
            // Called from the background worker thread, so it re-enters itself through Invoke; the
            // inner call then runs on the UI thread where InvokeRequired is false.
            if (this.InvokeRequired) {
                this.Invoke((MethodInvoker)(
                    () => {
                        DJS();
                    }
                ));
                return;
            }
            // Grids whose column setup has no PlanCompleteDt column get no countdown update.
            if (dgv.Contains("PlanCompleteDt") == false) {
                return;
            }
            try {
                // Countdowns are applied for the three supplier return states passed here;
                // exceptions during the update are swallowed so that the once-a-second loop keeps
                // running.
                FormHelper.SetCountDownTime(dgv, DJSItems, new int[] { RepairState.SupplierReturn.GetValue(), RepairState.SupplierReturn_ExChanged.GetValue(), RepairState.SupplierReturn_Return.GetValue() });
            } catch {

            }
        }

        /// <summary>
        /// 分离这个线程 去加载符合条件的DJS
        /// </summary>
        private void LoadRemind() {
            // A new BackgroundWorker is created per call, and the form is passed as its argument.
            BackgroundWorker bg = new BackgroundWorker();
            bg.DoWork += LoadRemind_DoWork;
            bg.RunWorkerCompleted += LoadRemind_RunWorkerCompleted;
            bg.RunWorkerAsync(this);
        }

        private void LoadRemind_DoWork(object sender, DoWorkEventArgs e) {
            try {
                // The loop stops once the form is disposed or has lost its handle, and a thrown
                // exception also ends it, so it does not outlive the window.
                while (!this.IsDisposed && this.IsHandleCreated) {
                    DJS();
                    Thread.Sleep(1000);
                }
            } catch {

            }
        }

        private void LoadRemind_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e) {
            if (e.Error != null) {
                // An error reported by the worker is thrown again on the thread that handles
                // completion.
                throw e.Error;
            }
        }

        /// <summary>
        /// 变成需要的形式
        /// </summary>
        private List<DJSItem> ToDJSItemFrom(List<VSupplierReturnOrderList> items) {
            var list1 = new List<DJSItem>();
            foreach (VSupplierReturnOrderList item in items) {
                DJSItem line1 = new DJSItem();
                // A missing StateId falls back to the Init repair state, so every item gets a
                // state value.
                if (item.StateId != null) {
                    line1.StateId = Convert.ToInt32(item.StateId);
                } else {
                    line1.StateId = EnumExtensions.GetValue(RepairState.Init);
                }
                line1.SerialNumber = item.SerialNumber;
                // IsRemind is true only when the row has a planned completion date.
                line1.IsRemind = item.PlanCompleteDt != null;
                line1.CheckState = item.CheckState;
                line1.PlanCompleteDt = item.PlanCompleteDt;
                list1.Add(line1);
            }
            return list1;
        }
        #endregion

        #region 窗体设计器生成的代码
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Disposes the designer container, which owns the bar manager, dock manager, popup menus
        /// and timer created with it.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the query panel, the grid and the bar manager, and wires the grid and filter
        /// events to the handlers above.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SupplierReturnOrderListFrm));
            this.bmMain = new DevExpress.XtraBars.BarManager(this.components);
            this.barMain = new DevExpress.XtraBars.Bar();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.dockManager1 = new DevExpress.XtraBars.Docking.DockManager(this.components);
            this.pnlQuery = new DevExpress.XtraEditors.PanelControl();
            this.cboShop = new DevExpress.XtraEditors.CheckedComboBoxEdit();
            this.lblTotalCount = new DevExpress.XtraEditors.LabelControl();
            this.cboSupplierArea = new DevExpress.XtraEditors.ComboBoxEdit();
            this.btnQuickQuery = new DevExpress.XtraEditors.DropDownButton();
            this.popQuickQuery = new DevExpress.XtraBars.PopupMenu(this.components);
            this.txtSearch = new DevExpress.XtraEditors.TextEdit();
            this.btnQuery = new DevExpress.XtraEditors.SimpleButton();
            this.lblTo = new DevExpress.XtraEditors.LabelControl();
            this.lblDt = new DevExpress.XtraEditors.LabelControl();
            this.cboState = new DevExpress.XtraEditors.ComboBoxEdit();
            this.txtEndDt = new DevExpress.XtraEditors.DateEdit();
            this.txtStartDt = new DevExpress.XtraEditors.DateEdit();
            this.gcMain = new DevExpress.XtraGrid.GridControl();
            this.dgv = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.tmrDJS = new System.Windows.Forms.Timer(this.components);
            this.popRight = new DevExpress.XtraBars.PopupMenu(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.bmMain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dockManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlQuery)).BeginInit();
            this.pnlQuery.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cboShop.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboSupplierArea.Properties)).BeginInit();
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
            this.bmMain.DockManager = this.dockManager1;
            this.bmMain.Form = this;
            this.bmMain.MainMenu = this.barMain;
            this.bmMain.MaxItemId = 33;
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
            // dockManager1
            // 
            this.dockManager1.Form = this;
            this.dockManager1.MenuManager = this.bmMain;
            this.dockManager1.TopZIndexControls.AddRange(new string[] {
            "DevExpress.XtraBars.BarDockControl",
            "DevExpress.XtraBars.StandaloneBarDockControl",
            "System.Windows.Forms.StatusBar",
            "System.Windows.Forms.MenuStrip",
            "System.Windows.Forms.StatusStrip",
            "DevExpress.XtraBars.Ribbon.RibbonStatusBar",
            "DevExpress.XtraBars.Ribbon.RibbonControl",
            "DevExpress.XtraBars.Navigation.OfficeNavigationBar"});
            // 
            // pnlQuery
            // 
            this.pnlQuery.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pnlQuery.Controls.Add(this.cboShop);
            this.pnlQuery.Controls.Add(this.lblTotalCount);
            this.pnlQuery.Controls.Add(this.cboSupplierArea);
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
            this.lblTotalCount.Location = new System.Drawing.Point(1132, 0);
            this.lblTotalCount.Name = "lblTotalCount";
            this.lblTotalCount.Padding = new System.Windows.Forms.Padding(0, 0, 10, 0);
            this.lblTotalCount.Size = new System.Drawing.Size(132, 36);
            this.lblTotalCount.TabIndex = 13;
            this.lblTotalCount.Text = "共0条记录";
            // 
            // cboSupplierArea
            // 
            this.cboSupplierArea.Location = new System.Drawing.Point(389, 9);
            this.cboSupplierArea.Name = "cboSupplierArea";
            this.cboSupplierArea.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cboSupplierArea.Size = new System.Drawing.Size(138, 20);
            this.cboSupplierArea.TabIndex = 12;
            this.cboSupplierArea.TabStop = false;
            this.cboSupplierArea.TextChanged += new System.EventHandler(this.cboSupplierArea_TextChanged);
            // 
            // btnQuickQuery
            // 
            this.btnQuickQuery.DropDownArrowStyle = DevExpress.XtraEditors.DropDownArrowStyle.Hide;
            this.btnQuickQuery.DropDownControl = this.popQuickQuery;
            this.btnQuickQuery.Image = ResImage.Quick;
            this.btnQuickQuery.ImageIndex = 1;
            this.btnQuickQuery.Location = new System.Drawing.Point(855, 7);
            this.btnQuickQuery.MenuManager = this.bmMain;
            this.btnQuickQuery.Name = "btnQuickQuery";
            this.btnQuickQuery.Size = new System.Drawing.Size(100, 23);
            this.btnQuickQuery.TabIndex = 8;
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
            this.txtSearch.Location = new System.Drawing.Point(630, 9);
            this.txtSearch.Name = "txtSearch";
            this.txtSearch.Size = new System.Drawing.Size(135, 20);
            this.txtSearch.TabIndex = 0;
            this.txtSearch.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtSearch_KeyDown);
            // 
            // btnQuery
            // 
            this.btnQuery.Image = ResImage.search;
            this.btnQuery.Location = new System.Drawing.Point(770, 7);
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
            this.lblTo.Text = "至";
            // 
            // lblDt
            // 
            this.lblDt.Location = new System.Drawing.Point(15, 12);
            this.lblDt.Name = "lblDt";
            this.lblDt.Size = new System.Drawing.Size(48, 14);
            this.lblDt.TabIndex = 2;
            this.lblDt.Text = "返修日期";
            // 
            // cboState
            // 
            this.cboState.Location = new System.Drawing.Point(533, 9);
            this.cboState.Name = "cboState";
            this.cboState.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cboState.Size = new System.Drawing.Size(21, 20);
            this.cboState.TabIndex = 0;
            this.cboState.TabStop = false;
            this.cboState.Visible = false;
            this.cboState.SelectedIndexChanged += new System.EventHandler(this.cboState_SelectedIndexChanged);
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
            this.gcMain.DoubleClick += new System.EventHandler(this.gcMain_DoubleClick);
            this.gcMain.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dgv_MouseDown);
            // 
            // dgv
            // 
            this.dgv.GridControl = this.gcMain;
            this.dgv.Name = "dgv";
            this.dgv.OptionsView.ShowGroupPanel = false;
            this.dgv.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.dgv_FocusedRowChanged);
            this.dgv.TopRowChanged += new System.EventHandler(this.dgv_TopRowChanged);
            this.dgv.ColumnWidthChanged += new DevExpress.XtraGrid.Views.Base.ColumnEventHandler(this.dgv_ColumnWidthChanged);
            // 
            // tmrDJS
            // 
            this.tmrDJS.Enabled = true;
            this.tmrDJS.Interval = 1000;
            // 
            // popRight
            // 
            this.popRight.Manager = this.bmMain;
            this.popRight.Name = "popRight";
            // 
            // SupplierReturnOrderListFrm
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
            this.Name = "SupplierReturnOrderListFrm";
            this.Text = "SupplierReturnOrderListFrm";
            this.Load += new System.EventHandler(this.SupplierReturnOrderListFrm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.bmMain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dockManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlQuery)).EndInit();
            this.pnlQuery.ResumeLayout(false);
            this.pnlQuery.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cboShop.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboSupplierArea.Properties)).EndInit();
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
        private DevExpress.XtraGrid.Views.Grid.GridView dgv;
        /// <summary>
        /// Enabled with a 1000 ms interval in the designer; the countdown refresh itself is driven
        /// by the background loop in LoadRemind_DoWork.
        /// </summary>
        private System.Windows.Forms.Timer tmrDJS;
        private DevExpress.XtraEditors.DropDownButton btnQuickQuery;
        private DevExpress.XtraBars.PopupMenu popQuickQuery;
        private DevExpress.XtraBars.PopupMenu popRight;
        private DevExpress.XtraEditors.ComboBoxEdit cboSupplierArea;
        private DevExpress.XtraEditors.LabelControl lblTotalCount;
        private DevExpress.XtraBars.Docking.DockManager dockManager1;
        /// <summary>
        /// Multi-select shop filter; its checked values become the dealer id list in GetDataList.
        /// </summary>
        private DevExpress.XtraEditors.CheckedComboBoxEdit cboShop;
        #endregion
    }
}
