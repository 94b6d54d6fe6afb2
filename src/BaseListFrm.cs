/*
 * A base list window that the module screens extend. On load it runs a fixed startup sequence:
 * window title, default data, registration check, column types, then the first data load. Most
 * toolbar handlers are empty virtual methods that subclasses override, while shared helpers cover
 * grid setup, column-width caching, row deletion, Excel and PDF export, report printing and
 * shipment tracking lookups. One report object is created per form, and its FetchRecord event is
 * routed to the overridable ReportFetchRecord, so subclasses supply print data by overriding that
 * method and LoadRptData. Most actions first check a permission for the current module id through
 * IsAuthority.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ZalbeRio.Common;
using ZalbeRio.Data;
using System.ComponentModel;
using ZalbeRio.DevControlEx;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraBars;
using grproLib;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraPrinting;
using System.Reflection;
using ZalbeRio.Config;
using DevExpress.XtraGrid;
using ZalbeRio.KuaiDi;
using ZalbeRio.BLL;

namespace RaldeRel
{
    /// <summary>
    /// 列表窗体基类
    /// </summary>
	public class BaseListFrm : BaseFrm
	{
        #region 属性

        /// <summary>
        /// 当前页码，从1开始
        /// </summary>
        protected int PageIndex;

        /// <summary>
        /// 记录总数
        /// </summary>
        protected int TotalCount;

        /// <summary>
        /// 报表，定义到窗体上
        /// </summary>
        protected GridppReport Report;

        /// <summary>
        /// 组件容器
        /// </summary>
        private IContainer components;

        /// <summary>
        /// 每页记录数
        /// </summary>
        protected int PageSize
        {
            // Read from the stored setting on every access, so a changed setting applies on the
            // next load without reopening the form. The 50 is the value given to ToInt. This is a
            // global value, separate from the per-module GetPageSize below.
            get { return CommonHelper.GetDefaultValue(SettingName.PageSize).ToInt(50); }
        }
        #endregion
        #region 窗体加载
        public BaseListFrm()
        {
            // Must run before anything else because it hooks BaseListFrm_Load to the form's Load
            // event.
            InitializeComponent();
            // A single report instance per form; the shorter Print overload always prints through
            // this object.
            Report = new GridppReportClass();
            // Routing the event to a virtual method lets a subclass override ReportFetchRecord to
            // fill rows whenever the report asks for data.
            Report.FetchRecord += ReportFetchRecord;
        }

        /// <summary>
        /// 窗体加载
        /// </summary>
        private void BaseListFrm_Load(object sender, EventArgs e)
        {
            // The designer creates base forms when a subclass is opened for editing, so this guard
            // keeps module lookups and data loading out of design time.
            if (!this.DesignMode)
            {
                // CurrentModuleItem must already be assigned when Load fires, because its menu
                // title is read here.
                SetFromInfo(this, this.CurrentModuleItem.MenuTitle);
                // The order matters to subclasses: LoadDefaultData runs before SetColumnDataType
                // and LoadData, so overrides of those two can rely on whatever it loaded.
                LoadDefaultData();      //加载默认数据
                RegHelper.IsReg();      //验证版本
                SetColumnDataType();    //设置列数据类型
                LoadData();
            }
        }

        /// <summary>
        /// 查询
        /// </summary>
        protected void btnQuery_Click(object sender, EventArgs e)
        {
            // Queries are ignored until the default-data flag is set, so a click during startup
            // does not trigger a load.
            if (!IsLoadDefaultData)
                return;
            this.LoadData();
        }
        #endregion
        #region 事件处理
        /// <summary>
        /// 打印快递单
        /// </summary>
        protected virtual void PrintExpressOrder_ItemClick(object sender, ItemClickEventArgs e)
        {
        }

        /// <summary>
        /// 到下一步
        /// </summary>
        protected virtual void ToNextStream_ItemClick(object sender, ItemClickEventArgs e)
        {
        }
        /// <summary>
        /// 接收
        /// </summary>
        protected virtual void Receive_ItemClick(object sender, ItemClickEventArgs e)
        {
        }

        /// <summary>
        /// 发客户
        /// </summary>
        protected virtual void NewCustomerShipping_ItemClick(object sender, ItemClickEventArgs e)
        {
        }
        
        /// <summary>
        /// 发供应商
        /// </summary>
        protected virtual void NewSupplierShipping_ItemClick(object sender, ItemClickEventArgs e)
        {
        }
       
        /// <summary>
        /// 新建
        /// </summary>
		protected virtual void Add_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Edit is called with 0, the same value as its default argument, which this class uses
            // to mean a new record.
            if (!IsAuthority(this.CurrentModuleId, ActionType.New,true)) return;
            Edit(0);
        }
        /// <summary>
        /// 新建子项
        /// </summary>
		protected virtual void AddChild_ItemClick(object sender, ItemClickEventArgs e)
        {
        }
        /// <summary>
        /// 批量新建
        /// </summary>
        protected virtual void NewBatch_ItemClick(object sender, ItemClickEventArgs e)
        {
        }
        /// <summary>
        /// 修改
        /// </summary>
        protected virtual void Modify_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (!IsAuthority(this.CurrentModuleId, ActionType.Modify,true)) return;
            // A key of 0 or below means no usable row is focused, and the click is then silently
            // ignored.
            if (this.PrimaryKeyValue > 0)
                Edit(this.PrimaryKeyValue);
        }

        /// <summary>
        /// 密码查看
        /// </summary>
        protected virtual void Password_ItemClick(object sender, ItemClickEventArgs e) { }

        /// <summary>
        /// 查看
        /// </summary>
        protected virtual void ViewOrder_ItemClick(object sender, ItemClickEventArgs e)
        {
            // View and Modify both call Edit with the same key; only the permission checked
            // differs, so the subclass's Edit decides what a view looks like.
            if (!IsAuthority(this.CurrentModuleId, ActionType.View,true)) return;
            if (this.PrimaryKeyValue > 0)
                Edit(this.PrimaryKeyValue);
        }
        /// <summary>
        /// 删除
        /// </summary>
		protected virtual void Delete_ItemClick(object sender, ItemClickEventArgs e)
        {
        }
        /// <summary>
        /// 彻底删除
        /// </summary>
        protected virtual void Deleted_ItemClick(object sender, ItemClickEventArgs e)
        {
        }
        /// <summary>
        /// 恢复删除
        /// </summary>
        protected virtual void ReDeleted_ItemClick(object sender, ItemClickEventArgs e)
        {
        }
        /// <summary>
        /// 保存编辑数据
        /// </summary>
		protected virtual void Update_ItemClick(object sender, ItemClickEventArgs e) { }
        /// <summary>
        /// 取消编辑
        /// </summary>
		protected virtual void Cancel_ItemClick(object sender, ItemClickEventArgs e) { }
        /// <summary>
        /// 首页
        /// </summary>
		protected virtual void First_ItemClick(object sender, ItemClickEventArgs e) { }
        /// <summary>
        /// 前一页
        /// </summary>
		protected virtual void Prev_ItemClick(object sender, ItemClickEventArgs e) { }
        /// <summary>
        /// 后一页
        /// </summary>
		protected virtual void Next_ItemClick(object sender, ItemClickEventArgs e) { }
        /// <summary>
        /// 末页
        /// </summary>
		protected virtual void Last_ItemClick(object sender, ItemClickEventArgs e) { }
        /// <summary>
        /// 打印产品的保修卡
        /// </summary>
        /// <param name="sender">事件源</param>
        /// <param name="e">事件参数</param>
        protected virtual void PrintProductGuid_ItemClick(object sender, ItemClickEventArgs e)
        {
        }
        /// <summary>
        /// 打印所有产品的保修卡
        /// </summary>
        /// <param name="sender">事件源</param>
        /// <param name="e">事件参数</param>
        protected virtual void PrintAllProductGuid_ItemClick(object sender, ItemClickEventArgs e)
        {
        }
        /// <summary>
        /// 更新字段宽度
        /// </summary>
        /// <param name="sender">事件源</param>
        /// <param name="e">事件参数</param>
        protected virtual void UpdateColumnWidth_ItemClick(object sender, ItemClickEventArgs e)
        {
        }
        /// <summary>
        /// 添加错误内容
        /// </summary>
        /// <param name="sender">事件源</param>
        /// <param name="e">事件参数</param>
        protected virtual void AddRemind_ItemClick(object sender, ItemClickEventArgs e)
        {
        }
        /// <summary>
        /// 添加日志
        /// </summary>
        /// <param name="sender">事件源</param>
        /// <param name="e">事件参数</param>
        protected virtual void AddLog_ItemClick(object sender, ItemClickEventArgs e)
        {
        }
        /// <summary>
        /// 添加运费
        /// </summary>
        /// <param name="sender">事件源</param>
        /// <param name="e">事件参数</param>
        protected virtual void AddFee_ItemClick(object sender, ItemClickEventArgs e)
        {
        }
        /// <summary>
        /// 编辑处理方法
        /// </summary>
        /// <param name="sender">事件源</param>
        /// <param name="e">事件参数</param>
        protected virtual void ProcMethod_ItemClick(object sender, ItemClickEventArgs e)
        {
        }
        /// <summary>
        /// 编辑授权
        /// </summary>
        /// <param name="sender">事件源</param>
        /// <param name="e">事件参数</param>
        protected virtual void Authority_ItemClick(object sender, ItemClickEventArgs e)
        {
        }
        /// <summary>
        /// 刷新
        /// </summary>
		protected virtual void Refresh_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Reloads directly and does not check IsLoadDefaultData, unlike btnQuery_Click.
            LoadData();
        }
        /// <summary>
        /// 设置
        /// </summary>
		protected virtual void Setting_ItemClick(object sender, ItemClickEventArgs e)
        {
        }        
        /// <summary>
        /// 修改密码
        /// </summary>
		protected virtual void ModifyPassword_ItemClick(object sender, ItemClickEventArgs e)
        {
        }
        /// <summary>
        /// 查询
        /// </summary>
		protected virtual void Query_ItemClick(object sender, ItemClickEventArgs e)
        {
        }
        /// <summary>
        /// 加载所有
        /// </summary>
		protected virtual void LoadAll_ItemClick(object sender, ItemClickEventArgs e) { }
        /// <summary>
        /// 统计
        /// </summary>
		protected virtual void Summary_ItemClick(object sender, ItemClickEventArgs e) { }
        /// <summary>
        /// 交换数量
        /// </summary>
        protected virtual void Exchange_ItemClick(object sender, ItemClickEventArgs e)
        {
        }
        /// <summary>
        /// 客户详情
        /// </summary>
        protected virtual void CustomerDetails_ItemClick(object sender, ItemClickEventArgs e)
        {
        }
        /// <summary>
        /// 供应商详情
        /// </summary>
        protected virtual void SupplierDetails_ItemClick(object sender, ItemClickEventArgs e)
        {
        }
        /// <summary>
        /// 产品详情
        /// </summary>
        protected virtual void ProductDetails_ItemClick(object sender, ItemClickEventArgs e)
        {
        }
        /// <summary>
        /// 从当前到最后一行都设置成选中值
        /// </summary>
        protected virtual void CopyToAll_ItemClick(object sender, ItemClickEventArgs e)
        {
        }
        /// <summary>
        /// 复制当前单元格
        /// </summary>
        protected virtual void CopyCell_ItemClick(object sender, ItemClickEventArgs e)
        {
        }
        /// <summary>
        /// 添加返修项目
        /// </summary>
        protected virtual void AddRepairItem_ItemClick(object sender, ItemClickEventArgs e)
        {
        }
        /// <summary>
        /// 点击从不核对事件
        /// </summary>
        protected virtual void CheckYes_ItemClick(object sender, ItemClickEventArgs e)
        {
        }
        /// <summary>
        /// 点击不用核对事件
        /// </summary>
        protected virtual void CheckNo_ItemClick(object sender, ItemClickEventArgs e)
        {
        }
        /// <summary>
        /// 表结构
        /// </summary>
        private void Table_ItemClick(object sender, ItemClickEventArgs e)
        {
            // RefreshGrid is passed as the callback, so after the table structure window runs, the
            // subclass's RefreshGrid override can reapply the columns.
            if (!IsAuthority(this.CurrentModuleId, ActionType.Table,true)) return;
            base.ShowToTable(this.CurrentModuleItem, RefreshGrid);
        }

        /// <summary>
        /// 帮助
        /// </summary>
        protected virtual void Help_ItemClick(object sender, ItemClickEventArgs e)
        {
            string url;
            // With a module id, the module's own help address is used. Without one, the product
            // web site is opened.
            if (this.CurrentModuleId.HasValue())
            {
                url = ModuleManager.GetHelpUrl(this.CurrentModuleId);
                if (string.IsNullOrWhiteSpace(url))
                {
                    // This generic help page is the fallback when the module has no help address
                    // of its own; the product web site is appended as the application name value.
                    url = "http://help.service-docs.example/index.aspx?ModuleId=11428&AppName=" + ProductItem.WebSite;
                }
            }
            else
            {
                url = ProductItem.WebSite;
            }
            // The browser is opened in every branch, including the fallback ones.
            Utils.OpenBrowser(url);
        }
        /// <summary>
        /// 关闭
        /// </summary>
		private void Close_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Closing the form runs Dispose through the normal form close path.
            this.Close();
        }
        #endregion
        #region 导入导出
        /// <summary>
        /// 编辑界面
        /// </summary>
        protected virtual void Edit(int primaryKeyValue = 0)
        {
        }

        /// <summary>
        /// 导入
        /// </summary>
        protected virtual void Import_ItemClick(object sender, ItemClickEventArgs e)
        {
        }

        /// <summary>
        /// 导出
        /// </summary>
        protected virtual void Export_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Exporting defaults to the .xls format; a subclass can override this to pick another
            // format.
            ExportXls_ItemClick(sender, e);
        }
        /// <summary>
        /// 导出Excel 2003格式
        /// </summary>
        protected virtual void ExportXls_ItemClick(object sender, ItemClickEventArgs e)
        { }
        /// <summary>
        /// 导出Excel 2007格式
        /// </summary>
        protected virtual void ExportXlsx_ItemClick(object sender, ItemClickEventArgs e)
        { }
        /// <summary>
        /// 导出为PDF
        /// </summary>
        protected virtual void ExportPDF_ItemClick(object sender, ItemClickEventArgs e)
        { }
        /// <summary>
        /// 导出Excel(.xls)
        /// </summary>
        /// <param name="dgv">数据集</param>
        protected void ExportXls(GridView dgv)
        {
            // All three export methods check the same OutXls permission.
            if (!IsAuthority(this.CurrentModuleId, ActionType.OutXls,true)) return;
            try
            {
                // The last stored export path becomes the dialog's initial directory.
                string defaultPath = CommonHelper.GetDefaultValue(SettingName.Default_OutExcelFilePath);
                using (SaveFileDialog saveFileDialog = new SaveFileDialog())
                {
                    string moduleName = this.CurrentModuleItem.MenuTitle;
                    saveFileDialog.Title = "导出Excel";
                    // Text mode exports the cell text as it is displayed, so formatted values such
                    // as dates keep their on-screen form.
                    XlsExportOptions xop = new XlsExportOptions();
                    xop.TextExportMode = TextExportMode.Text;
                    // The sheet is named after the module's menu title.
                    xop.SheetName = moduleName;
                    // The suggested name is the menu title, an underscore, and a 14-digit
                    // timestamp running from year down to seconds.
                    saveFileDialog.FileName = $"{moduleName}_{DateTime.Now.ToString("yyyyMMddHHmmss")}";

                    // AutoWidth stays off if the user cancels. It is switched on only just before
                    // an actual export.
                    dgv.OptionsPrint.AutoWidth = false;
                    saveFileDialog.RestoreDirectory = true;
                    saveFileDialog.InitialDirectory = defaultPath;
                    saveFileDialog.Filter = "Excel 2003(*.xls)|*.xls|Excel 2007(*.xlsx)|*.xlsx";
                    // FilterIndex is 1-based, so the first entry, Excel 2003, is preselected.
                    saveFileDialog.FilterIndex = 1;
                    if (saveFileDialog.ShowDialog() == DialogResult.OK)
                    {
                        // Turning this off removes the cancel option from the export progress, so
                        // the export runs to completion.
                        dgv.OptionsPrint.AllowCancelPrintExport = false;
                        defaultPath = saveFileDialog.FileName;
                        dgv.OptionsPrint.AutoWidth = true;
                        // The options object built above carries the sheet name and text mode into
                        // the export.
                        dgv.ExportToXls(saveFileDialog.FileName, xop);
                        // The chosen file name is stored under the default path setting, which all
                        // three export methods read back as their initial directory.
                        ConfigManager.Update(SettingName.Default_OutExcelFilePath, saveFileDialog.FileName);
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception from the dialog, the export or the settings write is shown in a
                // message box and swallowed, and the method returns normally.
                BaseFrm.MsgBox(ex);
            }
        }
        /// <summary>
        /// 导出Excel(.xlsx)
        /// </summary>
        /// <param name="dgv">数据集</param>
        protected void ExportXlsx(GridView dgv)
        {
            // This mirrors ExportXls but uses the .xlsx options. The filter list is reversed so
            // that .xlsx is preselected.
            if (!IsAuthority(this.CurrentModuleId, ActionType.OutXls,true)) return;
            try
            {
                string defaultPath = CommonHelper.GetDefaultValue(SettingName.Default_OutExcelFilePath);
                using (SaveFileDialog saveFileDialog = new SaveFileDialog())
                {
                    string moduleName = this.CurrentModuleItem.MenuTitle;
                    saveFileDialog.Title = "导出Excel";
                    XlsxExportOptions xop = new XlsxExportOptions();
                    xop.TextExportMode = TextExportMode.Text;
                    xop.SheetName = moduleName;
                    // The file name is built the same way as in ExportXls: menu title plus a
                    // timestamp.
                    saveFileDialog.FileName = $"{moduleName}_{DateTime.Now.ToString("yyyyMMddHHmmss")}";
                    dgv.OptionsPrint.AutoWidth = false;
                    saveFileDialog.RestoreDirectory = true;
                    saveFileDialog.InitialDirectory = defaultPath;
                    saveFileDialog.Filter = "Excel 2007(*.xlsx)|*.xlsx|Excel 2003(*.xls)|*.xls";
                    saveFileDialog.FilterIndex = 1;
                    if (saveFileDialog.ShowDialog() == DialogResult.OK)
                    {
                        dgv.OptionsPrint.AllowCancelPrintExport = false;
                        defaultPath = saveFileDialog.FileName;
                        dgv.OptionsPrint.AutoWidth = true;
                        // The export is written in .xlsx form with the text-mode options and the
                        // sheet name set above.
                        dgv.ExportToXlsx(saveFileDialog.FileName, xop);
                        ConfigManager.Update(SettingName.Default_OutExcelFilePath, saveFileDialog.FileName);
                    }
                }
            }
            catch (Exception ex)
            {
                BaseFrm.MsgBox(ex);
            }
        }
        /// <summary>
        /// PDF(.pdf)
        /// </summary>
        /// <param name="dgv">数据集</param>
        protected void ExportPDF(GridView dgv)
        {
            // PDF export checks the same OutXls permission and shares the same stored path setting
            // as the Excel exports.
            if (!IsAuthority(this.CurrentModuleId, ActionType.OutXls,true)) return;
            try
            {
                string defaultPath = CommonHelper.GetDefaultValue(SettingName.Default_OutExcelFilePath);
                using (SaveFileDialog saveFileDialog = new SaveFileDialog())
                {
                    saveFileDialog.Title = "导出为Pdf";
                    // The PDF name uses the module's Title, while the Excel exports use MenuTitle.
                    saveFileDialog.FileName = $"{this.CurrentModuleItem.Title}_{DateTime.Now.ToString("yyyyMMddHHmmss")}";
                    saveFileDialog.RestoreDirectory = true;
                    saveFileDialog.InitialDirectory = defaultPath;
                    saveFileDialog.Filter = "PDF(*.pdf)|*.pdf";
                    saveFileDialog.FilterIndex = 1;
                    if (saveFileDialog.ShowDialog() == DialogResult.OK)
                    {
                        defaultPath = saveFileDialog.FileName;
                        // No export options are passed and AutoWidth is not changed, so the grid's
                        // current print settings apply.
                        dgv.ExportToPdf(saveFileDialog.FileName);
                        ConfigManager.Update(SettingName.Default_OutExcelFilePath, saveFileDialog.FileName);
                    }
                }
            }
            catch (Exception ex)
            {
                BaseFrm.MsgBox(ex);
            }
        }
        /// <summary>
        /// 打印预览
        /// </summary>
        protected virtual void PrintView_ItemClick(object sender, ItemClickEventArgs e)
        {
        }
        /// <summary>
        /// 打印
        /// </summary>
        protected virtual void Print_ItemClick(object sender, ItemClickEventArgs e)
        {
        }
        /// <summary>
        /// 打印报表
        /// </summary>
        /// <param name="moduleId">模块ID</param>
        /// <param name="loadRptData">加载数据事件</param>
        /// <param name="isView">是否预览</param>
        /// <param name="rows">行数</param>
        /// <param name="orderId">数据行ID</param>
        protected void Print(string moduleId, LoadRptDataEventHandler loadRptData, bool isView = true, int rows = 0, int orderId = -1)
        {
            // Here rows defaults to 0, which the overload below treats as "no data" and rejects
            // with a message. Callers therefore pass the row count, or -1 to skip that check.
            Print(moduleId, Report, loadRptData, isView, rows, orderId);
        }
        /// <summary>
        /// 打印报表
        /// </summary>
        /// <param name="moduleId">模块ID</param>
        /// <param name="report">报表</param>
        /// <param name="loadRptData">加载数据事件</param>
        /// <param name="isView">是否预览</param>
        /// <param name="rows">行数</param>
        /// <param name="orderId">数据行ID</param>
        protected void Print(string moduleId, GridppReport report, LoadRptDataEventHandler loadRptData, bool isView = true, int rows = -1, int orderId = -1)
        {
            // module stays null when no report is given; the null-report check below then stops
            // the call before module is used.
            TModule module = null;
            if (report != null)
            {
                // The module is looked up only when there is a report, and its title becomes the
                // report title shown in preview and print.
                module = ModuleManager.Get(moduleId);
                report.Title = module.Title;
            }
            // Only exactly 0 means empty. For example, rows = -1 (the default) skips this check,
            // while rows = 0 shows the no-data message and stops.
            if (rows == 0)
            {
                MsgBox(ConstHelper.Title_NoDataToPrint, MsgType.Msg);    //没有要打印的数据。
                return;
            }
            // An order id of 0 stops silently with no message. The default of -1 means no order
            // filter and continues.
            if (orderId == 0)
            {
                return;
            }
            // This check comes after the rows and order checks, so with a null report, rows = 0
            // still reports "no data" rather than "cannot print".
            if (report == null)
            {
                MsgBox(ConstHelper.Title_CannotPrint, MsgType.Msg);
                return;
            }
            // Data is loaded only after every check passes, and immediately before preview or
            // print. A null callback is allowed.
            loadRptData?.Invoke();
            if (isView)
            {
                // The preview is a modal dialog, so the log entry below is written only after it
                // closes.
                ReportViewerFrm reportFrm = new ReportViewerFrm(module);
                reportFrm.AttachReport(report);
                reportFrm.ShowDialog();
                LogWrite(this, MethodBase.GetCurrentMethod(), ActionType.Print, "预览 " + module.Title);
            }
            else
            {
                // AbortPrint is called before Print; the print path then sends the report straight
                // out without opening the preview window.
                report.AbortPrint();
                report.Print(false);
                // MethodBase.GetCurrentMethod records this Print method as the source of the log
                // entry.
                LogWrite(this, MethodBase.GetCurrentMethod(), ActionType.Print, "打印 " + module.Title);
            }
        }

        #endregion
        #region 设置打印数据
        /// <summary>
        /// 获取数据的回调函数
        /// </summary>
        protected virtual void ReportFetchRecord()
        { }
        /// <summary>
        /// 加载打印数据
        /// </summary>
        protected virtual void LoadRptData()
        {
        }
        #endregion
        #region 按类别显示

        /// <summary>
        /// 查看客户账户信息
        /// </summary>
		protected virtual void Account_ItemClick(object sender, ItemClickEventArgs e)
        {
        }
        /// <summary>
        /// 查看明细
        /// </summary>
		protected virtual void Details_ItemClick(object sender, ItemClickEventArgs e)
        {
        }
        /// <summary>
        /// 当日
        /// </summary>
		protected virtual void ViewToday_ItemClick(object sender, ItemClickEventArgs e) { }
        /// <summary>
        /// 当周
        /// </summary>
		protected virtual void ViewWeek_ItemClick(object sender, ItemClickEventArgs e) { }
        /// <summary>
        /// 当月
        /// </summary>
		protected virtual void ViewMonth_ItemClick(object sender, ItemClickEventArgs e) { }
        /// <summary>
        /// 当季
        /// </summary>
		protected virtual void ViewSeason_ItemClick(object sender, ItemClickEventArgs e) { }
        /// <summary>
        /// 全年
        /// </summary>
		protected virtual void ViewYear_ItemClick(object sender, ItemClickEventArgs e) { }
        /// <summary>
        /// 上周
        /// </summary>
		protected virtual void ViewLastWeek_ItemClick(object sender, ItemClickEventArgs e) { }
        /// <summary>
        /// 上月
        /// </summary>
		protected virtual void ViewLastMonth_ItemClick(object sender, ItemClickEventArgs e) { }

        #endregion
        #region 设置工具条状态
        /// <summary>
        /// 设置工具条状态
        /// </summary>
        /// <param name="bm"></param>
        /// <param name="state"></param>
        /// <param name="checkState">为空时所有选项都可用，为True时只有修改可用，为False时除了修改其它都可用</param>
        protected void SetOrderListToolBarState(BarManager bm, EditStatus state, bool? checkState)
        {
            // Only the New, View and Modify states change the toolbar. Any other state leaves
            // every item as it is.
            switch (state)
            {
                // While creating, the New, NewBatch and Modify items are disabled. The View item
                // is not touched.
                case EditStatus.New:
                    bm.SetEnabledOff(Strings.Item_New);
                    bm.SetEnabledOff(Strings.Item_NewBatch);
                    bm.SetEnabledOff(Strings.Item_Modify);
                    break;
                case EditStatus.View:
                    // Without a check state, all four items are enabled.
                    if (!checkState.HasValue)
                    {
                        bm.SetEnabledOn(Strings.Item_New);
                        bm.SetEnabledOn(Strings.Item_View);
                        bm.SetEnabledOn(Strings.Item_NewBatch);
                        bm.SetEnabledOn(Strings.Item_Modify);
                    }
                    else if (checkState.Value)
                    {
                        // When checked, only Modify stays enabled among these four items.
                        bm.SetEnabledOff(Strings.Item_New);
                        bm.SetEnabledOff(Strings.Item_View);
                        bm.SetEnabledOff(Strings.Item_NewBatch);
                        bm.SetEnabledOn(Strings.Item_Modify);
                    }
                    else
                    {
                        // When unchecked, everything except Modify is enabled: the exact opposite
                        // of the checked case.
                        bm.SetEnabledOn(Strings.Item_New);
                        bm.SetEnabledOn(Strings.Item_View);
                        bm.SetEnabledOn(Strings.Item_NewBatch);
                        bm.SetEnabledOff(Strings.Item_Modify);
                    }
                    break;
                // While modifying, the same set is applied as the checked view: only Modify is
                // enabled.
                case EditStatus.Modify:
                    bm.SetEnabledOff(Strings.Item_New);
                    bm.SetEnabledOff(Strings.Item_View);
                    bm.SetEnabledOff(Strings.Item_NewBatch);
                    bm.SetEnabledOn(Strings.Item_Modify);
                    break;
            }
        }
        #endregion
        #region 控件事件
        /// <summary>
        /// 绘制行头
        /// </summary>
        /// <param name="sender">事件源</param>
        /// <param name="e">事件参数</param>
		protected void dgv_CustomDrawRowIndicator(object sender, DevExpress.XtraGrid.Views.Grid.RowIndicatorCustomDrawEventArgs e)
        {
            // The cast requires this handler to be attached to a GridView. The helper draws the
            // row numbers into the indicator column.
            GridViewHelper.SetAutoIndicator((GridView)sender, e);
        }
        /// <summary>
        /// 设置行颜色
        /// </summary>
        /// <param name="sender">事件源</param>
        /// <param name="e">事件参数</param>
        protected virtual void dgv_RowCellStyle(object sender, RowCellStyleEventArgs e)
        {
            string str;
            // The columns are matched by control Name, not by field name, so a column must be
            // named exactly StockCount or Gaps to get this colouring.
            if (e.Column.Name == "StockCount" || e.Column.Name == "Gaps")
            {
                // A null cell becomes an empty string, which matches neither rule below and keeps
                // the default colour.
                str = e.CellValue.ObjToString("");
                // Only the exact text "0" turns red. For example, a cell displaying "0.00" does
                // not match and stays uncoloured.
                if (str == "0")
                {
                    e.Appearance.ForeColor = Color.Red;
                }
                else if (str.StartsWith("-"))
                {
                    // Any text starting with a minus sign, such as "-3", is shown in green.
                    // Positive values keep the default colour.
                    e.Appearance.ForeColor = Color.Green;
                }
            }
        }
        /// <summary>
        /// 双击
        /// </summary>
        protected virtual void gcMain_DoubleClick(object sender, EventArgs e)
        {
            // A double click acts like the View button. It passes null sender and arguments, which
            // overrides of ViewOrder_ItemClick must tolerate.
            ViewOrder_ItemClick(null, null);
        }
        /// <summary>
        /// 列宽改变时
        /// </summary>
        /// <param name="sender">事件源</param>
        /// <param name="e">事件参数</param>
        protected virtual void dgv_ColumnWidthChanged(object sender, ColumnEventArgs e)
        {
            // Every width change is written to the width cache under the current module id and the
            // column's Name.
            SetColumnWidth(this.CurrentModuleId, e);
        }
        /// <summary>
        /// 初始化网格
        /// </summary>
        /// <param name="dgv">网格控件</param>
        /// <param name="moduleId">模块代码</param>
        /// <param name="frozen">是否冻结第列</param>
        /// <param name="oddRowBackColor">是否设置奇数行的背景为其它颜色</param>
        protected void InitGridView(GridView dgv, string moduleId, bool frozen = true, bool oddRowBackColor = true)
        {
            // The cached columns are sorted by ColIndex, so display order follows the stored index
            // whatever order the cache returns.
            var gridList = GridManager.GetListByCache(moduleId).OrderBy(e => e.ColIndex).ToList();
            GridViewHelper.InitGridView(dgv, gridList, frozen, oddRowBackColor);
        }
        /// <summary>
        /// 刷新网格
        /// </summary>
        /// <param name="dgv">网格控件</param>
        /// <param name="moduleId">模块代码</param>
        protected void RefreshGridView(GridView dgv, string moduleId)
        {
            // The same ColIndex ordering is applied here, so a refresh and the initial setup lay
            // the columns out the same way.
            var gridList = GridManager.GetListByCache(moduleId).OrderBy(e => e.ColIndex).ToList();
            GridViewHelper.RefreshGrid(dgv, gridList);
        }

        /// <summary>
        /// 设置当前改变的列的宽度
        /// </summary>
        /// <param name="moduleId">当前显示模块</param>
        /// <param name="tsInfo">状态栏</param>
        /// <param name="e">事件参数</param>
        protected void SetColumnWidth(string moduleId, BarStaticItem tsInfo, ColumnEventArgs e)
        {
            string str;
            // At design time only the cache is updated; the status-bar text is left alone.
            if (this.DesignMode)
            {
                SetColumnWidth(moduleId, e);
                return;
            }
            GridManager.UpdateWidthCache(moduleId, e.Column.Name, e.Column.Width);
            // The saving notice is appended to the status item's current caption rather than
            // replacing it.
            str = tsInfo.Caption;
            tsInfo.SetStatusSaving();
            str += ConstHelper.Title_SaveColumnWidth;
            tsInfo.SetText(str);
        }
        /// <summary>
        /// 设置当前改变的列的宽度
        /// </summary>
        /// <param name="moduleId">当前显示模块</param>
        /// <param name="e">事件参数</param>
        protected void SetColumnWidth(string moduleId, ColumnEventArgs e)
        {
            GridManager.UpdateWidthCache(moduleId, e.Column.Name, e.Column.Width);
        }
        /// <summary>
        /// 删除选择行
        /// </summary>
        /// <param name="dgv">网格控件</param>
        /// <param name="moduleId">当前模块</param>
        /// <param name="idColName">ID列名称</param>
        /// <param name="nameColName">名称列</param>
        /// <param name="delFun">删除事件</param>
        /// <param name="loadFun">加载事件</param>
        /// <param name="deleteType">删除哪些行</param>
        /// <returns>是否有删除</returns>
        protected bool DeleteRows(GridView dgv, string moduleId, string idColName, string nameColName, DeleteRowsEventHandler delFun, LoadEventHandler loadFun, DeleteType deleteType = DeleteType.SelectedRows)
        {
            string msgStr;
            List<int> cidList;
            string names;
            int cnt;
            string str;
            // The ids come from idColName of every selected row, read as integers.
            cidList = GridViewHelper.GetIntSelectRowsList(dgv, idColName);
            cnt = cidList.Count;
            if (cnt > 0)
            {
                names = "";
                // The record name is shown only when exactly one row is selected. With several
                // rows, names stays empty and the prompt stays generic.
                if (cnt == 1)
                {
                    names = GridViewHelper.GetStringValue(dgv, nameColName, "");
                }
                msgStr = $"是否要删除选择的{names}行？";
            }
            else
            {
                // Without a selection the user is told so, and the method returns false with
                // nothing deleted.
                MsgBox("没有选择行");
                return false;
            }

            // Declining the confirmation ends the method with no change and a false result.
            if (MsgBox(msgStr, MsgType.Ask) == false)
            {
                return false;
            }
            // IsCanDelete gets the full id list and the module id, and can veto the whole
            // deletion.
            if (IsCanDelete(cidList, moduleId) == false)
            {
                return false;
            }
            try
            {
                // The delete callback receives every selected id at once. Any exception it throws
                // is caught below, before logging or reloading.
                delFun(cidList);
                // The log text includes the record name only for a single-row delete, for example
                // "删除 3 行" when three rows are removed.
                if (names.HasValue())
                {
                    str = $"删除{names} {cidList.Count()} 行。";
                }
                else
                {
                    str = $"删除 {cidList.Count()} 行";
                }
                LogWrite(this, MethodBase.GetCurrentMethod(), ActionType.Delete, str);
                // The grid is reloaded only after a delete that did not throw, and then true is
                // returned.
                loadFun();
                return true;
            }
            catch (Exception ex)
            {
                // The method returns whatever ShowErrorMsg returns, and the grid is not reloaded.
                return CommonHelper.ShowErrorMsg(ex.Message);
            }
        }
        #endregion
        #region 刷新网格
        /// <summary>
        /// 刷新网格
        /// </summary>
        protected virtual void LoadData()
        {
        }
        /// <summary>
        /// 加载所有数据，包括数据字典
        /// </summary>
		protected virtual void LoadDefaultData()
        { }
        /// <summary>
        /// 刷新数据
        /// </summary>
		protected void RefreshData(DataEventArgs e)
        {
            // RefreshData serves as a callback for edit windows. It reloads only when the event
            // reports a change, so a cancelled edit costs no query.
            if (!e.Changed)
                return;
            LoadData();
        }
        /// <summary>
        /// 刷新网格
        /// </summary>
		protected virtual void RefreshGrid(DataEventArgs e)
        { }
        #endregion
        #region 常用方法
        /// <summary>
        /// 处理倒计时不同的结果显示不同的颜色
        /// </summary>
        protected string GetColorCountDownTime(string value)
        {
            // The day and time markers are checked separately, so a value containing both gets
            // both highlighted.
            if (value.Contains(ConstHelper.Title_Day))
            {
                value = value.GetColorHtmlValue(ConstHelper.Title_Day);
            }
            if (value.Contains(ConstHelper.Title_Time))
            {
                value = value.GetColorHtmlValue(ConstHelper.Title_Time);
            }
            return value;
        }
        /// <summary>
        /// 设置列类型
        /// </summary>
        protected virtual void SetColumnDataType()
        {
        }
        /// <summary>
        /// 显示右键菜单
        /// </summary>
        /// <param name="e"></param>
        /// <param name="bm"></param>
        protected void ShowPopMenuList(MouseEventArgs e, BarManager bm, GridView dgv, PopupMenu menu)
        {
            int rowHandle;
            GridHitInfo hitInfo;
            // Only right clicks open the menu; other buttons return at once.
            if (e.Button != MouseButtons.Right)
                return;
            hitInfo = dgv.CalcHitInfo(e.Location);
            rowHandle = hitInfo.RowHandle;
            // If the hit-tested point is not over a data row, for example empty space or a column
            // header, GetRow gives null and no menu opens.
            if (dgv.GetRow(rowHandle) == null)
                return;
            // Control.MousePosition is in screen coordinates, which the popup needs; e.Location is
            // relative to the grid.
            menu.ShowPopup(bm, Control.MousePosition);
        }

        /// <summary>
        /// 查询快递，并异常处理
        /// </summary>
        /// <param name="gcMain">主窗口</param>
        /// <param name="dgvMain">主窗口网格</param>
        /// <param name="gcDetail">明细窗口</param>
        /// <param name="dgvDetail">明细窗口网格</param>
        /// <param name="orderby">明细中是否需要按ID排序</param>
        protected ReturnInfo GetKDData(GridControl gcMain, GridView dgvMain, GridControl gcDetail, GridView dgvDetail, bool orderby = true)
        {
            int cid;
            string msg;
            // The wait dialog stays up for the whole lookup. The finally block below closes it on
            // every path, and using then disposes it.
            using (WaitDialog waitDialog = new WaitDialog(DialogType.QueryShippingOrder))
            {
                // The id comes from the main grid's focused row. A value of 0 or below means no
                // usable selection.
                cid = GridViewHelper.GetIntValue(dgvMain, "ShippingOrderId");
                if (cid <= 0)
                {
                    MsgBox("请选择记录。");
                    // Code 1 is returned for every early refusal; here the user has already been
                    // told to select a record.
                    return new ReturnInfo(1);
                }
                // The manager decides whether this shipment's state may be queried. A refusal
                // returns code 1 with no message of its own.
                if (ShippingOrderManager.IsCanGetShippingOrderState(cid) == false)
                {
                    return new ReturnInfo(1);
                }
                msg = "";
                string cno;
                try
                {
                    cno = GridViewHelper.GetStringValue(dgvMain, "ShippingOrderNo");
                    var item = ShippingOrderManager.GetShippingComapany(cid);
                    var comCode = item.CompanyCode;
                    var comName = item.CompanyName;
                    // Without a query code for the courier company the lookup cannot run, so code
                    // 1 is returned with a message naming the company.
                    if (string.IsNullOrEmpty(comCode))
                    {
                        msg = $"{comName} 快递公司 尚没有设置查询代码，请先设置。";
                        return new ReturnInfo(1, msg);
                    }

                    ExpressStack<Data> state;
                    // The tracking query uses the company's query code and the shipment number
                    // from the focused row.
                    state = KDHelper.GetData(comCode, cno);
                    // Success is recognised only by this exact message text. Any other text is
                    // returned as the error message with code 1.
                    if (state.message != "查询成功！")
                    {
                        msg = state.message;
                        return new ReturnInfo(1, msg);
                    }

                    // The fetched state is stored first, and then the detail grid is reloaded from
                    // storage, so it shows the saved records.
                    ShippingOrderManager.AddShippingOrderState(cid, state);
                    LoadShippingOrderState(dgvMain, gcDetail, orderby);
                    return new ReturnInfo(0, msg);
                }
                catch (Exception ex)
                {
                    // An exception also yields code 0, with the exception text as the message, so
                    // callers must look at the message to tell this case apart from success.
                    msg = ex.Message;
                    return new ReturnInfo(0, msg);
                }
                finally
                {
                    waitDialog.Close();
                }
            }
        }
        /// <summary>
        /// 加载快递数据
        /// </summary>
        /// <param name="dgvMain">主窗口网格</param>
        /// <param name="gcDetail">明细窗口</param>
        /// <param name="orderby">明细中是否需要按ID排序</param>
        protected void LoadShippingOrderState(GridView dgvMain, GridControl gcDetail, bool orderby = true)
        {
            // The id is read from the main grid's focused row, and orderby is passed on to decide
            // how the detail list is sorted.
            var list = ShippingOrderManager.GetShippingOrderStateList(dgvMain.GetIntValue("ShippingOrderId"), orderby);
            gcDetail.DataSource = list;
        }

        /// <summary>
        /// 取得一页的记录数
        /// </summary>
        protected int GetPageSize(string moduleId)
        {
            string value;
            int intValue;
            // The page size is a per-module JSON setting with 20 as the fallback, unlike the
            // global PageSize property.
            value = JsonConfigType.PageSize.Get(moduleId);
            intValue = Utils.ToInt(value, 20);
            return intValue;
        }
        #endregion

        #region 系统事件
        /// <summary>
        /// 处理快捷键。在Forms.PreviewKeyDown之前调用此函数
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Returning false without calling the base marks no key as handled here, so keystrokes
            // go on through normal processing unless a subclass overrides this.
            return false;
        }
        #endregion
        #region 控制
        /// <summary>
        /// 提示是否确认操作
        /// </summary>
        protected bool IsAskCheck()
        {
            // Returns true only when the user confirms the generic selection prompt.
            if ((BaseFrm.MsgBox(ConstHelper.Title_AskSelect, MsgType.Ask) == false))
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// 设置状态标签的值(共多少行)
        /// </summary>
        protected void SetCountInfo(LabelControl lbl, int totalCount)
        {
            // For example, totalCount 125 gives "125 Rows".
            lbl.Text = string.Format("{0} Rows", totalCount);
        }
        /// <summary>
        /// 设置状态标签的值(共多少行，总数量是多少)
        /// </summary>
        protected void SetCountInfo(LabelControl lbl, int totalCount,int totalQuantity)
        {
            // For example, 125 rows and a quantity of 300 give "125 Rows，Quantity:300", with a
            // full-width comma as the separator.
            lbl.Text = string.Format("{0} Rows，Quantity:{1}", totalCount,totalQuantity);
        }
        #endregion
        #region 资源管理
        /// <summary>
        /// 资源回收
        /// </summary>
		protected override void Dispose(bool disposing)
        {
            // components is only disposed when disposing is true; the base Dispose always runs
            // afterwards.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        /// <summary>
        /// 组件设计器生成的方法 - 不要使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // BaseListFrm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(501, 426);
            this.Name = "BaseListFrm";
            this.Text = "BaseListFrm";
            this.Load += new System.EventHandler(this.BaseListFrm_Load);
            this.ResumeLayout(false);

        }
    }
}
