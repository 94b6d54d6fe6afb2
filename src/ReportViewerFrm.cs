/*
 * Lists the print templates stored for one module in a grid on the left, with a grproLib print
 * viewer on the right, and lets the user add, modify, copy, delete, set default, preview and
 * export. The module is fixed by the constructor, and grid loads, permission checks and log
 * entries are keyed on its ModuleId. The report that the viewer shows, prints and exports is
 * supplied separately through AttachReport, not by the selected grid row. Add, copy and modify
 * open ReportAddFrm modally and subscribe RefreshGrid to its DataChanged event, while delete and
 * set-default reload the grid themselves. The viewer is started on Load and stopped on FormClosed.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using ZalbeRio.Common;
using ZalbeRio.Data;
using ZalbeRio.BLL;
using ZalbeRio.DevControlEx;

namespace RaldeRel
{
    public class ReportViewerFrm : BaseListFrm
    {
        /// <summary>
        /// Resolved once when the form is constructed; Export writes its default file names into
        /// this folder.
        /// </summary>
        private string DeskPath = Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory);
        /// <summary>
        /// Must be set before the form loads: the Load handler, LoadData and the toolbar handlers
        /// all read ModuleId or Title from it.
        /// </summary>
        private ZalbeRio.Data.TModule ModuleItem;     //当前模块

        #region 初始化与窗体事件 ...
        public ReportViewerFrm()
        {
            InitializeComponent();
        }

        public ReportViewerFrm(ZalbeRio.Data.TModule moduleItem)
            : this()
        {
            ModuleItem = moduleItem;
        }

        private void ReportViewerFrm_Load(object sender, EventArgs e)
        {
            SetFromInfo(this, ModuleItem.Title + "管理", null);
            try
            {
                // The viewer is started before the grid is filled; any exception from these three
                // steps is swallowed, so the form still opens with whatever succeeded.
                printView.Start();
                LoadData();
                // Applied after binding, so rows stay read-only even though the designer enables
                // adding and deleting rows.
                dgv.OptionsBehavior.Editable = false;
            }
            catch { }
        }

        /// <summary>
        /// 附加出报表
        /// </summary>
        /// <param name="report"></param>
        public void AttachReport(grproLib.GridppReport report)
        {
            // Report drives printing and export, and printView displays it, so both are set from
            // the same instance.
            Report = report;
            printView.Report = report;
        }

        private void ReportViewerFrm_FormClosed(object sender, FormClosedEventArgs e)
        {
            printView.Stop();
        }

        #endregion

        #region 内部数据处理 ...
        /// <summary>
        /// 加载数据
        /// </summary>
        protected override void LoadData()
        {
            List<TReport> list = ReportManager.GetListByModuleId(ModuleItem.ModuleId, null);
            gc.DataSource = list;
        }
        /// <summary>
        /// 刷新数据
        /// </summary>
        /// <param name="e"></param>
        protected override void RefreshGrid(DataEventArgs e)
        {
            // Called from ReportAddFrm's DataChanged event; a dialog closed without changes leaves
            // the grid untouched.
            if (e.Changed)
                LoadData();
        }
        #endregion

        #region 内部菜单按钮处理 ...
        /// <summary>
        /// 删除
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tbtnDelete_Click(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (!IsAuthority(ModuleItem.ModuleId, ActionType.DeletePrintTemp, true))
                return;
            // A negative handle means no data row is focused, for example when the grid is empty.
            if (dgv.FocusedRowHandle < 0)
            {
                BaseFrm.MsgBox("请先选择一条记录", MsgType.Msg);
                return;
            }
            if (!BaseFrm.MsgBox("你确定要删除当前模板吗?", MsgType.Ask))
                return;
            // The file name is the ReportId, so for ReportPath "D" and ReportId 7 the path is
            // "D\7.grf"; the file is removed before the database record.
            string path = string.Format(@"{0}\{1}.grf", ReportHelper.ReportPath, GridViewHelper.GetStringValue(dgv, "ReportId", ""));
            FileHelper.DeleteFile(path);
            // Success means exactly one record was deleted; the grid is reloaded afterwards in
            // either case.
            if (ReportManager.Delete(CurrentReportId) != 1)
            {
                BaseFrm.MsgBox("删除模板失败!", MsgType.Msg);
            }
            else
            {
                BaseFrm.MsgBox("删除模板成功!", MsgType.Msg);
                // The title is read before LoadData rebinds the grid, so it still comes from the
                // deleted row.
                string reason = string.Format("删除{0}模板【{1}】", ModuleItem.Title, GridViewHelper.GetStringValue(dgv, "Title", ""));
                LogWrite(this, MethodInfo.GetCurrentMethod(), ActionType.Delete, reason);
            }
            LoadData();
        }
        /// <summary>
        /// 增加
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tbtnImport_Click(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (!IsAuthority(ModuleItem.ModuleId, ActionType.ImportPrintTemp, true))
                return;
            // An empty source path opens the dialog for a new template, unlike tbtnCopy_Click,
            // which passes a file path.
            ReportAddFrm frm = new ReportAddFrm(ModuleItem, "");
            frm.DataChanged += new DataChangedEventHandler(RefreshGrid);
            frm.ShowDialog(this);
        }

        /// <summary>
        /// 设置为默认模板
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tbtnEnabled_Click(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (!IsAuthority(ModuleItem.ModuleId, ActionType.EnabledPrintTemp, true))
                return;
            // Requires exactly one updated record; on failure the grid is still reloaded so it
            // shows the stored state.
            if (ReportManager.UpdateDefault(ModuleItem.ModuleId, CurrentReportId) != 1)
            {
                BaseFrm.MsgBox("【设为默认】设置失败", MsgType.Msg);
                LoadData();
                return;
            }
            BaseFrm.MsgBox("【设为默认】设置成功", MsgType.Msg);
            // Read before the reload below, so the focused row is still the one that was made
            // default.
            string reason = string.Format("修改【{0}】模块返修记录【{1}】为默认模板", ModuleItem.Title, GridViewHelper.GetStringValue(dgv, "Title", ""));
            LogWrite(this, MethodInfo.GetCurrentMethod(), ActionType.Modify, reason);
            LoadData();
        }
        /// <summary>
        /// 复制模板
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tbtnCopy_Click(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // CurrentReportId returns 0 when no row is focused, so any id of 0 or less stops here.
            if (CurrentReportId <= 0)
            {
                BaseFrm.MsgBox("请先选择一条记录", MsgType.Msg);
                return;
            }
            TReport item = (TReport)ReportManager.Get(CurrentReportId);
            if (item == null)
            {
                BaseFrm.MsgBox("找不到当前纪录!", MsgType.Msg);
                return;
            }

            // Unlike deletion, the copied file is named by ReportName, not by ReportId.
            string sourcePath = ReportHelper.ReportPath + @"\" + item.ReportName + ".grf";
            // The template bytes in item.Files are written to the template folder first, because
            // ReportAddFrm takes a file path as its source.
            FileHelper.SaveFile(item.Files, sourcePath);//模板保存在数据库中，先取出到模板目录
            //目录中是否存在该模板
            if (!System.IO.File.Exists(sourcePath))
            {
                BaseFrm.MsgBox("未找到模板文件!", MsgType.Msg);
                return;
            }

            // The dialog receives the extracted file as its source, so saving it creates a new
            // template from the copy.
            ReportAddFrm frm = new ReportAddFrm(ModuleItem, sourcePath);
            frm.DataChanged += new DataChangedEventHandler(RefreshGrid);
            frm.ShowDialog(this);
        }
        /// <summary>
        /// 预览报表
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tbtnPrint_Click(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Any print still running on the attached report is aborted before a new print is
            // started; AttachReport must have run first.
            Report.AbortPrint();
            Report.Print(false);
        }
        /// <summary>
        /// 帮助文档
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tbtnHelp_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // The help page path is appended directly to ProductItem.WebSite, so that value must
            // end with a separator.
            Utils.OpenBrowser(ProductItem.WebSite + "问题帮助/打印模板设计.html");
        }
        /// <summary>
        /// 关闭窗口
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tbtnClose_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            Close();
        }

        /// <summary>
        /// 右键弹出菜单
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgv_MouseDown(object sender, MouseEventArgs e)
        {
            // Shows popRight, which holds the set-default, add and delete items, through the
            // shared bar manager.
            ShowPopMenuList(e, bmMain, dgv, popRight);
        }

        private void tbtnModify_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (!IsAuthority(ModuleItem.ModuleId, ActionType.Modify, true))
                return;
            // Opens the same dialog as add and copy, but with the focused report's id.
            ReportAddFrm frm = new ReportAddFrm(moduleItem, CurrentReportId);
            frm.DataChanged += new DataChangedEventHandler(RefreshGrid);
            frm.ShowDialog(this);
        }

        private void tbtnExport_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {

        }

        /// <summary>
        /// 导出报表处理过程
        /// </summary>
        /// <param name="type"></param>
        private void Export(grproLib.GRExportType type)
        {
            string fileExt = "";
            // Maps the export type to a file extension; a type not listed leaves the extension
            // empty, so the name ends with a bare dot.
            switch (type)
            {
                case grproLib.GRExportType.gretCSV:
                    fileExt = "csv";
                    break;
                case grproLib.GRExportType.gretXLS:
                    fileExt = "xls";
                    break;
                case grproLib.GRExportType.gretHTM:
                    fileExt = "html";
                    break;
                case grproLib.GRExportType.gretIMG:
                    fileExt = "tif";
                    break;
                case grproLib.GRExportType.gretPDF:
                    fileExt = "pdf";
                    break;
                case grproLib.GRExportType.gretRTF:
                    fileExt = "rtf";
                    break;
                default:
                    break;
            }
            // PrepareExport returns the options object whose file name and dialog are used below;
            // every exit path then calls UnprepareExport.
            var p = Report.PrepareExport(type);
            // For Title "T" this yields DeskPath\T followed by a 14-digit timestamp and the
            // extension, such as ".pdf"; the timestamp has second resolution.
            p.FileName = string.Format(@"{0}\{1}{2}.{3}", DeskPath, ModuleItem.Title, DateTime.Now.ToString("yyyyMMddHHmmss"), fileExt);
            // If the user cancels the options dialog, the export is released without writing a
            // file.
            if (!p.ShowOptionDlg())
            {
                Report.UnprepareExport();
                return;
            }
            // The export is written with the settings from the options dialog, then released.
            Report.Export(false);
            Report.UnprepareExport();
        }

        private void tbtnExportExcel_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            Export(grproLib.GRExportType.gretXLS);
        }

        private void tbtnExportWord_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            Export(grproLib.GRExportType.gretRTF);
        }

        private void tbtnExportCSV_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            Export(grproLib.GRExportType.gretCSV);
        }

        private void tbtnExportPDF_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            Export(grproLib.GRExportType.gretPDF);
        }

        private void tbtnExportHtml_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            Export(grproLib.GRExportType.gretHTM);
        }

        private void tbtnExportImg_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            Export(grproLib.GRExportType.gretIMG);
        }
        #endregion

        #region 属性值 ...
        /// <summary>
        /// 取当前选中范围值
        /// </summary>
        private int CurrentReportId
        {
            // Reads the ReportId field of the focused row, giving 0 when no row is focused; the
            // delete, copy, default and modify handlers use this id.
            get { return GridViewHelper.GetIntValue(dgv, "ReportId", 0); }
        }
        #endregion

        #region Windows 窗体设计器生成的代码

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Disposes the designer container, which owns the bar manager and both popup menus, before
        /// the base form is disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 窗体初始化 ...
        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReportViewerFrm));
            this.printView = new AxgrproLib.AxGRPrintViewer();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.spcMain = new System.Windows.Forms.ToolStripContainer();
            this.gc = new DevExpress.XtraGrid.GridControl();
            this.dgv = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.ReportId = new DevExpress.XtraGrid.Columns.GridColumn();
            this.Title = new DevExpress.XtraGrid.Columns.GridColumn();
            this.Default = new DevExpress.XtraGrid.Columns.GridColumn();
            this.IsDefaultPrinter = new DevExpress.XtraGrid.Columns.GridColumn();
            this.PrinterName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.bmMain = new DevExpress.XtraBars.BarManager(this.components);
            this.bar2 = new DevExpress.XtraBars.Bar();
            this.tbtnImport = new DevExpress.XtraBars.BarLargeButtonItem();
            this.tbtnModify = new DevExpress.XtraBars.BarLargeButtonItem();
            this.tbtnCopy = new DevExpress.XtraBars.BarLargeButtonItem();
            this.tbtnDelete = new DevExpress.XtraBars.BarLargeButtonItem();
            this.tbtnDefault = new DevExpress.XtraBars.BarLargeButtonItem();
            this.tbtnPrint = new DevExpress.XtraBars.BarLargeButtonItem();
            this.tbtnExport = new DevExpress.XtraBars.BarLargeButtonItem();
            this.tbtnHelp = new DevExpress.XtraBars.BarLargeButtonItem();
            this.tbtnClose = new DevExpress.XtraBars.BarLargeButtonItem();
            this.barLargeButtonItem1 = new DevExpress.XtraBars.BarLargeButtonItem();
            this.barLargeButtonItem2 = new DevExpress.XtraBars.BarLargeButtonItem();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.popRight = new DevExpress.XtraBars.PopupMenu(this.components);
            this.popupExport = new DevExpress.XtraBars.PopupMenu(this.components);
            this.tbtnExportExcel = new DevExpress.XtraBars.BarButtonItem();
            this.tbtnExportWord = new DevExpress.XtraBars.BarButtonItem();
            this.tbtnExportCSV = new DevExpress.XtraBars.BarButtonItem();
            this.tbtnExportPDF = new DevExpress.XtraBars.BarButtonItem();
            this.tbtnExportHtml = new DevExpress.XtraBars.BarButtonItem();
            this.tbtnExportImg = new DevExpress.XtraBars.BarButtonItem();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.printView)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.spcMain.ContentPanel.SuspendLayout();
            this.spcMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgv)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bmMain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popRight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupExport)).BeginInit();
            this.SuspendLayout();
            // 
            // printView
            // 
            this.printView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.printView.Enabled = true;
            this.printView.Location = new System.Drawing.Point(0, 0);
            this.printView.Name = "printView";
            this.printView.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("printView.OcxState")));
            this.printView.Size = new System.Drawing.Size(704, 508);
            this.printView.TabIndex = 0;
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.gc);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.printView);
            this.splitContainer1.Size = new System.Drawing.Size(1009, 508);
            this.splitContainer1.SplitterDistance = 300;
            this.splitContainer1.SplitterWidth = 5;
            this.splitContainer1.TabIndex = 1;
            this.splitContainer1.TabStop = false;
            // 
            // spcMain
            // 
            // 
            // spcMain.ContentPanel
            // 
            this.spcMain.ContentPanel.Controls.Add(this.splitContainer1);
            this.spcMain.ContentPanel.Size = new System.Drawing.Size(1009, 508);
            this.spcMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.spcMain.Location = new System.Drawing.Point(0, 44);
            this.spcMain.Name = "spcMain";
            this.spcMain.Size = new System.Drawing.Size(1009, 533);
            this.spcMain.TabIndex = 2;
            this.spcMain.TabStop = false;
            this.spcMain.Text = "toolStripContainer2";
            // 
            // gc
            // 
            this.gc.Cursor = System.Windows.Forms.Cursors.Default;
            this.gc.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gc.Location = new System.Drawing.Point(0, 0);
            this.gc.MainView = this.dgv;
            this.gc.Name = "gc";
            this.gc.Size = new System.Drawing.Size(300, 508);
            this.gc.TabIndex = 0;
            this.gc.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.dgv});
            // 
            // dgv
            // 
            this.dgv.Appearance.HeaderPanel.Options.UseTextOptions = true;
            this.dgv.Appearance.HeaderPanel.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.dgv.Appearance.HeaderPanel.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.dgv.ColumnPanelRowHeight = 50;
            this.dgv.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.Title,
            this.Default,
            this.ReportId,
            this.IsDefaultPrinter,
            this.PrinterName});
            this.dgv.GridControl = this.gc;
            this.dgv.Name = "dgv";
            this.dgv.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.True;
            this.dgv.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.True;
            this.dgv.OptionsBehavior.AllowFixedGroups = DevExpress.Utils.DefaultBoolean.False;
            this.dgv.OptionsMenu.EnableColumnMenu = false;
            this.dgv.OptionsMenu.EnableFooterMenu = false;
            this.dgv.OptionsMenu.EnableGroupPanelMenu = false;
            this.dgv.OptionsView.ColumnHeaderAutoHeight = DevExpress.Utils.DefaultBoolean.False;
            this.dgv.OptionsView.ShowGroupPanel = false;
            this.dgv.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dgv_MouseDown);
            // 
            // ReportId
            // 
            this.ReportId.Caption = "ReportId";
            this.ReportId.FieldName = "ReportId";
            this.ReportId.Name = "ReportId";
            // 
            // Title
            // 
            this.Title.Caption = "模板名称";
            this.Title.FieldName = "Title";
            this.Title.Name = "Title";
            this.Title.Visible = true;
            this.Title.VisibleIndex = 0;
            this.Title.Width = 108;
            // 
            // Default
            // 
            this.Default.AppearanceCell.Options.UseTextOptions = true;
            this.Default.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.Default.Caption = "是否默认";
            this.Default.FieldName = "Default";
            this.Default.Name = "Default";
            this.Default.Visible = true;
            this.Default.VisibleIndex = 1;
            this.Default.Width = 48;
            // 
            // IsDefaultPrinter
            // 
            this.IsDefaultPrinter.Caption = "默认打印机";
            this.IsDefaultPrinter.FieldName = "IsDefaultPrinter";
            this.IsDefaultPrinter.Name = "IsDefaultPrinter";
            this.IsDefaultPrinter.Visible = true;
            this.IsDefaultPrinter.VisibleIndex = 2;
            this.IsDefaultPrinter.Width = 44;
            // 
            // PrinterName
            // 
            this.PrinterName.Caption = "打印机名称";
            this.PrinterName.FieldName = "PrinterName";
            this.PrinterName.Name = "PrinterName";
            this.PrinterName.Visible = true;
            this.PrinterName.VisibleIndex = 3;
            this.PrinterName.Width = 82;
            // 
            // bmMain
            // 
            this.bmMain.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.bar2});
            this.bmMain.DockControls.Add(this.barDockControlTop);
            this.bmMain.DockControls.Add(this.barDockControlBottom);
            this.bmMain.DockControls.Add(this.barDockControlLeft);
            this.bmMain.DockControls.Add(this.barDockControlRight);
            this.bmMain.Form = this;
            this.bmMain.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.tbtnImport,
            this.tbtnModify,
            this.tbtnCopy,
            this.tbtnDelete,
            this.tbtnDefault,
            this.tbtnPrint,
            this.tbtnHelp,
            this.tbtnClose,
            this.tbtnExport,
            this.tbtnExportExcel,
            this.tbtnExportPDF,
            this.tbtnExportWord,
            this.tbtnExportHtml,
            this.tbtnExportImg,
            this.tbtnExportCSV});
            this.bmMain.MainMenu = this.bar2;
            this.bmMain.MaxItemId = 16;
            // 
            // bar2
            // 
            this.bar2.BarName = "工具";
            this.bar2.DockCol = 0;
            this.bar2.DockRow = 0;
            this.bar2.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.bar2.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.tbtnImport),
            new DevExpress.XtraBars.LinkPersistInfo(this.tbtnModify),
            new DevExpress.XtraBars.LinkPersistInfo(this.tbtnCopy),
            new DevExpress.XtraBars.LinkPersistInfo(this.tbtnDelete),
            new DevExpress.XtraBars.LinkPersistInfo(this.tbtnDefault),
            new DevExpress.XtraBars.LinkPersistInfo(this.tbtnPrint, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.tbtnExport),
            new DevExpress.XtraBars.LinkPersistInfo(this.tbtnHelp, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.tbtnClose, true)});
            this.bar2.OptionsBar.MultiLine = true;
            this.bar2.OptionsBar.UseWholeRow = true;
            this.bar2.Text = "工具";
            // 
            // tbtnImport
            // 
            this.tbtnImport.Caption = "增加模板";
            this.tbtnImport.Id = 0;
            this.tbtnImport.LargeGlyph = global::RaldeRel.ResImage.Import;
            this.tbtnImport.Name = "tbtnImport";
            this.tbtnImport.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.tbtnImport_Click);
            // 
            // tbtnModify
            // 
            this.tbtnModify.Caption = "修改模板";
            this.tbtnModify.Id = 6;
            this.tbtnModify.LargeGlyph = global::RaldeRel.ResImage.Modify;
            this.tbtnModify.Name = "tbtnModify";
            this.tbtnModify.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.tbtnModify_ItemClick);
            // 
            // tbtnCopy
            // 
            this.tbtnCopy.Caption = "复制模板";
            this.tbtnCopy.Id = 15;
            this.tbtnCopy.LargeGlyph = global::RaldeRel.ResImage.CopyTo;
            this.tbtnCopy.Name = "tbtnCopy";
            this.tbtnCopy.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.tbtnCopy_Click);
            // 
            // tbtnDelete
            // 
            this.tbtnDelete.Caption = "删除模板";
            this.tbtnDelete.Id = 1;
            this.tbtnDelete.LargeGlyph = global::RaldeRel.ResImage.Delete;
            this.tbtnDelete.Name = "tbtnDelete";
            this.tbtnDelete.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.tbtnDelete_Click);
            // 
            // tbtnDefault
            // 
            this.tbtnDefault.Caption = "设置默认";
            this.tbtnDefault.Id = 2;
            this.tbtnDefault.LargeGlyph = global::RaldeRel.ResImage.Enabled;
            this.tbtnDefault.Name = "tbtnDefault";
            this.tbtnDefault.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.tbtnEnabled_Click);
            // 
            // tbtnPrint
            // 
            this.tbtnPrint.Caption = "打印预览";
            this.tbtnPrint.Id = 3;
            this.tbtnPrint.LargeGlyph = global::RaldeRel.ResImage.Print;
            this.tbtnPrint.Name = "tbtnPrint";
            this.tbtnPrint.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.tbtnPrint_Click);
            // 
            // tbtnExport
            // 
            this.tbtnExport.ActAsDropDown = true;
            this.tbtnExport.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            this.tbtnExport.Caption = "导出文档";
            this.tbtnExport.CloseRadialMenuOnItemClick = true;
            this.tbtnExport.DropDownControl = this.popupExport;
            this.tbtnExport.Id = 7;
            this.tbtnExport.LargeGlyph = global::RaldeRel.ResImage.ExportToPDF;
            this.tbtnExport.Name = "tbtnExport";
            this.tbtnExport.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.tbtnExport_ItemClick);
            // 
            // tbtnHelp
            // 
            this.tbtnHelp.Caption = "在线帮助";
            this.tbtnHelp.Id = 4;
            this.tbtnHelp.LargeGlyph = global::RaldeRel.ResImage.Help;
            this.tbtnHelp.Name = "tbtnHelp";
            this.tbtnHelp.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.tbtnHelp_ItemClick);
            // 
            // tbtnClose
            // 
            this.tbtnClose.Caption = "关闭窗口";
            this.tbtnClose.Id = 5;
            this.tbtnClose.LargeGlyph = global::RaldeRel.ResImage.Close;
            this.tbtnClose.Name = "tbtnClose";
            this.tbtnClose.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.tbtnClose_ItemClick);
            // 
            // barLargeButtonItem1
            // 
            this.barLargeButtonItem1.Caption = "删除模板";
            this.barLargeButtonItem1.Id = 1;
            this.barLargeButtonItem1.LargeGlyph = global::RaldeRel.ResImage.Delete;
            this.barLargeButtonItem1.Name = "barLargeButtonItem1";
            // 
            // barLargeButtonItem2
            // 
            this.barLargeButtonItem2.Caption = "打印预览";
            this.barLargeButtonItem2.Id = 3;
            this.barLargeButtonItem2.LargeGlyph = global::RaldeRel.ResImage.Print;
            this.barLargeButtonItem2.Name = "barLargeButtonItem2";
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Size = new System.Drawing.Size(1009, 44);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 577);
            this.barDockControlBottom.Size = new System.Drawing.Size(1009, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 44);
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 533);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(1009, 44);
            this.barDockControlRight.Size = new System.Drawing.Size(0, 533);
            // 
            // popRight
            // 
            this.popRight.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.tbtnDefault),
            new DevExpress.XtraBars.LinkPersistInfo(this.tbtnImport, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.tbtnDelete)});
            this.popRight.Manager = this.bmMain;
            this.popRight.Name = "popRight";
            // 
            // popupExport
            // 
            this.popupExport.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.tbtnExportExcel),
            new DevExpress.XtraBars.LinkPersistInfo(this.tbtnExportWord),
            new DevExpress.XtraBars.LinkPersistInfo(this.tbtnExportCSV),
            new DevExpress.XtraBars.LinkPersistInfo(this.tbtnExportPDF),
            new DevExpress.XtraBars.LinkPersistInfo(this.tbtnExportHtml),
            new DevExpress.XtraBars.LinkPersistInfo(this.tbtnExportImg)});
            this.popupExport.Manager = this.bmMain;
            this.popupExport.Name = "popupExport";
            // 
            // tbtnExportExcel
            // 
            this.tbtnExportExcel.Caption = "导出到Excel";
            this.tbtnExportExcel.Id = 9;
            this.tbtnExportExcel.Name = "tbtnExportExcel";
            this.tbtnExportExcel.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.tbtnExportExcel_ItemClick);
            // 
            // tbtnExportWord
            // 
            this.tbtnExportWord.Caption = "导出到Word";
            this.tbtnExportWord.Id = 11;
            this.tbtnExportWord.Name = "tbtnExportWord";
            this.tbtnExportWord.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.tbtnExportWord_ItemClick);
            // 
            // tbtnExportCSV
            // 
            this.tbtnExportCSV.Caption = "导出为CSV";
            this.tbtnExportCSV.Id = 14;
            this.tbtnExportCSV.Name = "tbtnExportCSV";
            this.tbtnExportCSV.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.tbtnExportCSV_ItemClick);
            // 
            // tbtnExportPDF
            // 
            this.tbtnExportPDF.Caption = "导出为PDF";
            this.tbtnExportPDF.Id = 10;
            this.tbtnExportPDF.Name = "tbtnExportPDF";
            this.tbtnExportPDF.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.tbtnExportPDF_ItemClick);
            // 
            // tbtnExportHtml
            // 
            this.tbtnExportHtml.Caption = "导出为HTML";
            this.tbtnExportHtml.Id = 12;
            this.tbtnExportHtml.Name = "tbtnExportHtml";
            this.tbtnExportHtml.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.tbtnExportHtml_ItemClick);
            // 
            // tbtnExportImg
            // 
            this.tbtnExportImg.Caption = "导出为图片";
            this.tbtnExportImg.Id = 13;
            this.tbtnExportImg.Name = "tbtnExportImg";
            this.tbtnExportImg.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.tbtnExportImg_ItemClick);
            // 
            // ReportViewerFrm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1009, 577);
            this.Controls.Add(this.spcMain);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "ReportViewerFrm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ReportViewerFrm";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.ReportViewerFrm_FormClosed);
            this.Load += new System.EventHandler(this.ReportViewerFrm_Load);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgv)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.printView)).EndInit();
            this.spcMain.ContentPanel.ResumeLayout(false);
            this.spcMain.ResumeLayout(false);
            this.spcMain.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bmMain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popRight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupExport)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        /// <summary>
        /// An ActiveX viewer: Start is called in the Load handler and Stop in the FormClosed
        /// handler, and AttachReport sets its Report.
        /// </summary>
        private AxgrproLib.AxGRPrintViewer printView;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.ToolStripContainer spcMain;
        private DevExpress.XtraGrid.GridControl gc;
        private DevExpress.XtraGrid.Views.Grid.GridView dgv;
        private DevExpress.XtraGrid.Columns.GridColumn Title;
        private DevExpress.XtraGrid.Columns.GridColumn Default;
        /// <summary>
        /// This column is bound to the ReportId field but never made visible, so the id is hidden
        /// while CurrentReportId can still read it from the row.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn ReportId;
        /// <summary>
        /// Owns every toolbar and popup item; dgv_MouseDown also passes it when showing the
        /// right-click menu.
        /// </summary>
        private DevExpress.XtraBars.BarManager bmMain;
        private DevExpress.XtraBars.Bar bar2;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarLargeButtonItem tbtnImport;
        private DevExpress.XtraBars.BarLargeButtonItem tbtnDelete;
        private DevExpress.XtraBars.BarLargeButtonItem tbtnDefault;
        private DevExpress.XtraBars.BarLargeButtonItem tbtnPrint;
        private DevExpress.XtraBars.BarLargeButtonItem tbtnHelp;
        private DevExpress.XtraBars.BarLargeButtonItem tbtnClose;
        /// <summary>
        /// Right-click menu for grid rows, holding the same item objects as the toolbar, so its
        /// clicks go to the same handlers and permission checks.
        /// </summary>
        private DevExpress.XtraBars.PopupMenu popRight;
        private DevExpress.XtraGrid.Columns.GridColumn IsDefaultPrinter;
        private DevExpress.XtraGrid.Columns.GridColumn PrinterName;
        private DevExpress.XtraBars.BarLargeButtonItem tbtnModify;
        private DevExpress.XtraBars.BarLargeButtonItem tbtnCopy;
        private DevExpress.XtraBars.BarLargeButtonItem barLargeButtonItem1;
        private DevExpress.XtraBars.BarLargeButtonItem barLargeButtonItem2;
        private DevExpress.XtraBars.BarLargeButtonItem tbtnExport;
        /// <summary>
        /// Drop-down of tbtnExport; each of its six items calls Export with one export type.
        /// </summary>
        private DevExpress.XtraBars.PopupMenu popupExport;
        private DevExpress.XtraBars.BarButtonItem tbtnExportExcel;
        private DevExpress.XtraBars.BarButtonItem tbtnExportWord;
        private DevExpress.XtraBars.BarButtonItem tbtnExportCSV;
        private DevExpress.XtraBars.BarButtonItem tbtnExportPDF;
        private DevExpress.XtraBars.BarButtonItem tbtnExportHtml;
        private DevExpress.XtraBars.BarButtonItem tbtnExportImg;

        #endregion
    }
}
