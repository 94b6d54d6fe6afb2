/*
 * Supplier return order screen: it sets up two grids and the header editors, loads order lists
 * into the base order form, and decides from repair states whether rows may be edited, deleted or
 * moved to a new state. Weave writes chosen products into consecutive detail rows of gridView1 and
 * then rebinds the current order list through SetDataSource. gridView2 shows return type and state
 * text that is worked out per row from the ReturnType and StateId values. DataTables are built for
 * printing either one selected order or every order in a date range, and the Report field holds
 * the loaded print template.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

using ZalbeRio.BLL;
using ZalbeRio.DevControlEx;
using ZalbeRio.Data;

namespace RaldeRel
{
    public partial class SupplierReturnOrderFrm : BaseOrderFrm
    {
        #region 页面加载
        /// <summary>
        /// Sets up grid and editor behaviour. The order-date mask is cleared before SetToday fills
        /// in the date. The remind date uses the same "yyyy-MM-dd HH:mm" pattern that ToInputStr
        /// produces.
        /// </summary>
        private void HookCustomEvent()
        {
            GridViewHelper.SetMenuVisible(this.gridView1);
            this.gridView1.OptionsCustomization.AllowSort = false;
            this.gridView1.OptionsMenu.EnableColumnMenu = false;
            this.gridView2.OptionsMenu.EnableColumnMenu = false;
            this.txtOrderDate.Properties.Mask.EditMask = string.Empty;
            DateEditHelper.SetToday(this.txtOrderDate);
            DateEditHelper.SetFormatDate(dateTimeRemindDate, "yyyy-MM-dd HH:mm");
            TextEditHelper.SetTextAlignment(this.txtSupplierUser, DevExpress.Utils.HorzAlignment.Default);
            TextEditHelper.SetTextAlignment(this.txtSupplierMobile, DevExpress.Utils.HorzAlignment.Default);
            TextEditHelper.SetTextAlignment(this.txtHtTel, DevExpress.Utils.HorzAlignment.Default);
            TextEditHelper.SetTextAlignment(this.txtSupplierAddress, DevExpress.Utils.HorzAlignment.Default);
            TextEditHelper.SetTextAlignment(this.txtRemark, DevExpress.Utils.HorzAlignment.Default);
            TextEditHelper.SetTextAlignment(this.txtShippingOrderCode, DevExpress.Utils.HorzAlignment.Default);
            TextEditHelper.SetTextAlignment(this.txtSupplierName, DevExpress.Utils.HorzAlignment.Default);
            TextEditHelper.SetTextAlignment(this.txtOrderNumber, DevExpress.Utils.HorzAlignment.Default);

            // KeyPreview lets the form see key events before the focused control gets them.
            this.KeyPreview = true;
            // Widens the row indicator column so the row headers have room.
            this.gridView1.IndicatorWidth = 45;
            PanelControlHelper.SetReadonly(panelControl2, true);
        }

        /// <summary>
        /// The panel stays disabled while gridView2 has no rows. It is only re-evaluated when the
        /// event reports an actual change.
        /// </summary>
        private void Event_OnDataSourceChanged(object sender, DataEventArgs e)
        {
            if (e.Changed)
            {
                panelControl2.Enabled = gridView2.RowCount > 0;
            }
        }
        #endregion

        #region 列表主体数据操作

        #region 列表主体绑定数据
        /// <summary>
        /// A null list becomes an empty one, so the Count check below cannot fail.
        /// </summary>
        public override void SetDataSource(List<VFullOrderList> list)
        {
            if (list == null) list = new List<VFullOrderList>();
            // For these four client types the passed list is thrown away and replaced by the
            // commodity list from the manager.
            if (Config.ClientType == ClientType.SoftFW || Config.ClientType == ClientType.SoftKF || Config.ClientType == ClientType.WuHanFW || Config.ClientType == ClientType.WuHanKF)
                list = SupplierReturnOrderManager.GetForCommodity();
            base.SetDataSource(list);
            // Delete is only offered when the bound list has rows.
            this.barbtnDelete.Enabled = list.Count > 0;
        }
        #endregion

        #region 检验是否能修改

        /// <summary>是否可以修改列表行数据</summary>
        /// <param name="row"></param>
        /// <returns></returns>
        public override bool CheckDetailsEdit(VFullOrderList row)
        {
            // A row may be edited while it is not yet completed. A completed row stays editable
            // only if its RepairStateId matches a top-level cached state, one whose ParentId is 0.
            if (row == null) return false;
            var states = RepairStateManager.GetCache(OrderType.SupplierReturn);
            return !this.CheckDetailsIsCompleted(row) || states.Any(item => item.ParentId == 0 && item.StateId == row.RepairStateId);
        }
        #endregion

        #region 删除列表行
        protected override void OnDel(List<VFullOrderList> list)
        {
            // Nothing is deleted unless the user confirms first.
            if (list.Count == 0) return;
            if (MsgHelper.Confirm("确定删除定单吗?") != System.Windows.Forms.DialogResult.Yes) return;
            List<int> ids = new List<int>();
            foreach (var row in list)
            {
                if (row == null) continue;
                // Rows tied to a real supplier are refused, with one message for each such row.
                // The remaining order ids are deleted together in a single call.
                if (row.SupplierId != ConfigHelper.NoneId) MsgHelper.ShowInfo("供应商返修单不能删除!");
                else ids.Add(row.OrderId);
            }
            if (ids.Count > 0) SupplierReturnOrderManager.Delete(ids);
        }
        #endregion

        #region 列表行模式

        /// <summary>根据选择行织入商品给订单</summary>
        /// <param name="rowHandle"></param>
        /// <param name="list"></param>
        public void Weave(int rowHandle, List<VProductList> list)
        {
            // Walks down from rowHandle and uses one detail row per product. A row that is
            // missing, or already holds that product, is skipped but still uses up its index.
            // Example: rowHandle 2 with three products, where row 3 already has the second
            // product: rows 2 and 4 are set, and maxIndex ends at 4.
            if (list.Count == 0 || rowHandle < 0) return;
            int index = rowHandle, maxIndex = 0;
            foreach (VProductList item in list)
            {
                VSupplierReturnOrderDetails row = (VSupplierReturnOrderDetails)this.gridView1.GetRow(index);
                if (row == null || row.ProductGuid == item.ProductGuid)
                {
                    index++;
                    continue;
                }
                row.ProductGuid = item.ProductGuid;
                maxIndex = index++;
            }
            // Focus moves to the last row that changed. If no row changed, maxIndex is still 0 and
            // focus goes to the first row.
            this.gridView1.FocusedRowHandle = maxIndex;
            // Rebinds the grid so the new product guids are shown.
            this.SetDataSource(this.GetCurrOrderList());
        }
        #endregion

        #region 检查时间是否已完结
        public override bool CheckDetailsIsCompleted(VFullOrderList row)
        {
            // An order counts as completed only when its StateId equals the default child state
            // for supplier returns. If there is no such default state, the order is never
            // completed.
            int currStateId = row.StateId.GetValue();
            var mendState = RepairStateManager.GetChildrenDefaultState((int)OrderType.SupplierReturn);
            return mendState != null && currStateId == mendState.StateId;
        }
        #endregion

        #region 检验状态是否正常

        /// <summary>返修状态修改检查(综合检查跟换维修单状态)</summary>
        /// <param name="newStateId">新返修状态Id</param>
        /// <param name="msg">提示信息</param>
        /// <returns></returns>
        public bool CheckChangeStatus(int newStateId, out string msg)
        {
            // The checks run in a fixed order and stop at the first failure, and msg tells the
            // user which one failed. The first row stands for the whole order, both for its
            // current state and for the related repair order code.
            msg = string.Empty;
            List<VFullOrderList> list = this.GetCurrOrderList();
            if (list.Count == 0)
            { msg = "该维修单下无商品!"; return false; }
            int preRepairState = list[0].StateId.GetValue();
            // The related repair order must already be in the state that the new return state is
            // linked to, through RelationStateId.
            int mendOrderNewstateId = RepairStateManager.Get(newStateId).RelationStateId;
            int preMendOrderState = OrderManager.GetMendOrderByCode(list[0].VOrder.RelationOrderCode).StateId.GetValue();
            if (preMendOrderState != mendOrderNewstateId)
            {
                msg = "该供应商返修单下的商品必须和维修单状态一致！".ToFor("维修.Repair");
                return false;
            }
            if (preRepairState == newStateId)
            { msg = "该商品的返修状态和新状态一样!"; return false; }
            // The comparison with preRepairState also catches rows that are mixed within one
            // order.
            if (list.Exists(item => item.StateId != preRepairState))
            { msg = "同一订单下所有商品的返修状态必须一样!"; return false; }
            return true;
        }
        #endregion

        #endregion
        #region 列表事件
        /// <summary>
        /// Fills the unbound text columns for each list-source row from the hidden ReturnType and
        /// StateId values.
        /// </summary>
        void gridView2_CustomUnboundColumnData(object sender, CustomColumnDataEventArgs e)
        {
            if (e.Column.FieldName == "ReturnTypeText")
            {
                if (e.IsGetData && e.Column.FieldName == "ReturnTypeText" && e.IsGetData)
                {
                    int value = gridView2.GetListSourceRowCellValue(e.ListSourceRowIndex, "ReturnType").ParseTo(0);
                    // The stored integer is cast to OrderReturnType and turned into its display
                    // value.
                    e.Value = ((OrderReturnType)value).GetValue();
                }
            }
            else if (e.Column.FieldName == "StateName")
            {
                if (e.IsGetData && e.Column.FieldName == "StateName" && e.IsGetData)
                {
                    int intvalue = 0; string value = ((ColumnView)sender).GetListSourceRowCellValue(e.ListSourceRowIndex, "ReturnType").ToString();
                    // Enum.Parse accepts either the enum name or its numeric text. An empty value
                    // leaves intvalue at 0.
                    if (!String.IsNullOrEmpty(value)) intvalue = (int)Enum.Parse(typeof(OrderReturnType), value);
                    // Repair returns take their name from the repair states, and exchange returns
                    // from the stock order states. If the StateId is 0, or the return type is
                    // anything else, the cell value is left unset.
                    if (intvalue == (int)OrderReturnType.Repair)
                    {
                        int RepairstateValue = ((ColumnView)sender).GetListSourceRowCellValue(e.ListSourceRowIndex, "StateId").ParseTo(0);
                        if (RepairstateValue > 0)
                        {
                            e.Value = OrderManager.GetRepairStateName(RepairstateValue);
                        }
                    }
                    if (intvalue == (int)OrderReturnType.Exchange)
                    {
                        int ExchangestateValue = ((ColumnView)sender).GetListSourceRowCellValue(e.ListSourceRowIndex, "StateId").ParseTo(0);
                        if (ExchangestateValue > 0)
                        {
                            e.Value = OrderManager.GetStockOrderStateName(ExchangestateValue);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Builds a two-column StateId/StateName lookup table. Repair-type states are added first,
        /// then exchange-type states, both fetched with argument 2.
        /// </summary>
        DataTable GetStates()
        {
            DataTable dt = new DataTable();
            dt.Columns.Add(new DataColumn("StateId", typeof(int)));
            dt.Columns.Add(new DataColumn("StateName", typeof(string)));
            foreach (var item in RepairStateManager.GetForRepairType(2)) dt.Rows.Add(new object[] { item.StateId, item.StateName });
            foreach (var item in RepairStateManager.GetForExchangeType(2)) dt.Rows.Add(new object[] { item.StateId, item.StateName });
            return dt;
        }
        #endregion

        #region 基础模块

        /// <summary>供应商付款金额列可编辑检查(可扩展，是否订单完结检查)</summary>
        /// <returns></returns>
        public override bool CheckEditRetMoney()
        {
            // Editability follows the column's AllowEdit flag. The refusal warning is shown only
            // for the WuHan client type; other clients just get false.
            bool value = this.RetMoney.OptionsColumn.AllowEdit;
            if (value == false && Config.ClientType == ClientType.WuHan) MsgHelper.ShowWarn("只有完结的订单才能修改".ToFor("维修.Repair"));
            return value;
        }
        #endregion

        #region 辅助方法

        #region 实现状态改变时间记忆
        private string ToInputStr(System.DateTime now)
        {
            // Matches the edit format given to dateTimeRemindDate.
            return now.ToString("yyyy-MM-dd HH:mm");
        }
        #endregion

        #region 加载报表模板
        private void LoadPrintReport()
        {
            // A new report object is created on every call. If the template fails to load, the
            // error is shown and Report keeps the new, unloaded instance.
            this.Report = new grproLib.GridppReport();
            if (!ReportHelper.LoadReportFile(this.Report, "供应商返修明细.grf"))
            {
                MsgHelper.ShowError("打印模板加载失败！");
                return;
            }
        }
        #endregion
        #region 实现报表打印
        /// <summary>时间段报表</summary>
        /// <param name="StartTime">开始时间</param>
        /// <param name="EndTime">结束时间</param>
        /// <returns></returns>
        public DataTable GetOrderSearchByDateList(DateTime StartTime, DateTime EndTime)
        {
            DataTable dt = new DataTable();
            dt.Columns.Add(new DataColumn("OrderId", typeof(int)));
            dt.Columns.Add(new DataColumn("OrderCode", typeof(string)));
            dt.Columns.Add(new DataColumn("OrderDt", typeof(DateTime)));
            dt.Columns.Add(new DataColumn("InWarehouseName", typeof(string)));
            dt.Columns.Add(new DataColumn("ProductCode", typeof(string)));
            dt.Columns.Add(new DataColumn("ProductName", typeof(string)));
            dt.Columns.Add(new DataColumn("CategoryName", typeof(string)));
            dt.Columns.Add(new DataColumn("SerialNumber", typeof(string)));
            dt.Columns.Add(new DataColumn("ProductAddend", typeof(string)));
            dt.Columns.Add(new DataColumn("ProductConfig", typeof(string)));
            dt.Columns.Add(new DataColumn("ProductProblems", typeof(string)));
            // Both ends of the range are normalised through Setting before the query. The results
            // are limited to the logged-in user's warehouse type and id.
            DateTime dtEndTime = Setting.IsStartEnd(StartTime, EndTime);
            List<vOrder> list = SupplierReturnOrderManager.GetOrderSearchByDateList(Setting.IsStartTime(StartTime), dtEndTime, (int)LoginApp.LoginUser.WhType, LoginApp.LoginUser.WhID);
            // Orders are sorted by date so the report lists them in time order.
            list = list.OrderBy(item => item.OrderDt).ToList();
            foreach (var row in list)
            {
                // Details are fetched separately for each order, one call per order.
                var item = SupplierReturnOrderManager.GetDteailsListByOrderId(row.OrderId);
                // An order with no details still gets one row, with its product columns null, so
                // it still appears in the report.
                if (item.Count == 0)
                    dt.Rows.Add(new object[] { row.OrderId, row.OrderCode, row.OrderDt, row.InWarehouseName, null, null, null, null, null, null, null });
                else
                {
                    foreach (var row2 in item)
                    {
                        // Each detail gives one row. The values must follow the order of the
                        // columns defined above.
                        dt.Rows.Add(new object[] { row.OrderId, row.OrderCode, row.OrderDt, row.InWarehouseName, row2.ProductCode, row2.ProductName, row2.CategoryName, row2.SerialNumber, row2.ProductAddend, row2.ProductConfig, row2.ProductProblems });
                    }
                }
            }
            return dt;
        }
        public DataTable Details()
        {
            // Returns null after showing a message when no master order is selected.
            VFullOrderList mainRow = this.GetCurrMasterRow();
            if (mainRow == null) { MsgHelper.ShowInfo("未选择任何订单!"); return null; }
            DataTable dt = new DataTable();
            dt.Columns.Add(new DataColumn("OrderCode", typeof(string)));
            dt.Columns.Add(new DataColumn("OrderDt", typeof(DateTime)));
            dt.Columns.Add(new DataColumn("InWarehouseName", typeof(string)));
            dt.Columns.Add(new DataColumn("ProductCode", typeof(string)));
            dt.Columns.Add(new DataColumn("ProductName", typeof(string)));
            dt.Columns.Add(new DataColumn("CategoryName", typeof(string)));
            dt.Columns.Add(new DataColumn("SerialNumber", typeof(string)));
            dt.Columns.Add(new DataColumn("ProductAddend", typeof(string)));
            dt.Columns.Add(new DataColumn("ProductConfig", typeof(string)));
            dt.Columns.Add(new DataColumn("ProductProblems", typeof(string)));
            var list = SupplierReturnOrderManager.GetDteailsListByOrderId(Convert.ToInt32(mainRow.OrderId));
            foreach (var item in list)
            {

                // OrderCode comes from the detail, while the date and warehouse come from the
                // master row. Unlike the date-range table there is no OrderId column.
                dt.Rows.Add(new object[] {item.OrderCode,mainRow.OrderDt,mainRow.InWarehouseName, item.ProductCode, item.ProductName, item.CategoryName, item.SerialNumber, item.ProductAddend, item.ProductConfig, item.ProductProblems });

            }
            return dt;
        }
        #endregion

        #region 填写供应商信息

        #region 得到供应商信息
        /// <summary>
        /// Loads the supplier by id and copies its name, contact, mobile, telephone and address
        /// into the header text boxes.
        /// </summary>
        private void FillData(int id)
        {
            TSupplier row = SupplierManager.Get(id);
            this.txtSupplierName.Text = row.SupplierName;
            this.txtSupplierUser.Text = row.ContactUser;
            this.txtSupplierMobile.Text = row.Mobile;
            this.txtHtTel.Text = row.Tel;
            this.txtSupplierAddress.Text = row.Address;
        }
        #endregion
        #endregion

        #region 得到找不到指定的列

        /// <summary>
        /// Passes the call straight to GridViewHelper, which returns defaultValue when the column
        /// cannot be read as an int.
        /// </summary>
        private int GetColValue(GridView view, int rowHandle, string fieldName, int defaultValue)
        {
            return GridViewHelper.GetIntValue(view, rowHandle, fieldName, defaultValue);
        }
        /// <summary>
        /// Passes the call straight to GridViewHelper.MsgBox for the given cell.
        /// </summary>
        private void MsgBox(GridView view, int rowHandle, string fieldName, string value)
        {
            GridViewHelper.MsgBox(view, rowHandle, fieldName, value);
        }
        #endregion
        #region 加载
        /// <summary>
        /// Passes the cell-editor event and lookup parameters straight to GridViewHelper.LoadData.
        /// </summary>
        private void LoadData(CustomRowCellEditEventArgs e, int id, string tab, string col, string code)
        {
            GridViewHelper.LoadData(e, id, tab, col, code);
        }
        #endregion
        #endregion     
    }
}
