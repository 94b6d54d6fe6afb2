/*
 * Shows a paged, filterable grid of orders sent to customers, with toolbar actions to create,
 * edit, approve, un-approve, delete, print and export them. LoadData resets PageIndex to 1 and
 * replaces the grid's list. dgv_TopRowChanged appends the next page into that same list once the
 * last row scrolls into view. GetDataList builds each query from the filter controls and
 * overwrites TotalCount through its out parameter. Row actions read the focused row through the
 * OrderId, SerialNumber, OrderCode and CheckState columns. Every load or page append rebuilds
 * DJSItems, the snapshot that the countdown code in DJS reads.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraPrinting;
using ZalbeRio.BLL;
using System.Data.SqlClient;
using ZalbeRio.Common;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList;
using DevExpress.XtraBars;
using System.Reflection;
using ZalbeRio.DevControlEx;

namespace RaldeRel
{
    /// <summary>
    /// 发送备件列表
    /// </summary>
    public class SendCustomerOrderListFrm : BaseListFrm
    {
        #region 字段
        /// <summary>
        /// Countdown snapshot of the rows currently in the grid, one entry per row. It is rebuilt
        /// by LoadData and by every page append so that DJS sees the same rows as the grid.
        /// </summary>
        List<DJSItem> DJSItems;
        #endregion
        #region 属性

        protected override string PrimaryKeyName
        {
            get { return "OrderId"; }
        }
        protected override int PrimaryKeyValue
        {
            // Order id of the focused row; the action handlers do nothing when this is zero or
            // less.
            get { return dgv.GetIntValue(this.PrimaryKeyName); }
        }

        private string SerialNumber
        {
            get { return dgv.GetStringValue("SerialNumber"); }
        }
        private string OrderCode
        {
            get { return dgv.GetStringValue("OrderCode"); }
        }

        protected override string CurrentModuleId
        {
            get { return ModuleID.SendCustomerOrderList; }
        }

        /// <summary>
        /// Approval flag of the focused row. It is nullable and goes as is to
        /// SetOrderListToolBarState to choose which toolbar items are enabled.
        /// </summary>
        private bool? CurrentCheck
        {
            get { return dgv.GetBoolValue("CheckState"); }
        }
        #endregion
        public SendCustomerOrderListFrm()
        {
            InitializeComponent();
            // The report object and its FetchRecord hook are set up here so that ReportFetchRecord
            // fills the report each time it asks for records.
            this.Report = new grproLib.GridppReportClass();
            this.Report.FetchRecord += ReportFetchRecord;
            // Navigation items, the top toolbar and the right-click popup are all built from the
            // same module id.
            BarHelper.LoadNavItems(bmMain, this, CurrentModuleId);
            BarHelper.LoadBarItem(barMain, bmMain, CurrentModuleId, BarType.Top);
            BarHelper.LoadBarItem(popRight, bmMain, CurrentModuleId, BarType.Right);
        }
        private void SendCustomerOrderListFrm_Load(object sender, EventArgs e)
        {
            // Returns early in the designer, so the designer never runs the data loading below.
            if (this.DesignMode)
                return;
            LoadDataHelper.LoadRepairUser(dgv);
            this.InitGridView(dgv, this.CurrentModuleId);
            SetFromInfo(this, CurrentModuleItem);
        }

        #region 控件事件

        private void dgv_TopRowChanged(object sender, EventArgs e)
        {
            // Scroll-driven paging, which goes on only when the last loaded row is visible and
            // fewer rows are loaded than the server reported. Example: with a page size of 50 and
            // TotalCount 120, scrolling loads pages 2 and 3 (50, then 100, then 120 rows), and
            // after that RowCount >= TotalCount stops it.
            if (dgv.IsRowVisible(dgv.RowCount - 1) != DevExpress.XtraGrid.Views.Grid.RowVisibleState.Visible)
                return;
            if (dgv.RowCount >= this.TotalCount)
                return;
            PageIndex++;
            var oldData = gcMain.DataSource as List<VSendCustomerOrderList>;
            var data = this.GetDataList();
            // An empty page rolls PageIndex back, so a later scroll asks for the same page again
            // instead of skipping it.
            if (data.Count() <= 0)
                PageIndex--;
            // Appends in place to the list instance bound in LoadData, and RefreshDataSource then
            // makes the grid show the new rows.
            oldData.AddRange(data);
            gcMain.RefreshDataSource();
            this.DJSItems = ToDJSItemFrom(oldData);
        }
        private void dgv_MouseDown(object sender, MouseEventArgs e)
        {
            // Shows the popRight context menu for the grid.
            ShowPopMenuList(e, this.bmMain, this.dgv, this.popRight);
        }
        private void dgv_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            // Keeps the toolbar state in line with the newly focused row.
            RefreshParentData();
        }
        protected override void gcMain_DoubleClick(object sender, EventArgs e)
        {
            Modify_ItemClick(null, null);
        }
        protected override void dgv_ColumnWidthChanged(object sender, ColumnEventArgs e)
        {
            SetColumnWidth(this.CurrentModuleId, e);
        }
        #endregion

        #region 控件刷新
        /// <summary>
        /// 刷新列表
        /// </summary>
        protected override void RefreshGrid(DataEventArgs e)
        {
            if (!this.DesignMode)
            {
                // A reload happens only when the event reports a change, but the grid view is set
                // up again either way.
                if (e.Changed)
                {
                    this.LoadData();
                }
            }
            this.InitGridView(dgv, this.CurrentModuleId);
        }
        #endregion

        #region 控件KeyDown事件

        private void txtSearch_KeyDown(object sender, KeyEventArgs e)
        {
            // Pressing Return in the search box runs the same handler as the query button.
            this.ExecuteKeyDownEvent(btnQuery_Click, e, Keys.Return);
        }
        #endregion

        #region 查询事件

        protected override void ViewToday_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The shared helper sets the start and end date editors for the chosen period and
            // receives LoadData as its callback; the other View handlers differ only in the period
            // they pass.
            MyExtensions.SetDataListShowDateMode(DataListShowDateMode.Today, this.CurrentModuleId, txtStartDt, txtEndDt, LoadData);
        }

        protected override void ViewWeek_ItemClick(object sender, ItemClickEventArgs e)
        {
            MyExtensions.SetDataListShowDateMode(DataListShowDateMode.ThisWeek, this.CurrentModuleId, txtStartDt, txtEndDt, LoadData);
        }

        protected override void ViewMonth_ItemClick(object sender, ItemClickEventArgs e)
        {
            MyExtensions.SetDataListShowDateMode(DataListShowDateMode.ThisMonth, this.CurrentModuleId, txtStartDt, txtEndDt, LoadData);
        }

        protected override void ViewSeason_ItemClick(object sender, ItemClickEventArgs e)
        {
            MyExtensions.SetDataListShowDateMode(DataListShowDateMode.ThisSeason, this.CurrentModuleId, txtStartDt, txtEndDt, LoadData);
        }

        protected override void ViewYear_ItemClick(object sender, ItemClickEventArgs e)
        {
            MyExtensions.SetDataListShowDateMode(DataListShowDateMode.ThisYear, this.CurrentModuleId, txtStartDt, txtEndDt, LoadData);
        }

        protected override void ViewLastWeek_ItemClick(object sender, ItemClickEventArgs e)
        {
            MyExtensions.SetDataListShowDateMode(DataListShowDateMode.LastWeek, this.CurrentModuleId, txtStartDt, txtEndDt, LoadData);
        }

        protected override void ViewLastMonth_ItemClick(object sender, ItemClickEventArgs e)
        {
            MyExtensions.SetDataListShowDateMode(DataListShowDateMode.LastMonth, this.CurrentModuleId, txtStartDt, txtEndDt, LoadData);
        }
        #endregion

        #region 查询事件
        /// <summary>
        /// Any change to a filter control runs the query again straight away.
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
        #region 工具条事件
        /// <summary>
        /// 新增
        /// </summary>
        protected override void Exchange_ItemClick(object sender, ItemClickEventArgs e)
        {
            // An order id of 0 opens the exchange form for a new record. DataChanged is hooked
            // before the modal ShowDialog so that a save inside the dialog refreshes this list.
            SendExchangedCustomerOrderFrm frm = new SendExchangedCustomerOrderFrm(0, "");
            frm.DataChanged += RefreshData;
            frm.ShowDialog();
        }

        /// <summary>
        /// 添加问题
        /// </summary>
        protected override void AddRepairItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            FormHelper.ShowProductProblem(SerialNumber, RepairState.SendCust, LoadData);
        }

        /// <summary>
        /// The checks run in this order: permission, then a focused row, then user confirmation.
        /// The wait dialog appears only after all three pass, and the finally block closes it on
        /// every path, including the early return.
        /// </summary>
        protected override void CheckYes_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (!IsAuthority(CurrentModuleId, ActionType.CheckYes))
                return;
            if (PrimaryKeyValue <= 0)
                return;
            if (!IsAskCheck())
                return;
            WaitDialog dialog = new WaitDialog(DialogType.Check);
            try
            {
                ReturnInfo info = SendCustOrderManager.CheckYes(this.PrimaryKeyValue);
                // Only a result code of exactly 1 counts as success; any other code just shows the
                // server message.
                if (info.Code != 1)
                {
                    MsgBox(info.Message, MsgType.Msg);
                    return;
                }
                // The log is written before LoadData because OrderCode reads whichever row has
                // focus, and that can change after the reload.
                this.LogWrite(this, System.Reflection.MethodInfo.GetCurrentMethod(), ActionType.CheckYes, "单号[" + this.OrderCode);
                this.LoadData();
                // Reads CurrentCheck after the reload, so the toolbar follows the row that has
                // focus once the grid is refreshed.
                SetOrderListToolBarState(this.bmMain, EditStatus.View, this.CurrentCheck);
            }
            finally
            {
                dialog.Close();
            }
        }
        protected override void CheckNo_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (!IsAuthority(CurrentModuleId, ActionType.CheckNo))
                return;
            if (PrimaryKeyValue <= 0)
                return;
            // Un-approval asks its own confirmation text rather than IsAskCheck, but otherwise
            // follows the same sequence as CheckYes.
            if (!MsgBox("请确认是否取消审核！", MsgType.Ask))
                return;
            WaitDialog dialog = new WaitDialog(DialogType.NoCheck);
            try
            {
                ReturnInfo info = SendCustOrderManager.CheckNo(this.PrimaryKeyValue);
                if (info.Code != 1)
                {
                    MsgBox(info.Message, MsgType.Msg);
                    return;
                }
                this.LogWrite(this, System.Reflection.MethodInfo.GetCurrentMethod(), ActionType.CheckNo, "单号[" + this.OrderCode);
                this.LoadData();
                SetOrderListToolBarState(this.bmMain, EditStatus.View, this.CurrentCheck);
            }
            finally
            {
                dialog.Close();
            }
        }

        /// <summary>
        /// 删除
        /// </summary>
        protected override void Delete_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (!IsAuthority(CurrentModuleId, ActionType.Delete))
                return;
            if (PrimaryKeyValue <= 0)
                return;
            if (!MsgBox(this.OrderCode, MsgType.AskDelete))
                return;
            try
            {
                ReturnInfo info = SendCustOrderManager.DeleteOrder(this.PrimaryKeyValue);
                // Deletion treats any positive code as success, unlike the approval handlers,
                // which require exactly 1.
                if (info.Code <= 0)
                {
                    MsgBox(info.Message, MsgType.Msg);
                    return;
                }
                // The success message and the log both read OrderCode before LoadData replaces the
                // rows.
                MsgBox("单号[" + this.OrderCode + "]的返修单已经删除成功！", MsgType.Msg);
                this.LogWrite(this, System.Reflection.MethodInfo.GetCurrentMethod(), ActionType.Delete, "单号[" + this.OrderCode);
                this.LoadData();
                SetOrderListToolBarState(this.bmMain, EditStatus.View, this.CurrentCheck);
            }
            catch (Exception ex)
            {
                // Exceptions from the delete call or the reload are shown to the user instead of
                // being passed on.
                CommonHelper.ShowErrorMsg(ex.Message);
            }
        }

        /// <summary>
        /// 查询
        /// </summary>
        protected override void Query_ItemClick(object sender, ItemClickEventArgs e)
        {
        }

        /// <summary>
        /// 导出XLS
        /// </summary>
        protected override void ExportXls_ItemClick(object sender, ItemClickEventArgs e)
        {
            ExportXls(this.dgv);
        }
        /// <summary>
        /// 导出XLSX
        /// </summary>
        protected override void ExportXlsx_ItemClick(object sender, ItemClickEventArgs e)
        {
            ExportXlsx(this.dgv);
        }

        /// <summary>
        /// 导出PDF
        /// </summary>
        protected override void ExportPDF_ItemClick(object sender, ItemClickEventArgs e)
        {
            ExportPDF(this.dgv);
        }

        /// <summary>
        /// 打印预览
        /// </summary>
        protected override void PrintView_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (!this.IsAuthority(this.CurrentModuleId, ActionType.Print))
                return;
            // Preview and direct print make the same call and differ only in the boolean flag. The
            // current row count is passed as well.
            this.Print(this.CurrentModuleId, LoadRptData, true, dgv.RowCount, -1);
        }

        /// <summary>
        /// 打印
        /// </summary>
        protected override void Print_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (!this.IsAuthority(this.CurrentModuleId, ActionType.Print))
                return;
            this.Print(this.CurrentModuleId, LoadRptData, false, dgv.RowCount, -1);
        }
        protected override void AddFee_ItemClick(object sender, ItemClickEventArgs e)
        {
            FormHelper.ShowOrderFeeForm(this, dgv, ObjectType.Customer);
        }
        protected override void AddLog_ItemClick(object sender, ItemClickEventArgs e)
        {
            FormHelper.ShowRepairLogForm(this, this.SerialNumber, this.RefreshData);
        }
        protected override void UpdateColumnWidth_ItemClick(object sender, ItemClickEventArgs e)
        {
            GridViewHelper.UpdateColumnWidth(dgv, this.CurrentModuleId);//修改列宽
        }
        protected override void CustomerDetails_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The customer is looked up by the focused serial number, first among sent orders. If
            // that record has no CustomerId, the customer return order for the same serial number
            // supplies it.
            VSendCustomerOrderList vList = SendCustOrderManager.GetList(SerialNumber);
            if (vList == null)
            {
                MsgBox("没有关联客户！");
                return;
            }
            int? customerId = vList.CustomerId;
            if (customerId == null)
            {
                VCustomerReturnOrderList cModel = CustomerReturnOrderManager.GetList(SerialNumber);
                if (cModel == null)
                {
                    MsgBox("没有关联客户！");
                    return;
                }
                customerId = cModel.CustomerId;
            }
            new CustomerDetailsFrm(customerId.Value).ShowDialog(this);
        }
        protected override void ProductDetails_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Product details open only when a customer return order exists for the focused serial
            // number.
            if (CustomerReturnOrderManager.GetList(SerialNumber) == null)
            {
                MsgBox("没有关联客户！");
                return;
            }
            new ProductDetailsFrm(SerialNumber, ObjectType.Customer).ShowDialog(this);
        }
        protected override void CopyCell_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Copies the value of the focused grid cell to the clipboard.
            Clipboard.SetDataObject(dgv.GetFocusedValue());
        }
        #endregion

        #region 自定义方法
        private void tvwLeft_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
        }

        protected override void LoadDefaultData()
        {
            // Widens the row indicator column to 50 pixels.
            dgv.SetIndicatorWidth(50);
            //加载日期显示模式
            MyExtensions.LoadDefaultDataListShowDateMode(this.CurrentModuleId, txtStartDt, txtEndDt, null);
        }

        /// <summary>
        /// Adapter for callbacks that carry a change flag; it reloads only when something changed.
        /// </summary>
        private void LoadData(DataEventArgs e)
        {
            if (e.Changed)
                this.LoadData();
        }

        protected override void LoadData()
        {
            WaitDialog waitDialog = new WaitDialog();
            try
            {
                // Resetting to page 1 restarts the scroll paging, because the bound list below is
                // replaced instead of appended to.
                PageIndex = 1;
                List<VSendCustomerOrderList> dataList = GetDataList();
                gcMain.DataSource = dataList;
                this.DJSItems = ToDJSItemFrom(dataList);
                // TotalCount here is the count that the GetDataList call just above wrote through
                // its out parameter.
                SetCountInfo(lblTotalCount, TotalCount);
                RefreshParentData();
                txtSearch.Focus();
            }
            finally
            {
                waitDialog.Close();
                // IsLoadDefaultData is set in finally, so it becomes true even when the query
                // throws.
                IsLoadDefaultData = true;
            }
        }

        private void SetStatus(EditStatus state)
        {
            int rowCount = dgv.RowCount;

            txtSearch.Focus();
        }

        /// <summary>
        /// The form to open is chosen from the record found by the focused row's SerialNumber, not
        /// by orderId. Orders whose ReturnType equals OrderReturnType.Exchanged open the exchange
        /// form, and all others open the standard send form.
        /// </summary>
        protected override void Edit(int orderId = 0)
        {
            if (orderId <= 0)
                return;
            VSendCustomerOrderList model = SendCustOrderManager.GetList(SerialNumber);
            if (model == null)
                return;
            int returnType = OrderReturnType.Exchanged.GetValue();
            if (model.ReturnType == returnType)
            {
                SendExchangedCustomerOrderFrm frm = new SendExchangedCustomerOrderFrm(orderId, "");
                frm.DataChanged += RefreshData;
                frm.ShowDialog();
                return;
            }
            SendCustomerOrderFrm frmSend = new SendCustomerOrderFrm(orderId, "");
            frmSend.DataChanged += RefreshData;
            frmSend.ShowDialog();
        }

        private List<VSendCustomerOrderList> GetDataList(int pageSize = -1)
        {
            // A pageSize of -1 means the form's PageSize; ReportFetchRecord passes int.MaxValue to
            // get every row as one page.
            if (pageSize == -1)
                pageSize = this.PageSize;
            
            List<int> shopIds    = cboShop.GetCheckedValueList(false);
            // Customer ids come from the comma-separated Tag of cboCustomerArea, with { -1 }
            // passed as the fallback list.
            List<int> customerId = Utils.ConvertObjectToList(((Control)cboCustomerArea).Tag, ",", new int[] { -1 });
            int?      state      = cboState.GetValueToInt();
            // PageIndex chooses which page to fetch, and TotalCount is overwritten with the
            // server's total on every call.
            return SendCustOrderManager.GetQueryList(shopIds, customerId,
                txtStartDt.DateTime, txtEndDt.DateTime, state,
                txtSearch.Text.Trim(), this.PageIndex, pageSize, out this.TotalCount);
        }
        /// <summary>
        /// 加载打印数据
        /// </summary>
        protected override void ReportFetchRecord()
        {
            // Saves the paging position, fetches everything as page 1, and restores the saved
            // index in finally. This keeps scroll paging on the right page even if the query
            // throws.
            int pageIndex = this.PageIndex;
            DataTable table;
            try
            {
                this.PageIndex = 1;
                table = GetDataList(int.MaxValue).ToDataTable();
            }
            finally
            {
                this.PageIndex = pageIndex;
            }
            Utility.FillRecordToReport(Report, table);
        }

        private void RefreshParentData()
        {
            // The toolbar is updated only when the focused row has a serial number.
            if (!SerialNumber.HasValue())
                return;
            SetOrderListToolBarState(this.bmMain, EditStatus.View, this.CurrentCheck);
        }
        #region 倒数计时
        private void DJS()
        {
            // Calls from a background thread are marshalled to the UI thread through avi, which
            // calls DJS again there, because the grid may be touched only on its own thread.
            if (this.InvokeRequired)
            {
                this.Invoke(new System.Windows.Forms.MethodInvoker(avi));
                return;
            }
            // The countdown needs the PlanCompleteDt column; without it nothing is drawn.
            if (!this.dgv.Contains("PlanCompleteDt"))
                return;
            try
            {
                // Countdown display is applied for rows in the three send-to-customer repair
                // states passed here. Any exception from it is swallowed so that repeated calls
                // keep going.
                FormHelper.SetCountDownTime(
                            dgv,
                            DJSItems,
                            new int[]
                            {
                                RepairState.SendCust.GetValue(),
                                RepairState.SendCust_ExChanged.GetValue(),
                                RepairState.SendCust_Return.GetValue()
                            });
            }
            catch
            {
            }
        }
        private void avi()
        {
            DJS();
        }
        private void LoadRemind()
        {
            BackgroundWorker loadDataworker = new BackgroundWorker();
            loadDataworker.DoWork += LoadRemind_DoWork;
            loadDataworker.RunWorkerCompleted += LoadRemind_RunWorkerCompleted;
            // The form is passed as the worker argument, and DoWork then repeats DJS once a second
            // until an exception ends the loop.
            loadDataworker.RunWorkerAsync(this);
        }
        private void LoadRemind_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                while (true)
                {
                    DJS();
                    Thread.Sleep(1000);
                }
            }
            catch { }
        }
        private void LoadRemind_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Passes on any error the worker reported when it finished.
            if (e.Error != null)
                throw e.Error;
        }

        /// <summary>
        /// Builds one countdown entry per grid row, and an empty list gives an empty result. A row
        /// with a null StateId gets RepairState.Init, and IsRemind is true only when the row has a
        /// PlanCompleteDt.
        /// </summary>
        private List<DJSItem> ToDJSItemFrom(List<VSendCustomerOrderList> items)
        {
            List<DJSItem> _resultData = new List<DJSItem>();
            foreach (VSendCustomerOrderList item in items)
            {
                DJSItem _item = new DJSItem();
                if (item.StateId != null)
                {
                    _item.StateId = item.StateId.Value;
                }
                else
                {
                    _item.StateId = RepairState.Init.GetValue();
                }

                _item.SerialNumber = item.SerialNumber;
                _item.IsRemind = item.PlanCompleteDt != null;
                _item.CheckState = item.CheckState;
                _item.PlanCompleteDt = item.PlanCompleteDt;
                _resultData.Add(_item);
            }
            return _resultData;
        }
        #endregion

        private void cboCustomerName_TextChanged(object sender, EventArgs e)
        {
            // Reloads directly with LoadData instead of going through the query button handler.
            this.LoadData();
        }
        #endregion

        #region Windows Form Designer generated code
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer's component container, which owns bmMain, the popup menus and
            // the timer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.    
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SendCustomerOrderListFrm));
            this.bmMain = new DevExpress.XtraBars.BarManager(this.components);
            this.barMain = new DevExpress.XtraBars.Bar();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.pnlQuery = new DevExpress.XtraEditors.PanelControl();
            this.cboCustomerArea = new DevExpress.XtraEditors.ComboBoxEdit();
            this.txtSearch = new DevExpress.XtraEditors.TextEdit();
            this.btnQuery = new DevExpress.XtraEditors.SimpleButton();
            this.lblTo = new DevExpress.XtraEditors.LabelControl();
            this.lblDt = new DevExpress.XtraEditors.LabelControl();
            this.cboState = new DevExpress.XtraEditors.ComboBoxEdit();
            this.txtEndDt = new DevExpress.XtraEditors.DateEdit();
            this.txtStartDt = new DevExpress.XtraEditors.DateEdit();
            this.cboShop = new DevExpress.XtraEditors.CheckedComboBoxEdit();
            this.gcMain = new DevExpress.XtraGrid.GridControl();
            this.dgv = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.tmrDJS = new System.Windows.Forms.Timer(this.components);
            this.btnQuickQuery = new DevExpress.XtraEditors.DropDownButton();
            this.popQuickQuery = new DevExpress.XtraBars.PopupMenu(this.components);
            this.popRight = new DevExpress.XtraBars.PopupMenu(this.components);
            this.lblTotalCount = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.bmMain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlQuery)).BeginInit();
            this.pnlQuery.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cboCustomerArea.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSearch.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboState.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEndDt.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEndDt.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStartDt.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStartDt.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboShop.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcMain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgv)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popQuickQuery)).BeginInit();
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
            this.bmMain.MaxItemId = 34;
            // 
            // barMain
            // 
            this.barMain.BarName = "主菜单";
            this.barMain.DockCol = 0;
            this.barMain.DockRow = 0;
            this.barMain.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.barMain.FloatLocation = new System.Drawing.Point(88, 170);
            this.barMain.OptionsBar.MultiLine = true;
            this.barMain.OptionsBar.UseWholeRow = true;
            this.barMain.Text = "主菜单";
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
            this.pnlQuery.Controls.Add(this.lblTotalCount);
            this.pnlQuery.Controls.Add(this.cboCustomerArea);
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
            // cboCustomerArea
            // 
            this.cboCustomerArea.Location = new System.Drawing.Point(389, 9);
            this.cboCustomerArea.Name = "cboCustomerArea";
            this.cboCustomerArea.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cboCustomerArea.Size = new System.Drawing.Size(138, 20);
            this.cboCustomerArea.TabIndex = 9;
            this.cboCustomerArea.TabStop = false;
            this.cboCustomerArea.SelectedIndexChanged += new System.EventHandler(this.cboShop_SelectedIndexChanged);
            this.cboCustomerArea.TextChanged += new System.EventHandler(this.cboCustomerArea_TextChanged);
            // 
            // txtSearch
            // 
            this.txtSearch.Location = new System.Drawing.Point(534, 9);
            this.txtSearch.Name = "txtSearch";
            this.txtSearch.Size = new System.Drawing.Size(135, 20);
            this.txtSearch.TabIndex = 0;
            this.txtSearch.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtSearch_KeyDown);
            // 
            // btnQuery
            // 
            this.btnQuery.Image = global::RaldeRel.ResImage.search;
            this.btnQuery.Location = new System.Drawing.Point(675, 8);
            this.btnQuery.Name = "btnQuery";
            this.btnQuery.Size = new System.Drawing.Size(75, 23);
            this.btnQuery.TabIndex = 1;
            this.btnQuery.Text = "刷新(&X)";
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
            this.lblDt.Text = "时间范围";
            // 
            // cboState
            // 
            this.cboState.Location = new System.Drawing.Point(373, 16);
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
            // dgv
            // 
            this.dgv.GridControl = this.gcMain;
            this.dgv.Name = "dgv";
            this.dgv.OptionsView.ShowGroupPanel = false;
            this.dgv.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.dgv_FocusedRowChanged);
            this.dgv.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dgv_MouseDown);
            this.dgv.ColumnWidthChanged += new DevExpress.XtraGrid.Views.Base.ColumnEventHandler(this.dgv_ColumnWidthChanged);
            this.dgv.TopRowChanged += new System.EventHandler(this.dgv_TopRowChanged);
            // 
            // tmrDJS
            // 
            this.tmrDJS.Enabled = true;
            this.tmrDJS.Interval = 1000;
            // 
            // btnQuickQuery
            // 
            this.btnQuickQuery.DropDownArrowStyle = DevExpress.XtraEditors.DropDownArrowStyle.Hide;
            this.btnQuickQuery.DropDownControl = this.popQuickQuery;
            this.btnQuickQuery.Image = global::RaldeRel.ResImage.Quick;
            this.btnQuickQuery.ImageIndex = 0;
            this.btnQuickQuery.Location = new System.Drawing.Point(756, 8);
            this.btnQuickQuery.MenuManager = this.bmMain;
            this.btnQuickQuery.Name = "btnQuickQuery";
            this.btnQuickQuery.Size = new System.Drawing.Size(100, 23);
            this.btnQuickQuery.TabIndex = 6;
            this.btnQuickQuery.TabStop = false;
            this.btnQuickQuery.Text = "快捷查询(&Q)";
            // 
            // popQuickQuery
            // 
            this.popQuickQuery.Manager = this.bmMain;
            this.popQuickQuery.MinWidth = 100;
            this.popQuickQuery.Name = "popQuickQuery";
            // 
            // popRight
            // 
            this.popRight.Manager = this.bmMain;
            this.popRight.Name = "popRight";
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
            this.lblTotalCount.TabIndex = 10;
            this.lblTotalCount.Text = "共N条数据";
            // 
            // SendCustomerOrderListFrm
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
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.IconOptions.Icon")));
            this.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.Name = "SendCustomerOrderListFrm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "SendCustomerOrderListFrm";
            this.Load += new System.EventHandler(this.SendCustomerOrderListFrm_Load);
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

        private System.ComponentModel.IContainer components = null;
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
        /// <summary>
        /// Hidden in the designer, yet its value still feeds the state filter in GetDataList.
        /// </summary>
        private DevExpress.XtraEditors.ComboBoxEdit cboState;
        private DevExpress.XtraEditors.DateEdit txtEndDt;
        private DevExpress.XtraEditors.DateEdit txtStartDt;
        private DevExpress.XtraGrid.GridControl gcMain;
        private DevExpress.XtraGrid.Views.Grid.GridView dgv;
        private System.Windows.Forms.Timer tmrDJS;
        private DevExpress.XtraEditors.DropDownButton btnQuickQuery;
        private DevExpress.XtraBars.PopupMenu popQuickQuery;
        private DevExpress.XtraBars.PopupMenu popRight;
        /// <summary>
        /// Its Tag holds the comma-separated customer ids that GetDataList parses.
        /// </summary>
        private DevExpress.XtraEditors.ComboBoxEdit cboCustomerArea;
        private DevExpress.XtraEditors.LabelControl lblTotalCount;
        /// <summary>
        /// Checked list of shops; GetDataList passes its checked values as the shop filter.
        /// </summary>
        private DevExpress.XtraEditors.CheckedComboBoxEdit cboShop;

        #endregion
    }
}
