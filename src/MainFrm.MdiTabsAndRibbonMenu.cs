/*
 * Builds and manages the main window's MDI tab strip and its ribbon menu. The close commands first
 * copy each tab's child form into a separate list and then close the forms from that list.
 * Changing the selected tab updates FormItem.IsCurrentStartPage, and right-clicking a tab that is
 * not the start page opens popRight. The start page is shown as a tab with its header hidden and
 * no close button. The ribbon is rebuilt from MenuManager data in a fixed order: a page for each
 * menu entry the version and the user's view rights allow, then that page's groups, then each
 * group's items.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Linq;
using System.Windows.Forms;
using ZalbeRio.Data;
using ZalbeRio.BLL;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Helpers;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraTab.ViewInfo;
using DevExpress.XtraTabbedMdi;
using DevExpress.XtraCharts;

namespace RaldeRel
{
    public partial class MainFrm : RibbonForm
    {

        #region "页面保存部分"


        /// <summary>
        /// 关闭除了作为参数传递的页面
        /// </summary>
        /// <param name="formName">要保留的页面名称</param>
        private void CloseAllPage(params string[] formName)
        {
            // The forms are copied out first because closing a child removes its tab from
            // tpMdiMain.Pages, which would change the collection while it is being enumerated.
            IList list = null;
            list = new ArrayList();
            foreach (XtraMdiTabPage page in (tpMdiMain.Pages))
            {
                list.Add(page.MdiChild);
            }

            foreach (System.Windows.Forms.Form page in list)
            {
                // Forms are matched by Form.Name. If no names are passed, every tab's form is
                // closed.
                if (formName.Contains(page.Name))
                {
                    continue;
                }
                page.Close();
                // Unlike btnCloseAllButThis_ItemClick, this path disposes each form as well as
                // closing it.
                page.Dispose();
            }
        }

        /// <summary>
        /// 在所有关闭除了这个页面其他的页面
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCloseAllButThis_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The form of the tab selected when the command runs is the one kept.
            Form thisFrm = (Form)tpMdiMain.SelectedPage.MdiChild;
            IList list = null;
            list = new ArrayList();
            foreach (XtraMdiTabPage page in (tpMdiMain.Pages))
            {
                list.Add(page.MdiChild);
            }
            foreach (Form frm in list)
            {
                if (thisFrm == frm)
                {
                    continue;
                }
                // The start form is always kept as well, so the command leaves at most two forms
                // open.
                if (frm is StartFrm)
                {
                    continue;
                }
                frm.Close();
            }
        }


        /// <summary>
        /// 当MDI上面的选项卡页面发生变化时的事件
        /// 处理开始页的大暂时问题
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tpMdiMain_SelectedPageChanged(object sender, EventArgs e)
        {
            // The flag is false when no tab is selected, for example once every tab has been
            // closed.
            if (tpMdiMain.SelectedPage != null && tpMdiMain.SelectedPage.MdiChild is StartFrm)
            {
                FormItem.IsCurrentStartPage = true;
            }
            else
            {
                FormItem.IsCurrentStartPage = false;
            }
        }

        /// <summary>
        /// MDI选项卡上面的鼠标按钮按下的事件
        ///     比如右击会出现相应的菜单
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tpMdiMain_MouseDown(object sender, MouseEventArgs e)
        {
            // Clicks are ignored while the start page is selected, so the close menu never opens
            // for it.
            if ((tpMdiMain.SelectedPage != null) && !(tpMdiMain.SelectedPage.MdiChild is StartFrm))
            {
                // The hit test makes sure the click landed on a tab header. A click elsewhere on
                // the strip returns without showing the menu.
                BaseTabHitInfo hitInfo = tpMdiMain.CalcHitInfo(e.Location);
                if (!hitInfo.IsValid || hitInfo.Page == null || tpMdiMain.SelectedPage.MdiChild == null)
                {
                    return;
                }
                if (e.Button == MouseButtons.Right)
                {
                    // The popup position is converted to screen coordinates through the selected
                    // child form.
                    Point pt = tpMdiMain.SelectedPage.MdiChild.PointToScreen(e.Location);
                    popRight.ShowPopup(pt);
                }
            }
        }
        #endregion


        #region "开始页面部分"

        /// <summary>
        /// 显示开始页
        /// </summary>
        private void ShowStartPage()
        {
            XtraMdiTabPage page = null;
            // An existing start form is reused unless it has never been created or has been
            // disposed, so only one instance exists.
            if (StartFrm == null || StartFrm.IsDisposed)
            {
                StartFrm = new StartFrm();
            }
            StartFrm.MdiParent = this;
            StartFrm.Show();
            StartFrm.BringToFront();
            // ShowTabTitle relabels the selected tab, so it depends on Show and BringToFront
            // having just made the start form's tab the selected one.
            ShowTabTitle(ExStr.Get("Start_Page"), Properties.Resources.start);
            page = tpMdiMain.Pages[StartFrm];
            if (page != null)
            {
                page.ShowCloseButton = DefaultBoolean.False;
                page.AllowGlyphSkinning = DefaultBoolean.False;
                // Hiding the page hides only its tab header. The start form stays open behind the
                // other tabs.
                page.PageVisible = false;
            }
            if (ProductItem.Type == ZalbeRio.Data.ProductType.Development || BaseFrm.IsDeveloper)
            {
                ShowDevPage();
            }
        }

        /// <summary>
        ///     显示开发人员用的开始页
        /// </summary>
        private void ShowDevPage()
        {
            if (devStartPage == null || devStartPage.IsDisposed)
            {
                devStartPage = new DevFrm();
            }
            devStartPage.MdiParent = this;
            devStartPage.Show();
            devStartPage.BringToFront();
        }
        #endregion

        /// <summary>
        ///    显示提示资料
        /// </summary>
        private void ShowTip()
        {
            if (ProductItem.Type == ZalbeRio.Data.ProductType.Web)
            {
                FormUtil.ShowFormWithFadeEffect(new WebVersionFrm(), this);
            }
        }


        private void ShowTabTitle(string title, Bitmap img)
        {
            // Only the selected page is changed, so callers must bring the target form to the
            // front before calling this.
            tpMdiMain.SelectedPage.Image = img;
            tpMdiMain.SelectedPage.Text = title;
            tpMdiMain.SelectedPage.Update();

        }
        #region "菜单部分"
        public void CreatedMainMenu()
        {
            CreateMenuPage();
            ribMain.Visible = true;
        }

        /// <summary>
        /// 切换版本后按新版本重建主菜单
        /// </summary>
        public void ChangeVerType()
        {
            // A version switch rebuilds the whole ribbon, because CreateMenuPage clears every page
            // before adding them again.
            CreatedMainMenu();
        }

        private void CreateMenuPage()
        {
            RibbonPage page = null;
            // The existing pages are cleared so that repeated calls do not add duplicate pages.
            ribMain.Pages.Clear();
            foreach (TMainMenu item in MenuManager.GetMenu())
            {
                // A menu page is skipped when its menu id is not mapped to the current version, or
                // when HideGroup finds no module under it with View authority.
                if (!GetPageEnabled(item.MenuId) || !HideGroup(item.MenuId))
                {
                    continue;
                }
                page = new RibbonPage();
                page.Text = FormItem.GetLabelText("33672", item.Title);
                page.Name = item.Name;
                // The menu id is kept in Tag, and CreateMenuGroup casts it back to int to load the
                // page's groups.
                page.Tag = item.MenuId;
                ribMain.Pages.Add(page);
                CreateMenuGroup(page);
            }
            ribMain.AutoHideEmptyItems = true;
        }

        /// <summary>
        /// 主菜单页在当前版本中是否可用
        /// </summary>
        private bool GetPageEnabled(int menuId)
        {
            return CommonHelper.IsMappingVersionType(menuId);
        }

        /// <summary>
        /// 是否显示主菜单页的分组：页下有当前用户可以查看的模块
        /// </summary>
        private bool HideGroup(int menuId)
        {
            // This returns true as soon as any module under the menu grants View. A menu with no
            // modules gives false.
            return MenuManager.GetModuleByCacheMenuId(menuId).Any(e => UserManager.IsAuthority(e.ModuleId, ActionType.View));
        }

        private void CreateMenuGroup(RibbonPage page)
        {
            RibbonPageGroup group = null;
            foreach (TMenuGroup item in MenuManager.GetGroup((int)page.Tag))
            {
                group = new RibbonPageGroup();
                group.Text = FormItem.GetLabelText("33684", item.Title);
                group.Name = item.Name;
                group.Tag = item.GroupId;
                // Groups cannot be minimized, so their items stay visible when the ribbon is
                // narrowed.
                group.AllowMinimize = false;
                page.Groups.Add(group);
                CreateMenuBarItem(group);
            }

            // The page was added to the ribbon before its groups were built, so a page that ends
            // up with no groups is removed here.
            if (page.Groups.Count <= 0)
            {
                ribMain.Pages.Remove(page);
            }
        }
        #endregion



    }
}
