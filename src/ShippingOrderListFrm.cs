/*
 * Lists shipping order headers in a paged grid, filtered by the checked shops, the shipping date
 * range and the search text, with a side panel that shows the shipping history of the focused row.
 * GetDataList is the single query path: it reads the filter controls, uses the base-class
 * PageIndex, and refreshes TotalCount through its out parameter. LoadData starts a new query at
 * page 1, and dgv_TopRowChanged appends later pages as the last row scrolls into view. The toolbar
 * and context-menu handlers override base-class hooks; the two "new shipping" handlers set
 * CurrentObjectType before Edit opens the order dialog. LoadDefaultData builds the menus, dates
 * and grid only once per form, guarded by IsLoadDefaultData.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraBars;
using System.Linq;
using ZalbeRio.BLL;
using ZalbeRio.Common;
using ZalbeRio.DevControlEx;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraEditors;

namespace RaldeRel
{
    /// <summary>
    /// 发货单
    /// </summary>
    public partial class ShippingOrderListFrm : BaseListFrm
    {
        /// <summary>
        /// Chooses the kind of order Edit opens. Only the two "new shipping" handlers set it, right
        /// before Edit(0), so any other Edit call uses the last value set, or the enum default if
        /// neither handler has run.
        /// </summary>
        ZalbeRio.BLL.ObjectType CurrentObjectType;

        /// <summary>
        /// 构造函数
        /// </summary>
        public ShippingOrderListFrm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 主键名称
        /// </summary>
        protected override string PrimaryKeyName
        {
            get
            {
                return ZalbeRio.Common.TableColumnName.FID;
            }
        }

        /// <summary>
        /// 主键值
        /// </summary>
        protected override int PrimaryKeyValue
        {
            get
            {
                // Reads the FID of the focused row, passing 0 as the fallback; Delete treats a
                // value of 0 or less as "no row selected".
                return this.dgv.GetIntValue(this.PrimaryKeyName, 0);
            }
        }
        private string SerialNumber
        {
            get
            {
                return this.dgv.GetStringValue("SerialNumber", "");
            }
        }
        private string OrderCode
        {
            get
            {
                return this.dgv.GetStringValue("OrderCode", "");
            }
        }

        private int OrderId
        {
            get
            {
                // Reads the same FID column as PrimaryKeyValue, but without an explicit fallback;
                // Delete checks both properties.
                return this.dgv.GetIntValue(ZalbeRio.Common.TableColumnName.FID);
            }
        }

        private bool? CurrentCheck
        {
            get
            {
                // Nullable check flag of the focused row, passed on when the toolbar state is
                // reset after a delete.
                return this.dgv.GetBoolValue(ZalbeRio.Common.TableColumnName.FCheck);
            }
        }


        protected override string CurrentModuleId
        {
            get { return ZalbeRio.BLL.ModuleID.ShippingOrderList; }
        }

        private void ShippingOrderListFrm_Load(object sender, EventArgs e)
        {
            this.SetFromInfo(this, this.CurrentModuleItem, null);
        }

        private void txtSearch_KeyDown(object sender, KeyEventArgs e)
        {
            // Pressing Enter in the search box runs the same query as the Query button.
            this.ExecuteKeyDownEvent(this.btnQuery_Click, e, Keys.Enter);
        }


        protected override void ViewToday_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Each date preset handler passes its mode, the two date editors and the reload
            // callback, so choosing a preset resets the range and reloads the list.
            MyExtensions.SetDataListShowDateMode(ZalbeRio.Common.DataListShowDateMode.Today, this.CurrentModuleId, this.txtStartDt, this.txtEndDt, this.LoadData);
        }

        protected override void ViewWeek_ItemClick(object sender, ItemClickEventArgs e)
        {
            MyExtensions.SetDataListShowDateMode(ZalbeRio.Common.DataListShowDateMode.ThisWeek, this.CurrentModuleId, this.txtStartDt, this.txtEndDt, this.LoadData);
        }

        protected override void ViewMonth_ItemClick(object sender, ItemClickEventArgs e)
        {
            MyExtensions.SetDataListShowDateMode(ZalbeRio.Common.DataListShowDateMode.ThisMonth, this.CurrentModuleId, this.txtStartDt, this.txtEndDt, this.LoadData);
        }

        protected override void ViewSeason_ItemClick(object sender, ItemClickEventArgs e)
        {
            MyExtensions.SetDataListShowDateMode(ZalbeRio.Common.DataListShowDateMode.ThisSeason, this.CurrentModuleId, this.txtStartDt, this.txtEndDt, this.LoadData);
        }

        protected override void ViewYear_ItemClick(object sender, ItemClickEventArgs e)
        {
            MyExtensions.SetDataListShowDateMode(ZalbeRio.Common.DataListShowDateMode.ThisYear, this.CurrentModuleId, this.txtStartDt, this.txtEndDt, this.LoadData);
        }

        protected override void ViewLastWeek_ItemClick(object sender, ItemClickEventArgs e)
        {
            MyExtensions.SetDataListShowDateMode(ZalbeRio.Common.DataListShowDateMode.LastWeek, this.CurrentModuleId, this.txtStartDt, this.txtEndDt, this.LoadData);
        }

        protected override void ViewLastMonth_ItemClick(object sender, ItemClickEventArgs e)
        {
            MyExtensions.SetDataListShowDateMode(ZalbeRio.Common.DataListShowDateMode.LastMonth, this.CurrentModuleId, this.txtStartDt, this.txtEndDt, this.LoadData);
        }

        protected override void NewCustomerShipping_ItemClick(object sender, ItemClickEventArgs e)
        {
            CurrentObjectType = ZalbeRio.BLL.ObjectType.Customer;
            // An id of 0 opens the dialog for a new order rather than an existing one.
            Edit(0);
        }

        protected override void NewSupplierShipping_ItemClick(object sender, ItemClickEventArgs e)
        {
            CurrentObjectType = ZalbeRio.BLL.ObjectType.Supplier;
            Edit(0);
        }

        protected override void UpdateColumnWidth_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.dgv.UpdateColumnWidth(this.CurrentModuleId);
        }
        protected override void Delete_ItemClick(object sender, ItemClickEventArgs e)
        {
            #region 检查数据是否合法

            // The guards run in order: trial, no focused row, no delete right, bad id, and finally
            // user confirmation. Only the trial check and the confirmation show anything to the
            // user; the others return silently.
            if (RegHelper.IsTrial)
            {
                RegHelper.IsTrialTip();
                return;
            }
            if (this.PrimaryKeyValue <= 0)
            {
                return;
            }
            if (!this.IsAuthority(this.CurrentModuleId, ZalbeRio.BLL.ActionType.Delete))
                return;
            if (this.OrderId <= 0)
            {
                return;
            }

            if (!BaseFrm.MsgBox(this.OrderCode, ZalbeRio.Common.MsgType.AskDelete))
            {
                return;

            }

            #endregion
            try
            {
                var deleteResult = ZalbeRio.BLL.ShippingOrderManager.DeleteOrder(this.PrimaryKeyValue);
                // A result Code of 0 or less means the delete failed and its message is shown.
                // Either way the toolbar returns to View state and the list reloads, so paging
                // restarts at page 1 even after a failure.
                if (deleteResult.Code <= 0)
                {
                    BaseFrm.MsgBox(deleteResult.Message);
                    SetOrderListToolBarState(bmMain, EditStatus.View, CurrentCheck);
                }
                else
                {
                    this.LogWrite(this, MethodInfo.GetCurrentMethod(), ZalbeRio.BLL.ActionType.Delete, "删除发货单：" + this.OrderCode);
                    BaseFrm.MsgBox("成功删除发货单：" + this.OrderCode);

                    SetOrderListToolBarState(bmMain, EditStatus.View, CurrentCheck);
                }
                this.LoadData();
            }
            catch (Exception ex)
            {
                // Errors from the delete call and from the reload both end up here as a message
                // box.
                CommonHelper.ShowErrorMsg(ex.Message);
            }
        }

        protected override void ExportXls_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.ExportXls(this.dgv);
        }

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
            if (!IsAuthority(this.CurrentModuleId, ActionType.Print))
            {
                return;
            }
            // PrintView and Print both require Print rights and differ only in the boolean passed
            // with the current row count.
            this.Print(this.CurrentModuleId, this.LoadRptData, true, this.dgv.RowCount);
        }

        protected override void Print_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (!IsAuthority(this.CurrentModuleId, ActionType.Print))
            {
                return;
            }
            this.Print(this.CurrentModuleId, this.LoadRptData, false, this.dgv.RowCount);
        }

        private void dgv_TopRowChanged(object sender, EventArgs e)
        {
            //最后一行进入视野时加载下一页
            if (this.dgv.IsRowVisible(this.dgv.RowCount - 1) != RowVisibleState.Visible)
            {
                // Trace with PageSize 20 and TotalCount 45: after LoadData there are 20 rows. When
                // row 19 becomes visible, PageIndex becomes 2 and 20 more rows are appended (40).
                // The next time, PageIndex becomes 3 and 5 rows are appended (45). After that,
                // RowCount equals TotalCount and the method returns.
                return;
            }
            if (this.dgv.RowCount < TotalCount)
            {
                this.PageIndex++;
            }
            else
            {
                return;
            }

            // Relies on LoadData having bound a List<VShippingOrderHeader>, so new pages can be
            // appended to it in place.
            var orders = this.gcMain.DataSource as List<VShippingOrderHeader>;
            var newOrders = this.GetDataList();
            if (newOrders.Count() <= 0)
            {
                // An empty page rolls PageIndex back, so the next scroll asks for the same page
                // again instead of skipping it.
                this.PageIndex--;
            }
            orders.AddRange(newOrders);
            this.gcMain.RefreshDataSource();
        }


        private void dgv_MouseDown(object sender, MouseEventArgs e)
        {
            #region 右键菜单
            ShowPopMenuList(e, bmMain, dgv, popRight);
            #endregion
        }

        protected override void gcMain_DoubleClick(object sender, EventArgs e)
        {
            // Double-clicking a row opens it through the same handler as the "view order" menu
            // item.
            this.ViewOrder_ItemClick(null, null);
        }
        protected override void dgv_ColumnWidthChanged(object sender, DevExpress.XtraGrid.Views.Base.ColumnEventArgs e)
        {
            //记录表格的宽度
            this.SetColumnWidth(this.CurrentModuleId, e);
        }

        protected override void LoadDefaultData()
        {
            // Menus, saved dates and grid setup are built only on the first call; later calls
            // return at once.
            if (this.IsLoadDefaultData)
            {
                return;
            }
            //加载菜单
            #region 加载菜单
            this.LoadDefaultFunctionBar(this.CurrentModuleId);
            #endregion

            //加载上次查询时间
            MyExtensions.LoadDefaultDataListShowDateMode(this.CurrentModuleId, this.txtStartDt, this.txtEndDt, null);
            // Runs after the saved date range is restored, so the grid setup follows the date
            // loading.
            this.InitGridView(this.dgv, this.CurrentModuleId, true, true);
            dgv.SetIndicatorWidth(50);
            this.IsLoadDefaultData = true;
        }
        private void LoadData(DataEventArgs e)
        {
            // Reloads only when the event reports that data changed.
            if (e.Changed)
            {
                this.LoadData();
            }
        }
        protected override void LoadData()
        {
            // dgv_TopRowChanged increments PageIndex from here; without this reset, a new query
            // would fetch a page from the middle of the result.
            this.PageIndex = 1;//页码重置1
            List<VShippingOrderHeader> orders = this.GetDataList();
            gcMain.DataSource = orders;
            // TotalCount was just refreshed by GetDataList through its out parameter.
            this.SetCountInfo(this.lblTotalCount, this.TotalCount);
            //加载单据选择状况
            this.LoadShippingOrderState(this.dgv, this.gcRight);
            txtSearch.Focus();
        }

        /// <summary>
        /// 重绑定表
        /// </summary>
        /// <param name="e"></param>
        protected override void RefreshGrid(DataEventArgs e)
        {
            //刷新总单信息
            if (e.Changed)
            {
                // Re-initialises the grid layout before reloading, so changes to the layout are
                // applied before the rows are bound again.
                this.InitGridView(this.dgv, this.CurrentModuleId, true, true);
                this.LoadData();
            }
        }

        protected override void Edit(int orderId = 0)
        {
            var orderFrm = new ShippingOrderFrm(CurrentObjectType, orderId);
            // The handler is attached before the modal ShowDialog call, so changes made in the
            // dialog raise RefreshData while it is open.
            orderFrm.DataChanged += this.RefreshData;
            orderFrm.ShowDialog();
        }

        private List<VShippingOrderHeader> GetDataList(int pageSize = -1)
        {
            // -1 stands for "use the form's PageSize"; ReportFetchRecord passes int.MaxValue
            // instead to get every row in one page.
            if (pageSize == -1)
            {
                pageSize = this.PageSize;
            }
            // Every call overwrites TotalCount through the out argument, including the scroll
            // paging and the report fetch.
            return ShippingOrderManager.GetQueryHeaderList(this.cboShop.GetCheckedValueList(false), -1, this.txtStartDt.DateTime, this.txtEndDt.DateTime, txtSearch.Text.Trim(), this.PageIndex, pageSize, out TotalCount);

        }

        protected override void ReportFetchRecord()
        {
            // Fetches page 1 with int.MaxValue rows for the report, then restores PageIndex so
            // scroll paging continues from where it was.
            var pageIndex = this.PageIndex;
            this.PageIndex = 1;
            var dt = this.GetDataList(int.MaxValue).ToDataTable();
            this.PageIndex = pageIndex;

            this.Report.FillRecordToReport(dt);
        }

        /// <summary>
        /// 加载模块的工具栏和右键菜单
        /// </summary>
        private void LoadDefaultFunctionBar(string moduleId)
        {
            // Loads the navigation items, then the items for the top bar and the right-click
            // popup, all chosen by module id.
            BarHelper.LoadNavItems(this.bmMain, this, moduleId);
            BarHelper.LoadBarItem(this.barMain, this.bmMain, moduleId, BarType.Top);
            BarHelper.LoadBarItem(this.popRight, this.bmMain, moduleId, BarType.Right);
        }

        private void dgv_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            try
            {
                // A returned Code of 1 shows the message in black; any other code, or an
                // exception, shows it in red as the history group's caption.
                var returnInfo = this.GetKDData(gcMain, dgv, gcRight, dgvRight);
                if (returnInfo.Code == 1)
                {
                    gpShippingState.ForeColor = System.Drawing.Color.Black;
                }
                else
                {
                    gpShippingState.ForeColor = System.Drawing.Color.Red;
                }
                gpShippingState.Text = returnInfo.Message;
            }
            catch (Exception ex)
            {
                gpShippingState.Text = ex.Message;
                gpShippingState.ForeColor = System.Drawing.Color.Red;
            }
            //加载选择状态
            this.LoadShippingOrderState(dgv, gcRight);
        }
    }
}
