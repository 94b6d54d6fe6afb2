/*
 * Lists warehouse in/out orders in a paged grid, with filters for date range, order type, shops
 * and search text. Loading goes through LoadData, which resets to page one, and GetDataList, which
 * queries StockOrderManager and also refreshes TotalCount through its out parameter.
 * dgv_TopRowChanged appends further pages while scrolling. Each row-based action reads the focused
 * row through the SerialNumber, OrderCode, CurrentCheck and PrimaryKeyValue properties. After
 * audit, unaudit or delete the list is reloaded, and the toolbar state is then recomputed from
 * whichever row is focused.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Reflection;
using System.Collections.Generic;
using System.Linq;

using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;

using ZalbeRio.Common;
using ZalbeRio.DevControlEx;
using ZalbeRio.Data;
using ZalbeRio.BLL;

namespace RaldeRel
{
    /// <summary>
    /// 出入仓进销存
    /// </summary>
    public partial class CRKOrderListFrm : BaseListFrm
    {
        #region 变量属性，构造，初始化，加载
        /// <summary>
        /// 当前出入仓类型
        /// </summary>
        private CRK CurrentCRK = CRK.In;

        /// <summary>
        /// 列表的列名：序列号、单号、审核状态、单据ID
        /// </summary>
        private const string TsSerialNumber = "SerialNumber";
        /// <summary>
        /// Field names of the bound row objects, passed to GridViewHelper to read the focused row's
        /// values.
        /// </summary>
        private const string TsOrderCode = "OrderCode";
        private const string TsCHECK = "CheckState";
        private const string TsOrderId = "OrderId";
        
        /// <summary>
        /// 选中机器单号
        /// </summary>
        private string SerialNumber
        {
            // Read from the focused grid row; RefreshParentData uses an empty value to tell that
            // no row is selected.
            get { return ZalbeRio.DevControlEx.GridViewHelper.GetStringValue(this.dgv, TsSerialNumber); }
        }

        /// <summary>
        /// 选中维修单号
        /// </summary>
        private string OrderCode
        {
            get { return ZalbeRio.DevControlEx.GridViewHelper.GetStringValue(this.dgv, TsOrderCode); }
        }

        /// <summary>
        /// 当前选择的是否审核
        /// </summary>
        private bool? CurrentCheck
        {
            // Nullable, so a row without a readable audit flag can be passed to
            // SetOrderListToolBarState as null.
            get { return ZalbeRio.DevControlEx.GridViewHelper.GetBoolValue(this.dgv, TsCHECK); }
        }

        /// <summary>
        /// 当前模块：出入库单列表
        /// </summary>
        protected override string CurrentModuleId
        {
            get { return ModuleID.CRKOrderList; }
        }

        //重写主键名，和主键值
        protected override string PrimaryKeyName
        {
            get { return TsOrderId; }
        }
        //重写主键名，和主键值
        protected override int PrimaryKeyValue
        {
            // Falls back to 0 when no row is focused, so the `<= 0` guards in the action handlers
            // stop work on an empty selection.
            get { return ZalbeRio.DevControlEx.GridViewHelper.GetIntValue(this.dgv, PrimaryKeyName, 0); }
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        public CRKOrderListFrm()
        {
            InitializeComponent();
        }
        /// <summary>
        /// 数据列表窗体加载
        /// </summary>
        private void CRKOrderListFrm_Load(object sender, EventArgs e)
        {
            // Sets up the window title, the navigation items, and the top and right-click bar
            // items for this module before the grid data source is loaded.
            SetFromInfo(this, this.CurrentModuleItem.Title, null);
            BarHelper.LoadNavItems(this.bmMain, this, this.CurrentModuleId);
            BarHelper.LoadBarItem(this.barMain, this.bmMain, this.CurrentModuleId, BarType.Top);
            BarHelper.LoadBarItem(this.popRight, this.bmMain, this.CurrentModuleId, BarType.Right);
            LoadCombobox();
        }
        
        /// <summary>
        /// 按键事件
        /// </summary>
        private void txtSearch_KeyDown(object sender, KeyEventArgs e)
        {
           // Pressing Enter in the search box runs the same query as clicking btnQuery.
           ExecuteKeyDownEvent(btnQuery_Click, e, Keys.Return);
        }

        #endregion

        #region 菜单事件


        /// <summary>
        /// 视图--今天
        /// </summary>
        protected override void ViewToday_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The helper fills the start and end date pickers for the chosen period in this module
            // and is handed LoadData so the list can reload with the new range.
            MyExtensions.SetDataListShowDateMode(DataListShowDateMode.Today, this.CurrentModuleId, this.txtStartDt, this.txtEndDt, LoadData);
        }

        /// <summary>
        /// 视图--本周
        /// </summary>
        protected override void ViewWeek_ItemClick(object sender, ItemClickEventArgs e)
        {
            MyExtensions.SetDataListShowDateMode(DataListShowDateMode.ThisWeek, this.CurrentModuleId, this.txtStartDt, this.txtEndDt, LoadData);
        }

        /// <summary>
        /// 视图--本月
        /// </summary>
        protected override void ViewMonth_ItemClick(object sender, ItemClickEventArgs e)
        {
            MyExtensions.SetDataListShowDateMode(DataListShowDateMode.ThisMonth, this.CurrentModuleId, this.txtStartDt, this.txtEndDt, LoadData);
        }

        /// <summary>
        /// 视图--本季
        /// </summary>
        protected override void ViewSeason_ItemClick(object sender, ItemClickEventArgs e)
        {
            MyExtensions.SetDataListShowDateMode(DataListShowDateMode.ThisSeason, this.CurrentModuleId, this.txtStartDt, this.txtEndDt, LoadData);
        }

        /// <summary>
        /// 视图--今年
        /// </summary>
        protected override void ViewYear_ItemClick(object sender, ItemClickEventArgs e)
        {
            MyExtensions.SetDataListShowDateMode(DataListShowDateMode.ThisYear, this.CurrentModuleId, this.txtStartDt, this.txtEndDt, LoadData);
        }

        /// <summary>
        /// 视图--上周
        /// </summary>
        protected override void ViewLastWeek_ItemClick(object sender, ItemClickEventArgs e)
        {
            MyExtensions.SetDataListShowDateMode(DataListShowDateMode.LastWeek, this.CurrentModuleId, this.txtStartDt, this.txtEndDt, LoadData);
        }

        /// <summary>
        /// 视图--上月
        /// </summary>
        protected override void ViewLastMonth_ItemClick(object sender, ItemClickEventArgs e)
        {
            MyExtensions.SetDataListShowDateMode(DataListShowDateMode.LastMonth, this.CurrentModuleId, this.txtStartDt, this.txtEndDt, LoadData);
        }

        /// <summary>
        /// 工具--更新列宽度
        /// </summary>
        protected override void UpdateColumnWidth_ItemClick(object sender, ItemClickEventArgs e)
        {
            GridViewHelper.UpdateColumnWidth(this.dgv, this.CurrentModuleId);
        }

        /// <summary>
        /// 操作--审核
        /// </summary>
        protected override void CheckYes_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Guard order matters: permission first, then a selected order, then user
            // confirmation, so no wait dialog opens for a rejected request.
            if (!this.IsAuthority(this.CurrentModuleId, ActionType.CheckYes)) return;
            if (this.PrimaryKeyValue <= 0) return;
            if (!BaseFrm.MsgBox("确定要审核当前单据吗？", MsgType.Ask)) return;
            WaitDialog wd = new WaitDialog(DialogType.Check);
            try
            {
                // A return code of exactly 1 counts as success; any other code shows the returned
                // message and stops, and the finally block still closes the wait dialog.
                ReturnInfo rInfo = StockOrderManager.CheckYes(this.CurrentCRK, this.PrimaryKeyValue);
                if (rInfo.Code != 1)
                {
                    BaseFrm.MsgBox(rInfo.Message, MsgType.Msg);
                    return;
                }
                LogWrite(this, System.Reflection.MethodInfo.GetCurrentMethod(), ActionType.CheckYes, "单号：" + this.OrderCode);
                // Reloading resets paging to page one, so the toolbar state is taken from the row
                // focused after the reload.
                this.LoadData();
                SetOrderListToolBarState(this.bmMain, EditStatus.View, this.CurrentCheck);
            }
            finally
            {
                wd.Close();
            }
        }

        /// <summary>
        /// 操作--反审核
        /// </summary>
        protected override void CheckNo_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (!this.IsAuthority(this.CurrentModuleId, ActionType.CheckNo)) return;
            if (this.PrimaryKeyValue <= 0) return;
            if (!BaseFrm.MsgBox("确定要反审核当前单据吗？", MsgType.Ask)) return;
            WaitDialog wd = new WaitDialog(DialogType.NoCheck);
            try
            {
                // Same flow as auditing: only code 1 counts as success.
                ReturnInfo rInfo = StockOrderManager.CheckNo(this.CurrentCRK, this.PrimaryKeyValue);
                if (rInfo.Code != 1)
                {
                    BaseFrm.MsgBox(rInfo.Message, MsgType.Msg);
                    return;
                }
                LogWrite(this, System.Reflection.MethodInfo.GetCurrentMethod(), ActionType.CheckNo, "单号：" + this.OrderCode);
                this.LoadData();
                SetOrderListToolBarState(this.bmMain, EditStatus.View, this.CurrentCheck);
            }
            finally
            {
                wd.Close();
            }
        }

        /// <summary>
        /// 操作--删除
        /// </summary>
        protected override void Delete_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (!this.IsAuthority(this.CurrentModuleId, ActionType.Delete)) return;
            if (this.PrimaryKeyValue <= 0) return;
            // The order code is shown in the delete confirmation prompt.
            if (!BaseFrm.MsgBox(this.OrderCode, MsgType.AskDelete)) return;
            try
            {
                // Captured before deletion because LoadData below moves focus to another row,
                // after which OrderCode would name a different order in the message and log.
                string orderCode = this.OrderCode;
                ReturnInfo rInfo = StockOrderManager.DeleteOrder(this.CurrentCRK, this.PrimaryKeyValue);
                // Unlike audit, any positive code counts as success here; zero or negative shows
                // the returned message.
                if (rInfo.Code <= 0)
                {
                    BaseFrm.MsgBox(rInfo.Message, MsgType.Msg);
                    return;
                }
                else
                {
                    BaseFrm.MsgBox("单号：" + orderCode + " 删除成功！", MsgType.Msg);
                    this.LoadData();
                    LogWrite(this, MethodInfo.GetCurrentMethod(), ActionType.Delete, "单号：" + orderCode);
                    SetOrderListToolBarState(this.bmMain, EditStatus.View, this.CurrentCheck);
                }
            }
            catch (Exception ex) { CommonHelper.ShowErrorMsg(ex.Message); }
        }

        /// <summary>
        /// 报表--导出EXCEL2003格式
        /// </summary>
        protected override void ExportXls_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.ExportXls(this.dgv);
        }

        /// <summary>
        /// 报表--导出EXCEL2007格式
        /// </summary>
        protected override void ExportXlsx_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.ExportXlsx(this.dgv);
        }

        /// <summary>
        /// 报表--导出PDF
        /// </summary>
        protected override void ExportPDF_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.ExportPDF(this.dgv);
        }

        /// <summary>
        /// 报表--打印预览
        /// </summary>
        protected override void PrintView_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (!this.IsAuthority(this.CurrentModuleId, ActionType.Print)) return;
            // The row count is passed along with LoadRptData, which fetches the report records;
            // true requests a preview, while Print_ItemClick passes false.
            this.Print(this.CurrentModuleId, this.LoadRptData, true, this.dgv.RowCount, -1);
        }

        /// <summary>
        /// 报表--打印
        /// </summary>
        protected override void Print_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (!this.IsAuthority(this.CurrentModuleId, ActionType.Print)) return;
            this.Print(this.CurrentModuleId, this.LoadRptData, false, this.dgv.RowCount, -1);
        }

        /// <summary>
        /// 操作--复制单元格
        /// </summary>
        protected override void CopyCell_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Copies the value of the focused cell in the grid.
            Clipboard.SetDataObject(this.dgv.GetFocusedValue());
        }

        #endregion

        #region 控件事件 ----滚动加载

        /// <summary>
        /// 底部行更改事件--实现滚动加载
        /// </summary>
        private void dgv_TopRowChanged(object sender, EventArgs e)
        {
            // Only fetches more when the last loaded row is fully visible, i.e. the user has
            // scrolled to the bottom.
            if (this.dgv.IsRowVisible(this.dgv.RowCount - 1) != RowVisibleState.Visible)
                return;
            // TotalCount comes from the last query; once every matching row is loaded, scrolling
            // fetches nothing more.
            if (this.dgv.RowCount >= this.TotalCount) return;
            this.PageIndex++;
            List<VCRKOrderList> lstVCRKOrderList = this.gcMain.DataSource as List<VCRKOrderList>;
            List<VCRKOrderList> lstMoreData = this.GetDataList();
            // An empty page rolls PageIndex back, so the next scroll asks for the same page again
            // instead of skipping ahead; with PageSize 50 and 120 rows in all, page 3 holds the
            // last 20.
            if (lstMoreData.Count() <= 0)
                this.PageIndex--;
            // Appends to the list already bound to the grid, so RefreshDataSource is needed for
            // the new rows to appear.
            lstVCRKOrderList.AddRange(lstMoreData);
            this.gcMain.RefreshDataSource();
        }

        #endregion

        #region 控件事件--右键菜单、双击单据
        /// <summary>
        /// 鼠标右键菜单
        /// </summary>
        private void dgv_MouseDown(object sender, MouseEventArgs e)
        {
            // Shows the right-click popup for the row under the mouse.
            ShowPopMenuList(e, this.bmMain, this.dgv, this.popRight);
        }

        /// <summary>
        /// 列表行切换--关联更新
        /// </summary>
        private void dgv_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            // Each focus change recomputes the toolbar state for the newly focused order's audit
            // flag.
            this.RefreshParentData();
        }

        /// <summary>
        /// Double-clicking a row opens it through the same handler as the view-order menu item.
        /// </summary>
        protected override void gcMain_DoubleClick(object sender, EventArgs e)
        {
            this.ViewOrder_ItemClick(null, null);
        }

        /// <summary>
        /// 修改列宽
        /// </summary>
        protected override void dgv_ColumnWidthChanged(object sender, ColumnEventArgs e)
        {
            // Records the new width for this module so the layout can be restored later.
            this.SetColumnWidth(this.CurrentModuleId, e);
        }

        #endregion

        #region 重写父类方法
        /// <summary>
        /// One-time grid and filter setup; IsLoadDefaultData records that it has run.
        /// </summary>
        protected override void LoadDefaultData()
        {
            //控件属性
            ZalbeRio.DevControlEx.GridViewHelper.SetIndicatorWidth(this.dgv, 50);
            this.InitGridView(this.dgv, this.CurrentModuleId, true, true);
            // Passes null as the reload callback, so setting the default date range here does not
            // query data.
            MyExtensions.LoadDefaultDataListShowDateMode(this.CurrentModuleId, this.txtStartDt, this.txtEndDt, null);
            // Fills the order-type combo for the current in/out direction, with "全部" as its extra
            // option.
            LoadDataHelper.LoadDataForCRKType(this.cboCRKType, CurrentCRK, "全部", TextEditStyles.HideTextEditor);
            this.IsLoadDefaultData = true;
        }

        /// <summary>
        /// 刷新获取后，继续调用父窗口的方法
        /// </summary>
        private void LoadData(DataEventArgs e)
        {
            // Overload used as a data-changed callback: reloads only when the event reports a
            // change.
            if (e.Changed)
                LoadData();
        }

        //重写加载数据
        protected override void LoadData()
        {
            // Every full reload starts from page one, so rows appended by scrolling are dropped
            // and the grid is rebound to the first page only.
            this.PageIndex = 1;
            List<VCRKOrderList> lstModuleConfig = this.GetDataList();
            this.gcMain.DataSource = lstModuleConfig;
            // TotalCount has just been updated by the query inside GetDataList.
            SetCountInfo(lblTotalCount, TotalCount);
            this.RefreshParentData();
            this.txtSearch.Focus();
        }

        //重写父窗口刷新子窗口方法
        protected override void RefreshGrid(DataEventArgs e)
        {
            if (e.Changed)
            {
                // Rebuilds the grid columns, reloads the grid's lookup data and then the rows, but
                // only when the event reports a change.
                this.InitGridView(this.dgv, this.CurrentModuleId, true, true);
                this.LoadCombobox();
                this.LoadData();
            }
        }

        //新增
        protected override void Edit(int orderId = 0)
        {
            // The direction picks the editor: RKOrderFrm for inbound orders, CKOrderFrm otherwise.
            // orderId defaults to 0, the value used on the new-order path.
            if (this.CurrentCRK == CRK.In)
            {
                RKOrderFrm frm = new RKOrderFrm(orderId);
                // Subscribing to DataChanged before the modal dialog opens lets edits saved in it
                // refresh this list through RefreshData.
                frm.DataChanged += new DataChangedEventHandler(RefreshData);
                frm.ShowDialog();
            }
            else
            {
                CKOrderFrm frm = new CKOrderFrm(orderId);
                frm.DataChanged += new DataChangedEventHandler(RefreshData);
                frm.ShowDialog();
            }
        }

        /// <summary>
        /// A pageSize of -1 means use the form's PageSize; ReportFetchRecord passes int.MaxValue to
        /// fetch every match in one page.
        /// </summary>
        private List<VCRKOrderList> GetDataList(int pageSize = -1)
        {
            if (pageSize == -1)
                pageSize = this.PageSize;

            // Each filter control is read at call time, so scroll-loaded pages use the current
            // filter values, even if these were edited after the last full query.
            List<int> shopIds = CheckedComboBoxEditHelper.GetCheckedValueList(this.cboShop);
            int? orderSource = ComboBoxEditHelper.GetValueToInt(this.cboCRKType);
            // Returns one page of rows and writes the total match count into TotalCount through
            // the out parameter.
            List<VCRKOrderList> lstData = StockOrderManager.GetQueryList(
                this.CurrentCRK, 
                orderSource, 
                shopIds, 
                this.txtStartDt.DateTime, 
                this.txtEndDt.DateTime, 
                this.txtSearch.Text.Trim(),
                this.PageIndex, 
                pageSize, 
                out this.TotalCount);
            return lstData;
        }
        //报表取数据
        protected override void ReportFetchRecord()
        {
            // PageIndex is saved and forced to 1 so the report query starts at the first row.
            int pageIndex = this.PageIndex;
            this.PageIndex = 1;
            DataTable dt;
            try
            {
                dt = this.GetDataList(int.MaxValue).ToDataTable();
            }
            finally
            {
                // Restored in finally so scroll loading resumes at the same page even if the
                // report query throws.
                this.PageIndex = pageIndex;
            }
            Utility.FillRecordToReport(this.Report, dt);
        }
        #endregion

        #region 相关属性--刷新父窗口
        /// <summary>
        /// 刷新父窗口
        /// </summary>
        private void RefreshParentData()
        {
            // No serial number means no usable focused row, for example when the grid is empty, so
            // the toolbar is left as it is.
            if (!this.SerialNumber.HasValue()) return;
            SetOrderListToolBarState(this.bmMain, EditStatus.View, this.CurrentCheck);
        }
        
        private void LoadCombobox()
        {
            // Loads the goods-type lookup data into the grid; called at form load and on each
            // changed RefreshGrid.
            LoadDataHelper.LoadGoodTypeFullGridData(this.dgv);
        }
        #endregion
    }
}
