/*
 * The application's main ribbon form. The constructor backdates three sync timestamps and fills
 * provisional status-bar captions. The Load handler checks the database, loads cached
 * configuration, builds menus and navigation, then shows the start page, tip and use times. Three
 * timers each compare the minutes since their own timestamp with a threshold from SettingName,
 * store the new run time in memory and in the JSON settings, and start a BackgroundWorker that
 * pushes unsynced product, customer or repair-order data with errors swallowed. The three
 * LastDateTime fields are the only state the timers share with the constructor, and only the tick
 * handlers update them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using System.Windows.Forms;
using ZalbeRio;
using ZalbeRio.BLL;
using DevExpress.XtraEditors;
using DevExpress.XtraBars;

namespace RaldeRel
{
    /// <summary>
    /// 软件主界面(MainFrm)
    /// </summary>
    public partial class MainFrm : DevExpress.XtraBars.Ribbon.RibbonForm 
    {
        /// <summary>
        /// Records exceptions from the database check and the configuration load before they are
        /// turned into boolean results.
        /// </summary>
        private static readonly log4net.ILog log = log4net.LogManager.GetLogger(typeof(MainFrm));
        private XtraForm StartFrm;
        /// <summary>
        /// Time of the last product-state tick that passed its threshold; tmrSynProduct_Tick
        /// measures elapsed minutes from this value.
        /// </summary>
        private DateTime TB_OrderState_LastDateTime;
        private DateTime TB_CustomerInfo_LastDateTime;
        private DateTime TB_BXOrder_LastDateTime;
        private DevFrm devStartPage;
        private static DateTime LastTaskCountDt = DateTime.Now;

        private static DateTime LastDBTaskCountDt = DateTime.Now;

        private System.ComponentModel.IContainer components;
        private DevExpress.XtraBars.Ribbon.RibbonStatusBar ribbonStatusBar;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage1;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup1;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage2;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup2;
        private BarButtonItem barButtonItem1;
        private BarButtonItem barButtonItem2;
        private BarButtonItem barButtonItem3;
        private BarStaticItem barStaticItem1;
        private BarStaticItem barStaticItem2;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup skinsRibbonPageGroup;
        private BarButtonItem barButtonItem4;
        private BarButtonItem barButtonItem5;
        private BarButtonItem barButtonItem6;
        private BarButtonItem barButtonItem7;
        private BarButtonItem barButtonItem8;
        private BarButtonItem barButtonItem9;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup helpRibbonPageGroup;
        private DevExpress.XtraBars.Ribbon.RibbonPage rbpDefault;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup4;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup3;
        private BarButtonItem barButtonItem53;
        private BarButtonItem barButtonItem54;
        private BarStaticItem barStaticItem3;
        private System.Windows.Forms.Timer tmrDateTime;
        private System.Windows.Forms.Timer tmrSynProduct;
        private DevExpress.XtraBars.Ribbon.RibbonControl ribMain;
        private BarStaticItem tsLoginInfo;
        private BarStaticItem tsShopInfo;
        private BarStaticItem tsDatabaseInfo;
        private BarStaticItem tsSynInfo;
        private BarStaticItem tsDtInfo;
        private BarButtonItem btnHelpOnline;
        private BarDockControl barDockControlLeft;
        private BarDockControl barDockControlRight;
        private BarDockControl barDockControlBottom;
        private BarDockControl barDockControlTop;
        private BarManager barMain;
        private PopupMenu popRight;
        private BarLargeButtonItem btnCloseThis;
        private BarLargeButtonItem btnCloseAll;
        private BarLargeButtonItem btnCloseAllButThis;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage3;
        private BarStaticItem tsStockAlarm;
        private System.Windows.Forms.Timer tmrStockAlarm;
        public DevExpress.XtraTabbedMdi.XtraTabbedMdiManager tpMdiMain;
        private BarStaticItem tsMail;
        private System.Windows.Forms.Timer tmrMessage;
        private BarButtonItem barButtonItem10;
        private DevExpress.XtraBars.Docking.DockManager dockMain;
        private DevExpress.XtraBars.Docking.DockPanel dockNav;
        private DevExpress.XtraBars.Docking.ControlContainer dockPanel1_Container;
        private DevExpress.XtraTreeList.TreeList treeNavbar;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeTableName;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeTableRows;
        private DevExpress.Utils.ToolTipController toolTipController1;
        private PopupMenu popNav;
        private BarLargeButtonItem tbtnNavUpdateCount;
        private BarStaticItem tsUseTimes;
        private System.Windows.Forms.Timer tmrSynCustomer;
        private System.Windows.Forms.Timer tmrSynBXRepairOrder;
        private System.Windows.Forms.Timer tmrTaskCount;

        /// <summary>
        /// 软件主界面
        /// </summary>
        public MainFrm()
        {
            // The three timestamps are set in the past by different amounts, so each sync's first
            // run comes after a different wait. For example, with a threshold of 5 minutes the
            // customer stamp, 6 minutes back, already exceeds it on the first tick.
            TB_OrderState_LastDateTime = DateTime.Now.AddMinutes(-1);
            TB_CustomerInfo_LastDateTime = DateTime.Now.AddMinutes(-6);
            TB_BXOrder_LastDateTime = DateTime.Now.AddMinutes(-8);
            // Designer controls are created here, so the ribbon, status items and dock panel used
            // below must not be touched before this call.
            InitializeComponent();
            ribMain.ApplicationButtonClick += new EventHandler(ribMain_ApplicationButtonClick);
            ShowTip();
            tsSynInfo.Visibility = BarItemVisibility.Never;
            dockNav.Visibility = DevExpress.XtraBars.Docking.DockVisibility.Hidden;
            tsStockAlarm.Visibility = BarItemVisibility.Never;
            BarHelper.SetToolTipText(tsStockAlarm, ExStr.Get("Stock_Alarm"), ExStr.Get("Commodity_Stock"));
            // These captions are provisional; Load replaces the login and shop captions with
            // prefixed text once configuration has loaded.
            tsShopInfo.Caption = ProductItem.DatabaseName.Replace(".com", "");
            // Only the server part of the Entity Framework connection string is shown, taken from
            // the DataSource that SqlConnectionStringBuilder parses out.
            tsDatabaseInfo.Caption = new System.Data.SqlClient.SqlConnectionStringBuilder(ZalbeRio.Data.DbContextHelper.InsDbContext.Database.Connection.ConnectionString).DataSource;
            tsLoginInfo.Caption = UserManager.CurrentUser.UserName;
        }

        private void MainFrm_Load(object sender, EventArgs e)
        {
            // The dialog is closed in the finally block, so it goes away on the early returns and
            // on exceptions as well.
            WaitDialog wd = new WaitDialog(ExStr.Get("Data_Loading"), "");
            try
            {
                string sMsg = string.Empty;
                // Beta builds label the ribbon with the test-version text, and every other product
                // type gets the product-version text.
                if (ProductItem.Type == ZalbeRio.Data.ProductType.Beta)
                {
                    sMsg = ExStr.Get("Test_Version");
                }
                else
                {
                    sMsg = ExStr.Get("Product_Version");
                }
                ReplaceableFrm.SetBitch(ribMain, sMsg);
                // A true result means the menu query failed or returned no rows. The form then
                // stops before building menus and only shows a prompt in the status bar, but the
                // finally block still runs.
                if (InitLogonDatabase())
                {
                    tsDatabaseInfo.Caption = ExStr.Get("Please_Create_Database_And_Update");
                    tsDatabaseInfo.Visibility = BarItemVisibility.Always;
                    return;
                }
                else
                    tsDatabaseInfo.Visibility = BarItemVisibility.Never;
                // If configuration fails, Application.Exit asks forms to close and Kill then ends
                // the process at once, so nothing runs against an unloaded configuration.
                if (LoadBaseConfig() == false)
                {
                    Application.Exit();
                    System.Diagnostics.Process.GetCurrentProcess().Kill();
                    return;
                }
                // Menus are built only after the settings and module caches have loaded.
                CreatedMainMenu();
                tsLoginInfo.Caption = ExStr.Get("Login_Info") + UserManager.CurrentUser.UserName;
                tsShopInfo.Caption = ExStr.Get("Data_Shop") + UserManager.CurrentUser.ShopName;
                LoadLeftNavbar(true, false);

            }
            finally
            {
                wd.Close();
                // The start page is shown unless the setting says otherwise, with true given to
                // ToBool as the fallback value.
                if (ZalbeRio.Common.Utils.ToBool(JsonConfigType.Setting.Get(LoginFrm.ShowTipSettingName), true))
                    ShowStartPage();
                ShowTip();
                ShowUseTimes();
            }
        }

        /// <summary>
        /// 定时器，跟新时间
        /// </summary>
        private void tmrDateTime_Tick(object sender, EventArgs e)
        {
            // The weekday name always uses the zh-CN culture, while the short time follows the
            // current culture; the date is fixed to yyyy-MM-dd.
            tsDtInfo.Caption = ExStr.Get("Now_Time")
                + DateTime.Now.ToString("yyyy-MM-dd")
                + " "
                + DateTime.Now.ToString("dddd", new System.Globalization.CultureInfo("Zh-Cn"))
                + " "
                + DateTime.Now.ToShortTimeString();
        }

        /// <summary>
        /// 定时器，执行同步商品数据
        /// </summary>
        private void tmrSynProduct_Tick(object sender, EventArgs e)
        {
            // A run needs strictly more elapsed minutes than the threshold. With a threshold of 1,
            // a tick after 1.0 minute returns and a tick after 1.2 minutes proceeds. The timestamp
            // is reset before the enabled check, so a disabled sync also waits a full interval
            // before it is checked again.
            DateTime dtNow = DateTime.Now;
            TimeSpan Diff = dtNow.Subtract(TB_OrderState_LastDateTime);
            if (Diff.TotalMinutes <= SettingName.TB_OrderState_Tick4Task)
            {
                return;
            }
            SetSynInfo();
            TB_OrderState_LastDateTime = DateTime.Now;
            if (CanSynRemindProductState() == false)
            {
                return;
            }
            // The run time is stored in the JSON settings before the background work starts.
            JsonConfigType.Setting.Update(SettingName.TB_OrderState_LastDateTime, DateTime.Now.ToString());
            DoSynProduct();
        }

        /// <summary>
        /// 是否同步商品的维修状态（系统设置中启用了同步）
        /// </summary>
        private bool CanSynRemindProductState()
        {
            // False is given as the fallback, so syncing stays off unless the setting converts to
            // true.
            return ZalbeRio.Common.Utils.ToBool(JsonConfigType.Setting.Get(SettingName.TB_OrderState_Enabled), false);
        }

        /// <summary>
        /// 检查登录的数据库：连接不上或还没有建好（没有菜单数据）时返回 true，需要创建并升级数据库
        /// </summary>
        private bool InitLogonDatabase()
        {
            try
            {
                // An exception from the menu query, such as a failed connection, is caught below
                // and also gives true.
                return !MenuManager.GetMenu().Any();
            }
            catch (Exception ex)
            {
                log.Error(ex.Message, ex);
                return true;
            }
        }

        /// <summary>
        /// 加载基础配置：系统参数、模块；失败时提示并返回 false
        /// </summary>
        private bool LoadBaseConfig()
        {
            try
            {
                // Both caches are loaded in one try block, so an exception from either one makes
                // the method return false.
                ZalbeRio.Config.ConfigManager.GetAllSettingFromCache();
                ModuleManager.GetCacheList();
                return true;
            }
            catch (Exception ex)
            {
                log.Error(ex.Message, ex);
                ZalbeRio.Common.Utils.MsgBox("加载基础配置失败：" + ex.Message, ZalbeRio.Common.MsgType.Error);
                return false;
            }
        }

        private void DoSynProduct()
        {
            // Each call creates a new worker. DoWork runs on a pool thread, and RunWorkerCompleted
            // is raised back on the UI thread.
            System.ComponentModel.BackgroundWorker backgroundworker = new System.ComponentModel.BackgroundWorker();
            backgroundworker.DoWork += new System.ComponentModel.DoWorkEventHandler(SynProduct_DoWork);
            backgroundworker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(SynProduct_RunWorkerCompleted);
            backgroundworker.RunWorkerAsync(this);
        }

        private void SynProduct_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            try
            {
                // Exceptions are swallowed here, so neither the worker nor the tick handler sees a
                // sync failure.
                SynProduct();
            }
            catch
            {
            }
        }

        private void SynProduct_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                // Any error reported by the worker is raised again on the UI thread, where the
                // completed event runs.
                throw e.Error;
            }
        }

        private void SynProduct()
        {
            Guid ProductImageGuid = Guid.Empty;
            try
            {
                // At most 10 pending product states are taken per run, and the rest wait for later
                // ticks. A null list ends the run.
                List<ZalbeRio.Api.Data.DBSynProductState> SynList = SynManager.GetNotSynProductList(10);
                if (SynList == null)
                    return;
                // The catch sits outside the loop, so an exception on one record also skips the
                // remaining records in this batch.
                foreach (var Info in SynList)
                {
                    if (SynManager.SynDBProductState(Info) == 1)
                    {
                    }
                }
            }
            catch
            {
            }
        }

        private void SetSynInfo()
        {
            bool syn = ZalbeRio.Common.Utils.ToBool(JsonConfigType.Setting.Get(SettingName.TB_OrderState_Enabled), false);
            int OrderCount;
            int ProductCount;
            SynManager.GetSynInfo(out OrderCount, out ProductCount);
        }

        private void tmrSynCustomer_Tick(object sender, EventArgs e)
        {
            // Same gating as the product timer, but with no enabled-setting check: once the
            // threshold passes, the timestamp and setting are written and the sync always starts.
            DateTime dtNow = DateTime.Now;
            TimeSpan Diff = dtNow.Subtract(TB_CustomerInfo_LastDateTime);
            if (Diff.TotalMinutes <= SettingName.TB_CustomerInfo_Tick4Task)
            {
                return;
            }
            TB_CustomerInfo_LastDateTime = DateTime.Now;
            JsonConfigType.Setting.Update(SettingName.TB_CustomerInfo_LastDateTime, DateTime.Now.ToString());
            DoSynCustomer();
        }

        private void DoSynCustomer()
        {
            System.ComponentModel.BackgroundWorker backgroundworker = new System.ComponentModel.BackgroundWorker();
            backgroundworker.DoWork += new System.ComponentModel.DoWorkEventHandler(SynCustomer_DoWork);
            backgroundworker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(SynCustomer_RunWorkerCompleted);
            backgroundworker.RunWorkerAsync(this);
        }

        private void SynCustomer_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            try
            {
                SynCustomerInfo();
            }
            catch
            {
            }
        }

        private void SynCustomer_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                throw e.Error;
            }
        }

        public void SynCustomerInfo()
        {
            try
            {
                // At most 10 customer ids are taken per run, and each is passed on its own to
                // DataServiceHelper. An exception stops the rest of the batch.
                List<Guid> SynList = CustomerManager.GetNotSynList(10);
                foreach (var info in SynList)
                {
                    DataServiceHelper.BXCustomerInfo(info);
                }
            }
            catch
            {
            }
        }



        private void tmrSynBXRepairOrder_Tick(object sender, EventArgs e)
        {
            DateTime dtNow = DateTime.Now;
            // Repair-order sync uses the same threshold gating with its own timestamp and setting
            // name.
            TimeSpan Diff = dtNow.Subtract(TB_BXOrder_LastDateTime);
            if (Diff.TotalMinutes <= SettingName.TB_BXRepairOrder_Tick4Task)
            {
                return;
            }
            TB_BXOrder_LastDateTime = DateTime.Now;
            JsonConfigType.Setting.Update(SettingName.TB_BXOrder_LastDateTime, DateTime.Now.ToString());
            DoSynCustomerBXOrder();
        }

        public void DoSynCustomerBXOrder()
        {
            System.ComponentModel.BackgroundWorker backgroundworker = new System.ComponentModel.BackgroundWorker();
            backgroundworker.DoWork += new System.ComponentModel.DoWorkEventHandler(SynCustomerBXOrder_DoWork);
            backgroundworker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(SynCustomerBXOrder_RunWorkerCompleted);
            backgroundworker.RunWorkerAsync(this);
        }

        private void SynCustomerBXOrder_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            try
            {
                SynCustomerBXOrderInfo();
            }
            catch
            {
            }
        }

        private void SynCustomerBXOrder_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                throw e.Error;
            }
        }

        public void SynCustomerBXOrderInfo()
        {
            try
            {
                // The whole repair-order sync is handed to SynBXManager in one call, with no batch
                // size chosen here.
                SynBXManager.SynALLBXRepairOrder();
            }
            catch
            {
            }
        }



        #region 事件处理
        private void btnCloseThis_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The position of the selected tab is kept so that a tab at the same position can be
            // selected after the close.
            int page = tpMdiMain.Pages.IndexOf(tpMdiMain.SelectedPage);

            Form f = tpMdiMain.SelectedPage.MdiChild;
            // A child of type StartFrm is left open by this command.
            if (f is StartFrm)
            {
                return;
            }
            f.Close();
            // Closing shifts the later tabs down by one. With 4 tabs, closing index 1 leaves a
            // count of 3, and since 2 >= 1 the former index 2 becomes selected. Closing index 3
            // leaves 2 < 3, so the selection is left to the tab manager.
            if (tpMdiMain.Pages.Count - 1 >= page)
            {
                tpMdiMain.SelectedPage = tpMdiMain.Pages[page];
            }
        }

        private void btnCloseAll_ItemClick(object sender, ItemClickEventArgs e)
        {
            CloseAllPage();
        }

        public void CloseAllPage()
        {
            // Hands the localized start-page title to the overload that takes a page name.
            CloseAllPage(ExStr.Get("Start_Page"));
        }


        #endregion

    }

}
