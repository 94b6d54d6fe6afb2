using System;
using System.Collections.Generic;
using System.Drawing;
using DevExpress.Utils;
using DevExpress.Skins;
using DevExpress.Data;
using DevExpress.XtraEditors;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraTabbedMdi;
using DevExpress.XtraBars.Docking;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraPrinting;
using DevExpress.XtraCharts;
using DevExpress.XtraTab;
using DevExpress.XtraRichEdit;
using DevExpress.XtraTreeList;

namespace RaldeRel
{
    partial class MainFrm
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainFrm));
            this.ribbonStatusBar = new DevExpress.XtraBars.Ribbon.RibbonStatusBar();
            this.tsLoginInfo = new DevExpress.XtraBars.BarStaticItem();
            this.tsShopInfo = new DevExpress.XtraBars.BarStaticItem();
            this.tsDatabaseInfo = new DevExpress.XtraBars.BarStaticItem();
            this.tsDtInfo = new DevExpress.XtraBars.BarStaticItem();
            this.tsMail = new DevExpress.XtraBars.BarStaticItem();
            this.tsStockAlarm = new DevExpress.XtraBars.BarStaticItem();
            this.tsSynInfo = new DevExpress.XtraBars.BarStaticItem();
            this.tsUseTimes = new DevExpress.XtraBars.BarStaticItem();
            this.ribMain = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.btnHelpOnline = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem10 = new DevExpress.XtraBars.BarButtonItem();
            this.ribbonPage3 = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPage1 = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroup1 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPage2 = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroup2 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.barButtonItem1 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem2 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem3 = new DevExpress.XtraBars.BarButtonItem();
            this.barStaticItem1 = new DevExpress.XtraBars.BarStaticItem();
            this.barStaticItem2 = new DevExpress.XtraBars.BarStaticItem();
            this.skinsRibbonPageGroup = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.barButtonItem4 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem5 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem6 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem7 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem8 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem9 = new DevExpress.XtraBars.BarButtonItem();
            this.helpRibbonPageGroup = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.rbpDefault = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroup4 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup3 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.barButtonItem53 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem54 = new DevExpress.XtraBars.BarButtonItem();
            this.barStaticItem3 = new DevExpress.XtraBars.BarStaticItem();
            this.tmrDateTime = new System.Windows.Forms.Timer(this.components);
            this.tmrSynProduct = new System.Windows.Forms.Timer(this.components);
            this.tpMdiMain = new DevExpress.XtraTabbedMdi.XtraTabbedMdiManager(this.components);
            this.barMain = new DevExpress.XtraBars.BarManager(this.components);
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.dockMain = new DevExpress.XtraBars.Docking.DockManager(this.components);
            this.dockNav = new DevExpress.XtraBars.Docking.DockPanel();
            this.dockPanel1_Container = new DevExpress.XtraBars.Docking.ControlContainer();
            this.treeNavbar = new DevExpress.XtraTreeList.TreeList();
            this.treeTableName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeTableRows = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.toolTipController1 = new DevExpress.Utils.ToolTipController(this.components);
            this.btnCloseThis = new DevExpress.XtraBars.BarLargeButtonItem();
            this.btnCloseAll = new DevExpress.XtraBars.BarLargeButtonItem();
            this.btnCloseAllButThis = new DevExpress.XtraBars.BarLargeButtonItem();
            this.tbtnNavUpdateCount = new DevExpress.XtraBars.BarLargeButtonItem();
            this.popRight = new DevExpress.XtraBars.PopupMenu(this.components);
            this.tmrStockAlarm = new System.Windows.Forms.Timer(this.components);
            this.tmrMessage = new System.Windows.Forms.Timer(this.components);
            this.popNav = new DevExpress.XtraBars.PopupMenu(this.components);
            this.tmrSynCustomer = new System.Windows.Forms.Timer(this.components);
            this.tmrSynBXRepairOrder = new System.Windows.Forms.Timer(this.components);
            this.tmrTaskCount = new System.Windows.Forms.Timer(this.components);
            this.btn_XFG = new DevExpress.XtraBars.BarButtonItem();
            this.btn_BDCX = new DevExpress.XtraBars.BarButtonItem();
            this.btn_CGDD = new DevExpress.XtraBars.BarButtonItem();
            this.btn_LYSD = new DevExpress.XtraBars.BarButtonItem();
            this.btn_SkinImagePicker = new DevExpress.XtraBars.BarButtonItem();
            this.btn_DCGL = new DevExpress.XtraBars.BarButtonItem();
            this.btn_XSCK = new DevExpress.XtraBars.BarButtonItem();
            this.btn_BigIconList = new DevExpress.XtraBars.BarButtonItem();
            this.btn_ManageMore = new DevExpress.XtraBars.BarButtonItem();
            this.btn_SchedulingMore = new DevExpress.XtraBars.BarButtonItem();
            this.btn_StaffPerformance = new DevExpress.XtraBars.BarButtonItem();
            this.btn_IQC = new DevExpress.XtraBars.BarButtonItem();
            this.btn_LYTJ = new DevExpress.XtraBars.BarButtonItem();
            this.btn_BGLRJL = new DevExpress.XtraBars.BarButtonItem();
            this.btn_DouBao = new DevExpress.XtraBars.BarButtonItem();
            this.btn_StandardSetting = new DevExpress.XtraBars.BarButtonItem();
            this.btn_OrderPage = new DevExpress.XtraBars.BarButtonItem();
            ((System.ComponentModel.ISupportInitialize)(this.ribMain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tpMdiMain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barMain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dockMain)).BeginInit();
            this.dockNav.SuspendLayout();
            this.dockPanel1_Container.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.treeNavbar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popRight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popNav)).BeginInit();
            this.SuspendLayout();
            // 
            // ribbonStatusBar
            // 
            this.ribbonStatusBar.ItemLinks.Add(this.tsLoginInfo);
            this.ribbonStatusBar.ItemLinks.Add(this.tsShopInfo);
            this.ribbonStatusBar.ItemLinks.Add(this.tsDatabaseInfo);
            this.ribbonStatusBar.ItemLinks.Add(this.tsDtInfo);
            this.ribbonStatusBar.ItemLinks.Add(this.tsMail);
            this.ribbonStatusBar.ItemLinks.Add(this.tsStockAlarm);
            this.ribbonStatusBar.ItemLinks.Add(this.tsSynInfo);
            this.ribbonStatusBar.ItemLinks.Add(this.tsUseTimes, true);
            this.ribbonStatusBar.Location = new System.Drawing.Point(0, 782);
            this.ribbonStatusBar.Name = "ribbonStatusBar";
            this.ribbonStatusBar.Ribbon = this.ribMain;
            this.ribbonStatusBar.Size = new System.Drawing.Size(1358, 31);
            // 
            // tsLoginInfo
            // 
            this.tsLoginInfo.Caption = "用户";
            this.tsLoginInfo.Id = 1;
            this.tsLoginInfo.ImageOptions.Image = global::RaldeRel.Properties.Resources.User;
            this.tsLoginInfo.ImageOptions.LargeImage = global::RaldeRel.Properties.Resources.User;
            this.tsLoginInfo.Name = "tsLoginInfo";
            this.tsLoginInfo.TextAlignment = System.Drawing.StringAlignment.Near;
            // 
            // tsShopInfo
            // 
            this.tsShopInfo.Caption = "门店";
            this.tsShopInfo.Id = 2;
            this.tsShopInfo.Name = "tsShopInfo";
            this.tsShopInfo.TextAlignment = System.Drawing.StringAlignment.Near;
            // 
            // tsDatabaseInfo
            // 
            this.tsDatabaseInfo.Caption = "数据库";
            this.tsDatabaseInfo.Id = 3;
            this.tsDatabaseInfo.Name = "tsDatabaseInfo";
            this.tsDatabaseInfo.TextAlignment = System.Drawing.StringAlignment.Near;
            // 
            // tsDtInfo
            // 
            this.tsDtInfo.Caption = "时间";
            this.tsDtInfo.Id = 5;
            this.tsDtInfo.Name = "tsDtInfo";
            this.tsDtInfo.TextAlignment = System.Drawing.StringAlignment.Near;
            // 
            // tsMail
            // 
            this.tsMail.Caption = "未读消息";
            this.tsMail.Id = 5;
            this.tsMail.ImageOptions.Image = global::RaldeRel.Properties.Resources.Mail;
            this.tsMail.ItemAppearance.Hovered.ForeColor = System.Drawing.Color.Blue;
            this.tsMail.ItemAppearance.Hovered.Options.UseForeColor = true;
            this.tsMail.ItemAppearance.Normal.ForeColor = System.Drawing.Color.Red;
            this.tsMail.ItemAppearance.Normal.Options.UseForeColor = true;
            this.tsMail.Name = "tsMail";
            this.tsMail.TextAlignment = System.Drawing.StringAlignment.Near;
            this.tsMail.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.tsMail.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.tsMail_ItemClick);
            // 
            // tsStockAlarm
            // 
            this.tsStockAlarm.Caption = "库存预警";
            this.tsStockAlarm.Id = 3;
            this.tsStockAlarm.ImageOptions.Image = global::RaldeRel.Properties.Resources.StockAlarm;
            this.tsStockAlarm.ImageOptions.LargeImage = global::RaldeRel.Properties.Resources.StockAlarm;
            this.tsStockAlarm.ItemAppearance.Normal.BackColor = System.Drawing.Color.Yellow;
            this.tsStockAlarm.ItemAppearance.Normal.Options.UseBackColor = true;
            this.tsStockAlarm.Name = "tsStockAlarm";
            this.tsStockAlarm.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.tsStockAlarm.TextAlignment = System.Drawing.StringAlignment.Near;
            this.tsStockAlarm.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.tsStockAlarm_ItemClick);
            // 
            // tsSynInfo
            // 
            this.tsSynInfo.Caption = "同步";
            this.tsSynInfo.Id = 4;
            this.tsSynInfo.Name = "tsSynInfo";
            this.tsSynInfo.TextAlignment = System.Drawing.StringAlignment.Near;
            // 
            // tsUseTimes
            // 
            this.tsUseTimes.Caption = "使用次数";
            this.tsUseTimes.Id = 8;
            this.tsUseTimes.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("tsUseTimes.ImageOptions.Image")));
            this.tsUseTimes.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("tsUseTimes.ImageOptions.LargeImage")));
            this.tsUseTimes.Name = "tsUseTimes";
            this.tsUseTimes.TextAlignment = System.Drawing.StringAlignment.Near;
            // 
            // ribMain
            // 
            this.ribMain.ExpandCollapseItem.Id = 0;
            this.ribMain.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.ribMain.ExpandCollapseItem,
            this.tsLoginInfo,
            this.tsShopInfo,
            this.tsDatabaseInfo,
            this.tsSynInfo,
            this.tsDtInfo,
            this.btnHelpOnline,
            this.tsStockAlarm,
            this.tsMail,
            this.barButtonItem10,
            this.tsUseTimes});
            this.ribMain.Location = new System.Drawing.Point(0, 0);
            this.ribMain.MaxItemId = 9;
            this.ribMain.Name = "ribMain";
            this.ribMain.PageHeaderItemLinks.Add(this.btnHelpOnline);
            this.ribMain.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.ribbonPage3});
            this.ribMain.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonControlStyle.Office2013;
            this.ribMain.ShowToolbarCustomizeItem = false;
            this.ribMain.Size = new System.Drawing.Size(1358, 147);
            this.ribMain.StatusBar = this.ribbonStatusBar;
            this.ribMain.Toolbar.ShowCustomizeItem = false;
            this.ribMain.Visible = false;
            // 
            // btnHelpOnline
            // 
            this.btnHelpOnline.Caption = "新软件帮助";
            this.btnHelpOnline.Id = 2;
            this.btnHelpOnline.Name = "btnHelpOnline";
            this.btnHelpOnline.Tag = "系统";
            this.btnHelpOnline.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnCommon_ItemClick);
            // 
            // barButtonItem10
            // 
            this.barButtonItem10.Caption = "barButtonItem10";
            this.barButtonItem10.Id = 7;
            this.barButtonItem10.Name = "barButtonItem10";
            // 
            // ribbonPage3
            // 
            this.ribbonPage3.Name = "ribbonPage3";
            this.ribbonPage3.Text = "ribbonPage3";
            this.ribbonPage3.Visible = false;
            // 
            // ribbonPage1
            // 
            this.ribbonPage1.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroup1});
            this.ribbonPage1.Name = "ribbonPage1";
            this.ribbonPage1.Text = "皮肤";
            // 
            // ribbonPageGroup1
            // 
            this.ribbonPageGroup1.Name = "ribbonPageGroup1";
            this.ribbonPageGroup1.ShowCaptionButton = false;
            this.ribbonPageGroup1.Text = "皮肤";
            // 
            // ribbonPage2
            // 
            this.ribbonPage2.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroup2});
            this.ribbonPage2.Name = "ribbonPage2";
            this.ribbonPage2.Text = "系统";
            // 
            // ribbonPageGroup2
            // 
            this.ribbonPageGroup2.ItemLinks.Add(this.barButtonItem1);
            this.ribbonPageGroup2.ItemLinks.Add(this.barButtonItem2);
            this.ribbonPageGroup2.Name = "ribbonPageGroup2";
            this.ribbonPageGroup2.Text = "系统";
            // 
            // barButtonItem1
            // 
            this.barButtonItem1.Caption = "barButtonItem1";
            this.barButtonItem1.Description = "说明";
            this.barButtonItem1.Hint = "提示";
            this.barButtonItem1.Id = 22;
            this.barButtonItem1.ImageOptions.ImageIndex = 7;
            this.barButtonItem1.ImageOptions.LargeImageIndex = 7;
            this.barButtonItem1.Name = "barButtonItem1";
            // 
            // barButtonItem2
            // 
            this.barButtonItem2.Caption = "退出";
            this.barButtonItem2.Description = "退出程序";
            this.barButtonItem2.Hint = "关闭并退出程序";
            this.barButtonItem2.Id = 24;
            this.barButtonItem2.ImageOptions.ImageIndex = 8;
            this.barButtonItem2.ImageOptions.LargeImageIndex = 8;
            this.barButtonItem2.Name = "barButtonItem2";
            // 
            // barButtonItem3
            // 
            this.barButtonItem3.Caption = "自动登录";
            this.barButtonItem3.Description = "下次启动时自动登录";
            this.barButtonItem3.Hint = "启用后下次启动时自动登录";
            this.barButtonItem3.Id = 20;
            this.barButtonItem3.ImageOptions.ImageIndex = 6;
            this.barButtonItem3.ImageOptions.LargeImageIndex = 6;
            this.barButtonItem3.Name = "barButtonItem3";
            // 
            // barStaticItem1
            // 
            this.barStaticItem1.Caption = "专卖店代码：";
            this.barStaticItem1.Id = 31;
            this.barStaticItem1.Name = "barStaticItem1";
            this.barStaticItem1.TextAlignment = System.Drawing.StringAlignment.Near;
            // 
            // barStaticItem2
            // 
            this.barStaticItem2.Caption = "专卖店名称：";
            this.barStaticItem2.Id = 32;
            this.barStaticItem2.Name = "barStaticItem2";
            this.barStaticItem2.TextAlignment = System.Drawing.StringAlignment.Near;
            // 
            // skinsRibbonPageGroup
            // 
            this.skinsRibbonPageGroup.Name = "skinsRibbonPageGroup";
            this.skinsRibbonPageGroup.ShowCaptionButton = false;
            this.skinsRibbonPageGroup.Text = "皮肤";
            // 
            // barButtonItem4
            // 
            this.barButtonItem4.Caption = "转换登录STP3";
            this.barButtonItem4.Description = "说明";
            this.barButtonItem4.Hint = "提示";
            this.barButtonItem4.Id = 22;
            this.barButtonItem4.ImageOptions.ImageIndex = 7;
            this.barButtonItem4.ImageOptions.LargeImageIndex = 7;
            this.barButtonItem4.Name = "barButtonItem4";
            // 
            // barButtonItem5
            // 
            this.barButtonItem5.Caption = "换肤";
            this.barButtonItem5.Description = "说明";
            this.barButtonItem5.Hint = "提示";
            this.barButtonItem5.Id = 22;
            this.barButtonItem5.ImageOptions.ImageIndex = 7;
            this.barButtonItem5.ImageOptions.LargeImageIndex = 7;
            this.barButtonItem5.Name = "barButtonItem5";
            // 
            // barButtonItem6
            // 
            this.barButtonItem6.Caption = "消息管理";
            this.barButtonItem6.Description = "说明";
            this.barButtonItem6.Hint = "提示";
            this.barButtonItem6.Id = 22;
            this.barButtonItem6.ImageOptions.ImageIndex = 7;
            this.barButtonItem6.ImageOptions.LargeImageIndex = 7;
            this.barButtonItem6.Name = "barButtonItem6";
            // 
            // barButtonItem7
            // 
            this.barButtonItem7.Caption = "修改密码";
            this.barButtonItem7.Description = "说明";
            this.barButtonItem7.Hint = "提示";
            this.barButtonItem7.Id = 22;
            this.barButtonItem7.ImageOptions.ImageIndex = 7;
            this.barButtonItem7.ImageOptions.LargeImageIndex = 7;
            this.barButtonItem7.Name = "barButtonItem7";
            // 
            // barButtonItem8
            // 
            this.barButtonItem8.Caption = "备份数据";
            this.barButtonItem8.Description = "说明";
            this.barButtonItem8.Hint = "提示";
            this.barButtonItem8.Id = 22;
            this.barButtonItem8.ImageOptions.ImageIndex = 7;
            this.barButtonItem8.ImageOptions.LargeImageIndex = 7;
            this.barButtonItem8.Name = "barButtonItem8";
            // 
            // barButtonItem9
            // 
            this.barButtonItem9.Caption = "职务设置";
            this.barButtonItem9.Id = 104;
            this.barButtonItem9.Name = "barButtonItem9";
            // 
            // helpRibbonPageGroup
            // 
            this.helpRibbonPageGroup.Name = "helpRibbonPageGroup";
            this.helpRibbonPageGroup.Text = "系统";
            // 
            // rbpDefault
            // 
            this.rbpDefault.Image = ((System.Drawing.Image)(resources.GetObject("rbpDefault.Image")));
            this.rbpDefault.Name = "rbpDefault";
            this.rbpDefault.Text = "首页";
            // 
            // ribbonPageGroup4
            // 
            this.ribbonPageGroup4.ImageIndex = 0;
            this.ribbonPageGroup4.Name = "ribbonPageGroup4";
            this.ribbonPageGroup4.Text = "常用";
            // 
            // ribbonPageGroup3
            // 
            this.ribbonPageGroup3.Name = "ribbonPageGroup3";
            // 
            // barButtonItem53
            // 
            this.barButtonItem53.Caption = "barButtonItem53";
            this.barButtonItem53.Id = 116;
            this.barButtonItem53.Name = "barButtonItem53";
            this.barButtonItem53.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.All;
            // 
            // barButtonItem54
            // 
            this.barButtonItem54.Caption = "barButtonItem54";
            this.barButtonItem54.Id = 116;
            this.barButtonItem54.Name = "barButtonItem54";
            this.barButtonItem54.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.All;
            // 
            // barStaticItem3
            // 
            this.barStaticItem3.Caption = "登录用户名：";
            this.barStaticItem3.Id = 101;
            this.barStaticItem3.Name = "barStaticItem3";
            this.barStaticItem3.TextAlignment = System.Drawing.StringAlignment.Near;
            // 
            // tmrDateTime
            // 
            this.tmrDateTime.Enabled = true;
            this.tmrDateTime.Interval = 1000;
            this.tmrDateTime.Tick += new System.EventHandler(this.tmrDateTime_Tick);
            // 
            // tmrSynProduct
            // 
            this.tmrSynProduct.Enabled = true;
            this.tmrSynProduct.Interval = 10000;
            this.tmrSynProduct.Tick += new System.EventHandler(this.tmrSynProduct_Tick);
            // 
            // tpMdiMain
            // 
            this.tpMdiMain.ClosePageButtonShowMode = DevExpress.XtraTab.ClosePageButtonShowMode.InTabControlHeader;
            this.tpMdiMain.CloseTabOnMiddleClick = DevExpress.XtraTabbedMdi.CloseTabOnMiddleClick.OnMouseDown;
            this.tpMdiMain.FloatOnDoubleClick = DevExpress.Utils.DefaultBoolean.False;
            this.tpMdiMain.FloatOnDrag = DevExpress.Utils.DefaultBoolean.False;
            this.tpMdiMain.FloatPageDragMode = DevExpress.XtraTabbedMdi.FloatPageDragMode.Preview;
            this.tpMdiMain.HeaderButtons = ((DevExpress.XtraTab.TabButtons)((((DevExpress.XtraTab.TabButtons.Prev | DevExpress.XtraTab.TabButtons.Next) 
            | DevExpress.XtraTab.TabButtons.Close) 
            | DevExpress.XtraTab.TabButtons.Default)));
            this.tpMdiMain.HeaderButtonsShowMode = DevExpress.XtraTab.TabButtonShowMode.Never;
            this.tpMdiMain.MdiParent = this;
            this.tpMdiMain.PinPageButtonShowMode = DevExpress.XtraTab.PinPageButtonShowMode.InAllTabPageHeaders;
            this.tpMdiMain.UseFormIconAsPageImage = DevExpress.Utils.DefaultBoolean.True;
            this.tpMdiMain.SelectedPageChanged += new System.EventHandler(this.tpMdiMain_SelectedPageChanged);
            this.tpMdiMain.MouseDown += new System.Windows.Forms.MouseEventHandler(this.tpMdiMain_MouseDown);
            this.tpMdiMain.PageAdded += new DevExpress.XtraTabbedMdi.MdiTabPageEventHandler(this.tpMdiMain_PageAdded);
            // 
            // barMain
            // 
            this.barMain.DockControls.Add(this.barDockControlTop);
            this.barMain.DockControls.Add(this.barDockControlBottom);
            this.barMain.DockControls.Add(this.barDockControlLeft);
            this.barMain.DockControls.Add(this.barDockControlRight);
            this.barMain.DockManager = this.dockMain;
            this.barMain.Form = this;
            this.barMain.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.btnCloseThis,
            this.btnCloseAll,
            this.btnCloseAllButThis,
            this.tbtnNavUpdateCount});
            this.barMain.MaxItemId = 4;
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Manager = this.barMain;
            this.barDockControlTop.Size = new System.Drawing.Size(1358, 0);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 813);
            this.barDockControlBottom.Manager = this.barMain;
            this.barDockControlBottom.Size = new System.Drawing.Size(1358, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 0);
            this.barDockControlLeft.Manager = this.barMain;
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 813);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(1358, 0);
            this.barDockControlRight.Manager = this.barMain;
            this.barDockControlRight.Size = new System.Drawing.Size(0, 813);
            // 
            // dockMain
            // 
            this.dockMain.Form = this;
            this.dockMain.MenuManager = this.barMain;
            this.dockMain.RootPanels.AddRange(new DevExpress.XtraBars.Docking.DockPanel[] {
            this.dockNav});
            this.dockMain.TopZIndexControls.AddRange(new string[] {
            "DevExpress.XtraBars.BarDockControl",
            "DevExpress.XtraBars.StandaloneBarDockControl",
            "System.Windows.Forms.StatusBar",
            "System.Windows.Forms.MenuStrip",
            "System.Windows.Forms.StatusStrip",
            "DevExpress.XtraBars.Ribbon.RibbonStatusBar",
            "DevExpress.XtraBars.Ribbon.RibbonControl",
            "DevExpress.XtraBars.Navigation.OfficeNavigationBar"});
            // 
            // dockNav
            // 
            this.dockNav.Controls.Add(this.dockPanel1_Container);
            this.dockNav.Dock = DevExpress.XtraBars.Docking.DockingStyle.Left;
            this.dockNav.ID = new System.Guid("5f0c2a7e-1b3d-4c6a-9e8f-2d4b6a8c0e1f");
            this.dockNav.Location = new System.Drawing.Point(0, 147);
            this.dockNav.Name = "dockNav";
            this.dockNav.OriginalSize = new System.Drawing.Size(200, 200);
            this.dockNav.Size = new System.Drawing.Size(200, 635);
            this.dockNav.Text = "导航";
            this.dockNav.ClosingPanel += new DevExpress.XtraBars.Docking.DockPanelCancelEventHandler(this.dockNav_ClosingPanel);
            // 
            // dockPanel1_Container
            // 
            this.dockPanel1_Container.Controls.Add(this.treeNavbar);
            this.dockPanel1_Container.Location = new System.Drawing.Point(4, 23);
            this.dockPanel1_Container.Name = "dockPanel1_Container";
            this.dockPanel1_Container.Size = new System.Drawing.Size(191, 608);
            this.dockPanel1_Container.TabIndex = 0;
            // 
            // treeNavbar
            // 
            this.treeNavbar.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.treeNavbar.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.treeTableName,
            this.treeTableRows});
            this.treeNavbar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeNavbar.Location = new System.Drawing.Point(0, 0);
            this.treeNavbar.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.treeNavbar.Name = "treeNavbar";
            this.treeNavbar.BeginUnboundLoad();
            this.treeNavbar.AppendNode(new object[] {
            "菜单一",
            12323423}, -1);
            this.treeNavbar.AppendNode(new object[] {
            "菜单二",
            234234}, -1);
            this.treeNavbar.AppendNode(new object[] {
            "菜单三",
            23452131}, -1);
            this.treeNavbar.EndUnboundLoad();
            this.treeNavbar.OptionsView.ShowHorzLines = false;
            this.treeNavbar.OptionsView.ShowIndicator = false;
            this.treeNavbar.OptionsView.ShowVertLines = false;
            this.treeNavbar.RowHeight = 24;
            this.treeNavbar.ShowButtonMode = DevExpress.XtraTreeList.ShowButtonModeEnum.Default;
            this.treeNavbar.Size = new System.Drawing.Size(191, 608);
            this.treeNavbar.TabIndex = 7;
            this.treeNavbar.ToolTipController = this.toolTipController1;
            this.treeNavbar.MouseClick += new System.Windows.Forms.MouseEventHandler(this.treeNavbar_MouseClick);
            this.treeNavbar.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.treeNavbar_MouseDoubleClick);
            this.treeNavbar.MouseDown += new System.Windows.Forms.MouseEventHandler(this.treeNavbar_MouseDown);
            this.treeNavbar.MouseMove += new System.Windows.Forms.MouseEventHandler(this.treeNavbar_MouseMove);
            // 
            // treeTableName
            // 
            this.treeTableName.AllNodesSummary = true;
            this.treeTableName.AppearanceHeader.Options.UseTextOptions = true;
            this.treeTableName.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.treeTableName.Caption = "菜单";
            this.treeTableName.FieldName = "TableName";
            this.treeTableName.MinWidth = 150;
            this.treeTableName.Name = "treeTableName";
            this.treeTableName.OptionsColumn.AllowEdit = false;
            this.treeTableName.OptionsColumn.AllowMove = false;
            this.treeTableName.Visible = true;
            this.treeTableName.VisibleIndex = 0;
            this.treeTableName.Width = 160;
            // 
            // treeTableRows
            // 
            this.treeTableRows.AppearanceCell.Options.UseTextOptions = true;
            this.treeTableRows.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.treeTableRows.AppearanceHeader.Options.UseTextOptions = true;
            this.treeTableRows.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.treeTableRows.Caption = "MenuRows";
            this.treeTableRows.FieldName = "TableRows";
            this.treeTableRows.MinWidth = 40;
            this.treeTableRows.Name = "treeTableRows";
            this.treeTableRows.OptionsColumn.AllowEdit = false;
            this.treeTableRows.OptionsColumn.AllowMove = false;
            this.treeTableRows.OptionsColumn.ReadOnly = true;
            this.treeTableRows.UnboundType = DevExpress.XtraTreeList.Data.UnboundColumnType.Integer;
            this.treeTableRows.Visible = true;
            this.treeTableRows.VisibleIndex = 1;
            this.treeTableRows.Width = 60;
            // 
            // btnCloseThis
            // 
            this.btnCloseThis.Caption = "关闭当前选项卡";
            this.btnCloseThis.Id = 0;
            this.btnCloseThis.ImageOptions.Image = global::RaldeRel.Properties.Resources.CloseTab;
            this.btnCloseThis.Name = "btnCloseThis";
            this.btnCloseThis.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnCloseThis_ItemClick);
            // 
            // btnCloseAll
            // 
            this.btnCloseAll.Caption = "关闭所有选项卡";
            this.btnCloseAll.Id = 1;
            this.btnCloseAll.ImageOptions.Image = global::RaldeRel.Properties.Resources.CloseAllTabs;
            this.btnCloseAll.Name = "btnCloseAll";
            this.btnCloseAll.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnCloseAll_ItemClick);
            // 
            // btnCloseAllButThis
            // 
            this.btnCloseAllButThis.Caption = "关闭其他选项卡";
            this.btnCloseAllButThis.Id = 2;
            this.btnCloseAllButThis.Name = "btnCloseAllButThis";
            this.btnCloseAllButThis.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnCloseAllButThis_ItemClick);
            // 
            // tbtnNavUpdateCount
            // 
            this.tbtnNavUpdateCount.Caption = "导航栏刷新";
            this.tbtnNavUpdateCount.Id = 3;
            this.tbtnNavUpdateCount.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("tbtnNavUpdateCount.ImageOptions.Image")));
            this.tbtnNavUpdateCount.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("tbtnNavUpdateCount.ImageOptions.LargeImage")));
            this.tbtnNavUpdateCount.Name = "tbtnNavUpdateCount";
            this.tbtnNavUpdateCount.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.tbtnNavUpdateCount_ItemClick);
            // 
            // popRight
            // 
            this.popRight.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.btnCloseThis),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnCloseAll),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnCloseAllButThis)});
            this.popRight.Manager = this.barMain;
            this.popRight.Name = "popRight";
            // 
            // tmrStockAlarm
            // 
            this.tmrStockAlarm.Enabled = true;
            this.tmrStockAlarm.Interval = 1500;
            this.tmrStockAlarm.Tick += new System.EventHandler(this.tmrStockAlarm_Tick);
            // 
            // tmrMessage
            // 
            this.tmrMessage.Enabled = true;
            this.tmrMessage.Interval = 10000;
            this.tmrMessage.Tick += new System.EventHandler(this.tmrMessage_Tick);
            // 
            // popNav
            // 
            this.popNav.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.tbtnNavUpdateCount)});
            this.popNav.Manager = this.barMain;
            this.popNav.Name = "popNav";
            // 
            // tmrSynCustomer
            // 
            this.tmrSynCustomer.Enabled = true;
            this.tmrSynCustomer.Interval = 10000;
            this.tmrSynCustomer.Tick += new System.EventHandler(this.tmrSynCustomer_Tick);
            // 
            // tmrSynBXRepairOrder
            // 
            this.tmrSynBXRepairOrder.Enabled = true;
            this.tmrSynBXRepairOrder.Interval = 10000;
            this.tmrSynBXRepairOrder.Tick += new System.EventHandler(this.tmrSynBXRepairOrder_Tick);
            // 
            // tmrTaskCount
            // 
            this.tmrTaskCount.Enabled = true;
            this.tmrTaskCount.Interval = 30000;
            this.tmrTaskCount.Tick += new System.EventHandler(this.tmrTaskCount_Tick);
            // 
            // btn_XFG
            // 
            this.btn_XFG.Name = "btn_XFG";
            // 
            // btn_BDCX
            // 
            this.btn_BDCX.Name = "btn_BDCX";
            // 
            // btn_CGDD
            // 
            this.btn_CGDD.Name = "btn_CGDD";
            // 
            // btn_LYSD
            // 
            this.btn_LYSD.Name = "btn_LYSD";
            // 
            // btn_SkinImagePicker
            // 
            this.btn_SkinImagePicker.Name = "btn_SkinImagePicker";
            // 
            // btn_DCGL
            // 
            this.btn_DCGL.Name = "btn_DCGL";
            // 
            // btn_XSCK
            // 
            this.btn_XSCK.Name = "btn_XSCK";
            // 
            // btn_BigIconList
            // 
            this.btn_BigIconList.Name = "btn_BigIconList";
            // 
            // btn_ManageMore
            // 
            this.btn_ManageMore.Name = "btn_ManageMore";
            // 
            // btn_SchedulingMore
            // 
            this.btn_SchedulingMore.Name = "btn_SchedulingMore";
            // 
            // btn_StaffPerformance
            // 
            this.btn_StaffPerformance.Name = "btn_StaffPerformance";
            // 
            // btn_IQC
            // 
            this.btn_IQC.Name = "btn_IQC";
            // 
            // btn_LYTJ
            // 
            this.btn_LYTJ.Name = "btn_LYTJ";
            // 
            // btn_BGLRJL
            // 
            this.btn_BGLRJL.Name = "btn_BGLRJL";
            // 
            // btn_DouBao
            // 
            this.btn_DouBao.Name = "btn_DouBao";
            // 
            // btn_StandardSetting
            // 
            this.btn_StandardSetting.Name = "btn_StandardSetting";
            // 
            // btn_OrderPage
            // 
            this.btn_OrderPage.Name = "btn_OrderPage";
            // 
            // MainFrm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1358, 813);
            this.Controls.Add(this.dockNav);
            this.Controls.Add(this.ribbonStatusBar);
            this.Controls.Add(this.ribMain);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.IsMdiContainer = true;
            this.Name = "MainFrm";
            this.Ribbon = this.ribMain;
            this.StatusBar = this.ribbonStatusBar;
            this.Text = "售后返修管理";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainFrm_FormClosing);
            this.Load += new System.EventHandler(this.MainFrm_Load);
            this.Resize += new System.EventHandler(this.MainFrm_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.ribMain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tpMdiMain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barMain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dockMain)).EndInit();
            this.dockNav.ResumeLayout(false);
            this.dockPanel1_Container.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.treeNavbar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popRight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popNav)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private DevExpress.XtraBars.BarButtonItem btn_XFG;
        private DevExpress.XtraBars.BarButtonItem btn_BDCX;
        private DevExpress.XtraBars.BarButtonItem btn_CGDD;
        private DevExpress.XtraBars.BarButtonItem btn_LYSD;
        private DevExpress.XtraBars.BarButtonItem btn_SkinImagePicker;
        private DevExpress.XtraBars.BarButtonItem btn_DCGL;
        private DevExpress.XtraBars.BarButtonItem btn_XSCK;
        private DevExpress.XtraBars.BarButtonItem btn_BigIconList;
        private DevExpress.XtraBars.BarButtonItem btn_ManageMore;
        private DevExpress.XtraBars.BarButtonItem btn_SchedulingMore;
        private DevExpress.XtraBars.BarButtonItem btn_StaffPerformance;
        private DevExpress.XtraBars.BarButtonItem btn_IQC;
        private DevExpress.XtraBars.BarButtonItem btn_LYTJ;
        private DevExpress.XtraBars.BarButtonItem btn_BGLRJL;
        private DevExpress.XtraBars.BarButtonItem btn_DouBao;
        private DevExpress.XtraBars.BarButtonItem btn_StandardSetting;
        private DevExpress.XtraBars.BarButtonItem btn_OrderPage;
    }
}
