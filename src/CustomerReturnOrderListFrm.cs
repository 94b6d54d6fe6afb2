using DevExpress.XtraBars;
using DevExpress.XtraGrid.Views.Grid;
using ZalbeRio.BLL;
using ZalbeRio.Common;
using ZalbeRio.DevControlEx;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace RaldeRel
{
    public partial class CustomerReturnOrderListFrm : BaseListFrm
    {
        #region 私有变量

        protected grproLib.GridppReport ReportProductGuid;
        protected grproLib.GridppReport ReportAllProductGuid;

        protected override string PrimaryKeyName
        {
            get
            {
                return "OrderId";
            }
        }

        protected override int PrimaryKeyValue
        {
            get
            {
                return GridViewHelper.GetIntValue(dgv, PrimaryKeyName, 0);
            }
        }

        protected override string CurrentModuleId
        {
            get
            {
                return ModuleID.CustomerReturnOrderList;
            }
        }

        /// <summary>
        /// 单号
        /// </summary>
        private string OrderCode
        {
            get
            {
                return GridViewHelper.GetStringValue(dgv, "OrderCode");
            }
        }

        /// <summary>
        /// 唯一条码
        /// </summary>
        private string SerialNumber
        {
            get
            {
                return GridViewHelper.GetStringValue(dgv, "SerialNumber");
            }
        }

        /// <summary>
        /// 当前审核状态
        /// </summary>
        private bool? CurrentCheck
        {
            get
            {
                return GridViewHelper.GetBoolValue(dgv, AppConfigParameter.Column_Check);
            }
        }

        #endregion

        #region 构造函数

        public CustomerReturnOrderListFrm()
        {
            InitializeComponent();
            Report = new grproLib.GridppReportClass();
            Report.FetchRecord += ReportFetchRecord;
            ReportProductGuid = new grproLib.GridppReportClass();
            ReportProductGuid.FetchRecord += ReportFetchCurrentRecordGuid;
            ReportAllProductGuid = new grproLib.GridppReportClass();
            ReportAllProductGuid.FetchRecord += ReportFetchAllRecordGuid;
        }

        #endregion

        #region 事件

        /// <summary>
        /// 窗体Load事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CustomerReturnOrderListFrm_Load(object sender, EventArgs e)
        {
            SetFromInfo(this, CurrentModuleItem);
            BarHelper.LoadNavItems(bmMain, this, CurrentModuleId);
            BarHelper.LoadBarItem(barMain, bmMain, CurrentModuleId, BarType.Top);
            BarHelper.LoadBarItem(popRight, bmMain, CurrentModuleId, BarType.Right);
            SetOrderListToolBarState(bmMain, EditStatus.View, CurrentCheck);
        }

        private void txtSearch_KeyDown(object sender, KeyEventArgs e)
        {
            ExecuteKeyDownEvent(btnQuery_Click, e, Keys.Return);
        }


        #region 快速查询

        /// <summary>
        /// 今天
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected override void ViewToday_ItemClick(object sender, ItemClickEventArgs e)
        {
            MyExtensions.SetDataListShowDateMode(DataListShowDateMode.Today, this.CurrentModuleId, this.txtStartDt, this.txtEndDt, this.LoadData);
        }

        /// <summary>
        /// 本周
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected override void ViewWeek_ItemClick(object sender, ItemClickEventArgs e)
        {
            MyExtensions.SetDataListShowDateMode(DataListShowDateMode.ThisWeek, this.CurrentModuleId, this.txtStartDt, this.txtEndDt, this.LoadData);
        }

        /// <summary>
        /// 本月
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected override void ViewMonth_ItemClick(object sender, ItemClickEventArgs e)
        {
            MyExtensions.SetDataListShowDateMode(DataListShowDateMode.ThisMonth, this.CurrentModuleId, this.txtStartDt, this.txtEndDt, this.LoadData);
        }

        /// <summary>
        /// 本季度
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected override void ViewSeason_ItemClick(object sender, ItemClickEventArgs e)
        {
            MyExtensions.SetDataListShowDateMode(DataListShowDateMode.ThisSeason, this.CurrentModuleId, this.txtStartDt, this.txtEndDt, this.LoadData);
        }

        /// <summary>
        /// 本年度
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected override void ViewYear_ItemClick(object sender, ItemClickEventArgs e)
        {
            MyExtensions.SetDataListShowDateMode(DataListShowDateMode.ThisYear, this.CurrentModuleId, this.txtStartDt, this.txtEndDt, this.LoadData);
        }

        /// <summary>
        /// 上周
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected override void ViewLastWeek_ItemClick(object sender, ItemClickEventArgs e)
        {
            MyExtensions.SetDataListShowDateMode(DataListShowDateMode.LastWeek, this.CurrentModuleId, this.txtStartDt, this.txtEndDt, this.LoadData);
        }

        /// <summary>
        /// 上月
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected override void ViewLastMonth_ItemClick(object sender, ItemClickEventArgs e)
        {
            MyExtensions.SetDataListShowDateMode(DataListShowDateMode.LastMonth, this.CurrentModuleId, this.txtStartDt, this.txtEndDt, this.LoadData);
        }

        #endregion

        /// <summary>
        /// 网店
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cboShop_SelectedIndexChanged(object sender, EventArgs e)
        {
            btnQuery_Click(null, null);
        }

        /// <summary>
        /// 大区
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cboCustomerArea_TextChanged(object sender, EventArgs e)
        {
            btnQuery_Click(null, null);
        }

        /// <summary>
        /// 状态
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cboState_SelectedIndexChanged(object sender, EventArgs e)
        {
            btnQuery_Click(null, null);
        }

        /// <summary>
        /// 添加售后返修记录
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected override void AddRepairItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            FormHelper.ShowProductProblem(SerialNumber, RepairState.CustomerReturn, LoadData);
        }

        /// <summary>
        /// 审核
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected override void CheckYes_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (!this.IsAuthority(this.CurrentModuleId, ActionType.CheckYes))
            {
                return;
            }
            if (this.PrimaryKeyValue <= 0)
            {
                return;
            }
            if (!BaseFrm.MsgBox(AppConfigParameter.ConfirmCheckYesMsg, MsgType.Ask))
            {
                return;
            }

            WaitDialog waitDialog = new WaitDialog(DialogType.Check);
            try
            {
                ReturnInfo info = CustomerReturnOrderManager.CheckYes(this.PrimaryKeyValue);
                if (info.Code != 1)
                {
                    BaseFrm.MsgBox(info.Message);
                    return;
                }

                LogWrite(this, MethodBase.GetCurrentMethod(), ActionType.CheckYes, ModuleID.ProductOrder + " " + OrderCode);
                this.LoadData();
                SetOrderListToolBarState(bmMain, EditStatus.View, CurrentCheck);
            }
            finally
            {
                waitDialog.Close();
            }

        }

        /// <summary>
        /// 反审核
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected override void CheckNo_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (!this.IsAuthority(this.CurrentModuleId, ActionType.CheckNo))
            {
                return;
            }
            if (this.PrimaryKeyValue <= 0)
            {
                return;
            }

            WaitDialog waitDialog = new WaitDialog(DialogType.NoCheck);
            try
            {
                if (!BaseFrm.MsgBox(AppConfigParameter.ConfirmCheckNoMsg, MsgType.Ask))
                {
                    return;
                }

                ReturnInfo info = CustomerReturnOrderManager.CheckNo(this.PrimaryKeyValue);
                if (info.Code != 1)
                {
                    BaseFrm.MsgBox(info.Message);
                    return;
                }

                LogWrite(this, MethodBase.GetCurrentMethod(), ActionType.CheckNo, ModuleID.ProductOrder + " " + OrderCode);
                this.LoadData();
                SetOrderListToolBarState(bmMain, EditStatus.View, CurrentCheck);
            }
            finally
            {
                waitDialog.Close();
            }
        }

        /// <summary>
        /// 删除
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected override void Delete_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (!this.IsAuthority(ModuleID.CustomerReturnOrderList, ActionType.Delete))
            {
                return;
            }
            if (this.PrimaryKeyValue <= 0)
            {
                return;
            }

            if (!BaseFrm.MsgBox(this.OrderCode, MsgType.AskDelete))
            {
                return;
            }
            try
            {
                ReturnInfo info = CustomerReturnOrderManager.DeleteOrder(this.PrimaryKeyValue);
                if (info.Code <= 0)
                {
                    BaseFrm.MsgBox(info.Message);
                    return;
                }
                else
                {
                    BaseFrm.MsgBox(ModuleID.ProductOrder + " " + OrderCode + " " + AppConfigParameter.DeleteOkMessage);
                    LogWrite(this, MethodBase.GetCurrentMethod(), ActionType.Delete, ModuleID.ProductOrder + " " + OrderCode);
                    this.LoadData();
                    SetOrderListToolBarState(bmMain, EditStatus.View, CurrentCheck);
                }
            }
            catch (Exception ex)
            {
                CommonHelper.ShowErrorMsg(ex.Message);
            }
        }


        /// <summary>
        /// 导出到Excel
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected override void ExportXls_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.ExportXls(dgv);
        }

        /// <summary>
        /// 导出到Excel
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected override void ExportXlsx_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.ExportXlsx(dgv);
        }

        /// <summary>
        /// 导出到PDF
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected override void ExportPDF_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.ExportPDF(dgv);
        }

        /// <summary>
        /// 打印预览
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected override void PrintView_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (!this.IsAuthority(this.CurrentModuleId, ActionType.Print))
            {
                return;
            }
            this.Print(this.CurrentModuleId, this.Report, LoadRptData, true, dgv.RowCount);
        }

        /// <summary>
        /// 打印
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected override void Print_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (!this.IsAuthority(this.CurrentModuleId, ActionType.Print))
            {
                return;
            }
            this.Print(this.CurrentModuleId, this.Report, LoadRptData, false,dgv.RowCount);
        }

        /// <summary>
        /// 录入费用
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected override void AddFee_ItemClick(object sender, ItemClickEventArgs e)
        {
            FormHelper.ShowOrderFeeForm(this, dgv, ObjectType.Customer);
        }

        /// <summary>
        /// 新增维修日志
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected override void AddLog_ItemClick(object sender, ItemClickEventArgs e)
        {
            FormHelper.ShowRepairLogForm(this, SerialNumber, RefreshData);
        }

        /// <summary>
        /// 重置列宽
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected override void UpdateColumnWidth_ItemClick(object sender, ItemClickEventArgs e)
        {
            GridViewHelper.UpdateColumnWidth(dgv, this.CurrentModuleId);
        }

        /// <summary>
        /// 打印成品码
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected override void PrintProductGuid_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (!IsAuthorityAndList(this.CurrentModuleId, ActionType.PrintProductGuid))
            {
                return;
            }

            this.Print(ModuleID.ProductGuid, this.ReportProductGuid, LoadReportProductGuidData, true, dgv.RowCount);
        }

        /// <summary>
        /// 打印全部成品码
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected override void PrintAllProductGuid_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (!IsAuthorityAndList(this.CurrentModuleId, ActionType.PrintAllProductGuid))
            {
                return;
            }

            this.Print(ModuleID.ProductGuid, this.ReportAllProductGuid, LoadReportAllProductGuidData, true, dgv.RowCount);
        }

        /// <summary>
        ///客户信息
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected override void CustomerDetails_ItemClick(object sender, ItemClickEventArgs e)
        {
            var model = CustomerReturnOrderManager.GetOrderHeader(OrderCode);
            if (model != null)
            {
                new CustomerDetailsFrm(model.CustomerId).ShowDialog(this);
            }
            else
            {
                BaseFrm.MsgBox("找不到客户信息！");
            }
        }

        /// <summary>
        /// 产品信息
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected override void ProductDetails_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (CustomerReturnOrderManager.GetList(SerialNumber) != null)
            {
                new ProductDetailsFrm(SerialNumber, ObjectType.Customer).ShowDialog(this);
            }
            else
            {
                BaseFrm.MsgBox("找不到客户信息！");
            }
        }

        #endregion

        #region 设置GridView

        /// <summary>
        /// 复制单元格
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected override void CopyCell_ItemClick(object sender, ItemClickEventArgs e)
        {
            Clipboard.SetDataObject(dgv.GetFocusedValue());
        }

        private void dgv_MouseWheel(object sender, MouseEventArgs e)
        {

        }

        private void dgv_TopRowChanged(object sender, EventArgs e)
        {
            if (dgv.IsRowVisible(dgv.RowCount - 1) == RowVisibleState.Visible)
            {
                if (dgv.RowCount < TotalCount)
                {
                    //加载数据
                    this.PageIndex++;
                    var source = gcMain.DataSource as List<VCustomerReturnOrderList>;
                    var list = this.GetDataList();
                    if (list.Count() <= 0)
                        this.PageIndex--;
                    source.AddRange(list);
                    DJSItems.AddRange(ToDJSItemFrom(list));
                    gcMain.RefreshDataSource();
                }
            }
        }

        /// <summary>
        /// 鼠标按下
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgv_MouseDown(object sender, MouseEventArgs e)
        {
            ShowPopMenuList(e, bmMain, dgv, popRight);
        }

        /// <summary>
        /// 当前行改变事件（切换审核工具栏状态）
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgv_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            SetOrderListToolBarState(bmMain, EditStatus.View, CurrentCheck);
        }

        /// <summary>
        /// 双击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected override void gcMain_DoubleClick(object sender, EventArgs e)
        {
            ViewOrder_ItemClick(null, null);
        }

        /// <summary>
        /// 列宽事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected override void dgv_ColumnWidthChanged(object sender, DevExpress.XtraGrid.Views.Base.ColumnEventArgs e)
        {
            this.SetColumnWidth(this.CurrentModuleId, e);
        }

        #endregion

        #region 数据加载

        /// <summary>
        /// 窗体刷新时加载数据
        /// </summary>
        protected override void RefreshGrid(DataEventArgs e)
        {
            if (e.Changed)
            {
                this.InitGridView(dgv, this.CurrentModuleId, true, true);
                this.LoadData();
            }
        }

        /// <summary>
        /// 自动加载默认数据
        /// </summary>
        protected override void LoadDefaultData()
        {
            GridViewHelper.SetIndicatorWidth(dgv, 50);
            this.InitGridView(dgv, this.CurrentModuleId, true, true);
            MyExtensions.LoadDefaultDataListShowDateMode(this.CurrentModuleId, this.txtStartDt, this.txtEndDt, null);//日期控件显示类型
        }

        private void LoadData(DataEventArgs e)
        {
            if (e.Changed)
            {
                this.LoadData();
            }
        }

        /// <summary>
        /// 列表数据加载
        /// </summary>
        protected override void LoadData()
        {
            WaitDialog waitDialog = new WaitDialog("", "");
            try
            {
                //加载数据列表
                PageIndex = 1;

                var list = GetDataList();

                gcMain.DataSource = list;
                DJSItems = ToDJSItemFrom(list);
                this.SetCountInfo(lblTotalCount, TotalCount);

                SetOrderListToolBarState(bmMain, EditStatus.View, CurrentCheck);

                this.txtSearch.Focus();//定位控件
            }
            finally
            {
                waitDialog.Close();
                IsLoadDefaultData = true;
            }
        }

        /// <summary>
        /// 编辑
        /// </summary>
        /// <param name="orderId"></param>
        protected override void Edit(int orderId = 0)
        {
            if (orderId == 0)
            {
                CurrentEditState = EditStatus.New;
            }
            else
            {
                CurrentEditState = EditStatus.View;
            }

            CustomerReturnOrderFrm frm = new CustomerReturnOrderFrm(CurrentEditState, orderId);
            frm.DataChanged += RefreshData;
            frm.ShowDialog();
        }

        /// <summary>
        /// 设置列表数据源
        /// </summary>
        /// <param name="pageSize">分页大小</param>
        private List<VCustomerReturnOrderList> GetDataList(int pageSize = -1)
        {
            //默认分页大小
            if (pageSize == -1)
            {
                pageSize = PageSize;
            }

            //网店
            var shopIds = cboShop.GetCheckedValueList();
            //大区
            List<int> ProvinceAreaIds = Utils.ConvertObjectToList(cboCustomerArea.Tag, ",", new[] { -1 });
            //查询状态
            var stateId = cboState.GetValueToInt();

            var list = CustomerReturnOrderManager.GetQueryList(shopIds, ProvinceAreaIds, txtStartDt.DateTime, txtEndDt.DateTime, stateId, txtSearch.Text.Trim(),
                PageIndex, pageSize, out TotalCount);
            return list;
        }

        /// <summary>
        /// 导出全部
        /// </summary>
        protected override void ReportFetchRecord()
        {
            var pageIndex = PageIndex;
            var totalCount = TotalCount;
            PageIndex = 1;
            try
            {
                this.Report.FillRecordToReport(GetDataList(int.MaxValue).ToDataTable());
            }
            finally
            {
                PageIndex = pageIndex;
                TotalCount = totalCount;
            }
        }

        /// <summary>
        /// 加载报表数据
        /// </summary>
        protected override void LoadRptData()
        {
            ReportHelper.LoadReportFile(this.Report, this.CurrentModuleId);
        }

        /// <summary>
        /// 打印成品码单个
        /// </summary>
        private void ReportFetchCurrentRecordGuid()
        {
            DataTable table = (DataTable)dgv.GetDataTableSelectRowsList("ProductGuid", false);
            this.ReportProductGuid.FillRecordToReport(table);
        }

        /// <summary>
        /// 加载报表数据成品码
        /// </summary>
        private void LoadReportProductGuidData()
        {
            ReportHelper.LoadReportFile(this.ReportProductGuid, ModuleID.ProductGuid);
        }

        /// <summary>
        /// 打印全部成品码
        /// </summary>
        private void ReportFetchAllRecordGuid()
        {
            DataTable table = (DataTable)dgv.GetDataTableSelectRowsList("ProductGuid", true);
            this.ReportAllProductGuid.FillRecordToReport(table);
        }

        /// <summary>
        /// 加载报表数据成品码
        /// </summary>
        private void LoadReportAllProductGuidData()
        {
            ReportHelper.LoadReportFile(this.ReportAllProductGuid, ModuleID.ProductGuid);
        }

        #endregion
        #region 倒计时提醒
        List<DJSItem> DJSItems;

        /// <summary>
        /// 提醒
        /// </summary>
        private void LoadRemind()
        {
            BackgroundWorker backgroundWorker = new BackgroundWorker();
            backgroundWorker.DoWork += new DoWorkEventHandler(LoadRemind_DoWork);
            backgroundWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(LoadRemind_RunWorkerCompleted);
#if DEBUG
#else
            backgroundWorker.RunWorkerAsync(this);
#endif
        }

        /// <summary>
        /// 交给后台数据
        /// </summary>
        private void DJS()
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(DJS));
                return;
            }
            if (!dgv.Contains(AppConfigParameter.Column_PlanCompleteDt))
            {
                return;
            }

            try
            {
                FormHelper.SetCountDownTime(dgv, DJSItems, new int[] { RepairState.CustomerReturn.GetValue() });
            }
            catch
            {

            }
        }

        private void LoadRemind_DoWork(object sender, DoWorkEventArgs e)
        {

        }

        private void LoadRemind_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null) throw e.Error;
        }

        /// <summary>
        /// 转化显示剩余时间需要的库存
        /// </summary>
        /// <param name="items"></param>
        /// <returns></returns>
        private List<DJSItem> ToDJSItemFrom(List<VCustomerReturnOrderList> items)
        {
            List<DJSItem> list = new List<DJSItem>();
            foreach (var item in items)
            {
                DJSItem d = new DJSItem();
                d.StateId = item.StateId;
                d.SerialNumber = item.SerialNumber;
                d.IsRemind = item.IsRemind;
                d.CheckState = item.CheckState;
                d.PlanCompleteDt = item.PlanCompleteDt;
                list.Add(d);
            }
            return list;
        }

        #endregion
    }
}
