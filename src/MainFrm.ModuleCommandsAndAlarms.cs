#region Using directives
using System;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Reflection;

using DevExpress.XtraBars;
using DevExpress.XtraTreeList;
using DevExpress.XtraEditors;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.Utils;
using DevExpress.LookAndFeel;
using DevExpress.XtraTabbedMdi;
using DevExpress.XtraSplashScreen;

using log4net;
using ZalbeRio.Common;
using ZalbeRio.BLL;
using ZalbeRio.Data;
#endregion

namespace RaldeRel
{
    public partial class MainFrm : DevExpress.XtraBars.Ribbon.RibbonForm
    {
        /// <summary>
        /// Central dispatcher for menu and ribbon commands: a few fixed module ids run built-in
        /// actions here, and any other id falls through to ShowForm, which opens or reactivates an
        /// MDI page.
        /// </summary>
        public void ItemClick(string moduleId)
        {

            try
            {
                // The wait cursor is reset in the finally block, so it comes back even when a
                // command throws.
                this.Cursor = Cursors.WaitCursor;

                switch (moduleId)
                {
                    case "SelfRepairOrder":
                        // The helper program is looked up next to the running executable, and a
                        // message box replaces the launch when the file is missing.
                        string toolPath = Application.StartupPath + "\\Helper.exe";
                        if (File.Exists(toolPath))
                        {
                            Process.Start(toolPath);
                        }
                        else
                        {
                            Utils.MsgBox("未找到相关程序！", MsgType.Error);
                        }
                        break;
                    case "SelfRepairOrderExpress":                  //重新登录
                        // After a successful login, the module cache is cleared and every tab is
                        // closed before the main form load logic runs again, so menus are rebuilt
                        // for the newly logged-in user rather than kept from the previous one.
                        LoginFrm f = new LoginFrm();
                        if (f.ShowDialog() == DialogResult.OK)
                        {
                            ModuleManager.ClearCache();
                            CloseAllPage();
                            MainFrm_Load(null, null);
                        }
                        break;
                    case "ViewUpdateHistory":                       //查看更新历史
                        Utils.OpenBrowser(ProductItem.WebVersionUrl);
                        break;
                    case "UpdateHelp":                              //更新帮助
                        Utils.OpenBrowser(ProductItem.WebQueryOrderUrl);
                        break;
                    case "UpdateNewVersion":                        //检查更新
                        Utils.OpenBrowser(ProductItem.WebSite);
                        break;
                    case "Undef":                                   //未定义的
                        Utils.MsgBox("该功能尚未开放，期待您的使用！");
                        break;
                    case "Help":                                    //帮助
                        Utils.OpenBrowser(ProductItem.HelpUrl);
                        break;
                    case "QQ":                                      //问题反馈
                        Process.Start(ProductItem.QQ);
                        break;
                    case "Start":                                   //起始页
                        ShowStartPage();
                        break;
                    case "LoginOut":                            //退出系统
                        ExitSystem();
                        break;
                    default:
                        // Every id that does not match one of the cases above is treated as a
                        // module id.
                        ShowForm(moduleId);
                        break;
                }
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Opens the module for an id as an MDI tab, or brings an already open tab with the same
        /// Tag to the front so each module has only one page.
        /// </summary>
        private void ShowForm(string moduleId)
        {
            //一级菜单
            string menuName = moduleId;

            try
            {
                //检测是否有相同的窗体，只有一个
                int formCount = tpMdiMain.Pages.Count;
                //
                for (int i = formCount - 1; i >= 0; i--)
                {
                    // Pages are scanned from last to first, and the method returns at the first
                    // page whose child Tag matches, so a second copy is never created.
                    XtraMdiTabPage curPage = (XtraMdiTabPage)tpMdiMain.Pages[i];

                    //检查是否有相同的Form
                    string tagName = Utils.ObjectToString(curPage.MdiChild.Tag, "");

                    //菜单下的特定窗体
                    if (tagName == "MenuAppConfig" && menuName == "AppConfig")
                    {
                        // The "AppConfig" menu id also matches a form tagged "MenuAppConfig",
                        // because that form carries a different Tag from the menu id that opens
                        // it.
                        curPage.MdiChild.Activate();
                        return;
                    }

                    if (tagName == menuName)
                    {
                        curPage.MdiChild.Activate();
                        return;
                    }
                }

                //
                BaseFrm form1 = new BaseFrm();

                string m = moduleId;
                // Each of these ids opens a specific form built with "new" or empty arguments,
                // such as 0 and "", or an import form set to the customer or supplier module. Any
                // other id is passed to CreateMDIForm to be resolved by name.
                if (m == ModuleID.SelfRepairOrder_Add)
                {
                    CommonHelper.CreateMDIForm(new CustomerReturnOrderFrm(EditStatus.New, null));
                }
                else if (m == "SendSupplierOrder_Add")
                {
                    CommonHelper.CreateMDIForm(new SendSupplierOrderFrm(0, ""));
                }
                else if (m == "SupplierReturnOrder_Add")
                {
                    CommonHelper.CreateMDIForm(new SupplierReturnOrderFrm(0, ""));
                }
                else if (m == "SendCustomerOrder_Add")
                {
                    CommonHelper.CreateMDIForm(new SendCustomerOrderFrm(0, ""));
                }
                else if (m == "SendExchangedCustomerOrder_Add")
                {
                    CommonHelper.CreateMDIForm(new SendExchangedCustomerOrderFrm(0, ""));
                }
                else if (m == "SupplierExchangedReturnOrder_Add")
                {
                    CommonHelper.CreateMDIForm(new SupplierExchangedReturnOrderFrm(0, ""));
                }
                else if (m == "Customer_Import")
                {
                    CommonHelper.CreateMDIForm(new ExcelDataImportFrm(ModuleID.Customer));
                }
                else if (m == "Supplier_Import")
                {
                    CommonHelper.CreateMDIForm(new ExcelDataImportFrm(ModuleID.Supplier));
                }
                else if (m == "TextBox")
                {
                    CommonHelper.CreateMDIForm(new TextFrm());
                }
                else
                {
                    CommonHelper.CreateMDIForm(moduleId, this);
                }

                // The tab title and icon come from the cached module list. They are set only when
                // a matching module exists and its ShowModel is not 1, so a missing module leaves
                // the tab as CreateMDIForm made it.
                TModule module = ModuleManager.GetCacheList().Where(item => item.ModuleId == moduleId).FirstOrDefault();
                if (module != null && module.ShowModel != 1)
                {
                    ShowTabTitle(module.Title, Properties.Resources.TabIcon);
                }
            }
            catch (Exception ex)
            {
                // Any exception while locating or building the form is shown as a menu
                // configuration error instead of reaching ItemClick.
                Utils.MsgBox("菜单配置错误，错误描述：" + Environment.NewLine + ex.Message, 
                    MsgType.Error);
            }
        }

        /// <summary>
        /// Asks for confirmation before exiting. A non-null e means the call came from FormClosing:
        /// declining there cancels the close, and confirming writes a logout log entry before the
        /// session is logged out and the UI thread's message loop ends.
        /// </summary>
        private void ExitSystem(FormClosingEventArgs e = null)
        {
            if (Utils.MsgBox("您确定要退出吗？", MsgType.Ask))
            {
                if (e != null)
                {
                    new BaseFrm().LogWrite(this, System.Reflection.MethodBase.GetCurrentMethod(), ActionType.LogOut);
                }

                LoginHelper.LogOut();
                Application.ExitThread();
            }
            else if (e != null)
            {
                e.Cancel = true;
            }
        }

        private void btnSkins_GalleryItemClick(object sender, GalleryItemClickEventArgs e)
        {
            // A gallery item with no Tag is ignored. Otherwise the skin name is saved to the
            // settings store, and this handler does not apply the skin itself.
            string skinName = Utils.ObjectToString(e.Item.Tag, string.Empty);
            if (!string.IsNullOrEmpty(skinName))
            {
                JsonExtensions.Update(
                    JsonConfigType.Setting, SettingName.SkinName, 
                    skinName);
            }       
        }

        private void MainFrm_FormClosing(object sender, FormClosingEventArgs e)
        {
            ExitSystem(e);
        }

        private void ribMain_ApplicationButtonClick(object sender, EventArgs e)
        {
            ShowStartPage();
        }

        private void tmrStockAlarm_Tick(object sender, EventArgs e)
        {
            // The first tick runs on the designer-set interval, and every tick then resets the
            // interval to one hour (3,600,000 ms) for the following checks.
            this.tmrStockAlarm.Interval = 3600 * 1000;  //3600 * 1000

            RefreshStock(false);
        }

        private void tsStockAlarm_ItemClick(object sender, ItemClickEventArgs e)
        {
            RefreshStock(true);
        }

        /// <summary>
        /// Shows the stock warning item when StockManager reports an alarm and hides it otherwise.
        /// showMsg decides whether the alarm text is also shown in a message box, so the hourly
        /// timer updates silently while a click on the item shows the details.
        /// </summary>
        private void RefreshStock(bool showMsg)
        {
            bool isAlarm = false;
            string str = "";

            str = StockManager.GetAlarmInfo(out isAlarm);

            if (isAlarm)
            {
                tsStockAlarm.Visibility = BarItemVisibility.Always;
                this.tsStockAlarm.Caption = "库存警告";
                this.tsStockAlarm.ItemAppearance.Normal.ForeColor = Color.Red;
            }
            else
            {
                tsStockAlarm.Visibility = BarItemVisibility.Never;
            }

            this.tsStockAlarm.Refresh();

            if (showMsg)
            {
                MessageBox.Show(str, "库存警告");
            }
        }

        /// <summary>
        /// Hides the mail item when the untreated count is zero or negative. Otherwise it puts the
        /// count in the caption, so a count of 3 reads as three unread mails.
        /// </summary>
        private void RefreshMessage()
        {
            int cnt = MessageManager.CheckUntreated();

            if (cnt <= 0)
            {
                tsMail.Visibility = BarItemVisibility.Never;
            }
            else
            {
                tsMail.Visibility = BarItemVisibility.Always;
                this.tsMail.Caption = string.Format("您有 {0} 封未读邮件", cnt);
                BarHelper.SetToolTipText(this.tsMail, "未读邮件", "单击打开");
            }
        }

        private void simpleButton1_Click(object sender, EventArgs e)
        {
            // The image and text are applied to SelectedPage, which depends on the new MDI child
            // having just become the selected tab.
            XtraForm form = new StartFrm();
            form.MdiParent = this;
            form.Show();
            form.Activate();

            this.tpMdiMain.SelectedPage.Image = Properties.Resources.StartPage;
            this.tpMdiMain.SelectedPage.Text = form.Text;
        }

        private void MainFrm_Resize(object sender, EventArgs e)
        {
            // The minimum size is set again on every resize, which keeps the window at least 1024
            // by 680 pixels.
            this.MinimumSize = new Size(1024, 680);
        }

        private void tpMdiMain_PageAdded(object sender, MdiTabPageEventArgs e)
        {
        }

        private void tsMail_ItemClick(object sender, ItemClickEventArgs e)
        {
            ShowForm(ModuleID.Message);
        }

        private void tmrMessage_Tick(object sender, EventArgs e)
        {
            // As with the stock timer, the first tick uses the designer interval and later ticks
            // run every 60 seconds.
            this.tmrMessage.Interval = 60 * 1000;

            RefreshMessage();
        }

        private void treeNavbar_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                // Control.MousePosition is in screen coordinates, so the popup opens at the cursor
                // instead of at a position relative to the tree.
                this.popNav.ShowPopup(Control.MousePosition);
            }

        }

        /// <summary>
        /// Applies only to beta products. For any other product type the use-times item is not
        /// changed here.
        /// </summary>
        private void ShowUseTimes()
        {
            int run = 0;
            string s = "";
            DateTime bd;

            if (ProductItem.Type == ProductType.Beta)
            {
                if (ProductItem.BetaInfo != null)
                {
                    this.tsUseTimes.Visibility = BarItemVisibility.Always;

                    bd = ProductItem.BetaInfo.RegeDt;
                    // The trial ends 31 days after the registration date.
                    bd = bd.AddDays(31);

                    TimeSpan outDate = bd.Subtract(DateTime.Now);
                    // The cast truncates the day count toward zero. For example, 10.9 remaining
                    // days shows as 10, and a trial that has already ended shows zero or a
                    // negative number.
                    run = (int)outDate.TotalDays;

                    s = string.Format("剩余使用：{0}天", run);

                    tsUseTimes.Caption = s;
                }
                else
                {
                    this.tsUseTimes.Visibility = BarItemVisibility.Never;
                }
            }
        }
    }
}
