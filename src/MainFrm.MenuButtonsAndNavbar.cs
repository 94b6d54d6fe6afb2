/*
 * Builds the ribbon buttons for one menu group from module records, filtered by product type and
 * view permission, and fills the left navigation tree with per-module task counts. Ribbon buttons
 * and tree nodes both pass a module id to ItemClick: buttons through btnCommon_ItemClick reading
 * their Tag, nodes through ShowNav reading the ModuleId cell. A timer reloads the counts every
 * three minutes, and at a user-set interval it also starts ProcessManager.TaskCounting on a
 * background thread. The toolbar refresh button runs the same counting on the UI thread behind a
 * wait dialog.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList;
using ZalbeRio.BLL;
using DevExpress.XtraBars;
using DevExpress.XtraLayout;
using ZalbeRio.Common;
using ZalbeRio.DevControlEx;
using DevExpress.XtraBars.Ribbon;
using DevExpress.Utils;
using ZalbeRio.Data;
using DevExpress.XtraBars.Docking;
using DevExpress.XtraEditors;
using System.Threading;

namespace RaldeRel{
	public partial class MainFrm : DevExpress.XtraBars.Ribbon.RibbonForm
	{
        #region 权限菜单处理
        /// <summary>
        /// 菜单按钮处理
        /// </summary>
        /// <param name="group"></param>
        private void CreateMenuBarItem(RibbonPageGroup group)
        {
            // Modules in this list skip the view-permission check further down, so they appear
            // even for users without View rights, unless an earlier product-type filter drops
            // them.
            List<string> pageList = new List<string>() { btn_XFG.Name, btn_BDCX.Name, btn_CGDD.Name, btn_LYSD.Name, btn_SkinImagePicker.Name, btn_DCGL.Name, btn_XSCK.Name, btn_BigIconList.Name };
            // The group's Tag holds the parent module id; a missing or unparsable tag becomes 0.
            List<TModule> tlist = ZalbeRio.BLL.MenuManager.GetModule(group.Tag.ToInt(0));
            List<string> gs = new List<string>();
            foreach (TModule item in tlist)
            {
                // The big-icon list module is shown only for the Sass product type.
                if (item.ModuleId.Equals(btn_BigIconList.Name) && ProductItem.Type != ProductType.Sass)
                {
                    continue;
                }

                // These two "more" modules are shown only for the Local product type.
                if (ProductItem.Type != ProductType.Local)
                {
                    if (item.ModuleId.Equals(btn_ManageMore.Name) || item.ModuleId.Equals(btn_SchedulingMore.Name))
                    {
                        continue;
                    }
                }

                // The skin picker becomes a gallery item instead of a button, skips the permission
                // check, and is wired to the skin handler rather than btnCommon_ItemClick.
                if (item.ModuleId.Equals(btn_SkinImagePicker.Name)) //皮肤样式
                {
                    RibbonGalleryBarItem skinItem = new RibbonGalleryBarItem();
                    skinItem.Name = "btn_" + item.ModuleId;
                    skinItem.Caption = item.Title;
                    skinItem.GalleryItemClick += new GalleryItemClickEventHandler(btnSkins_GalleryItemClick);
                    group.ItemLinks.Add(skinItem);
                    InitSkinGallery(skinItem);
                    continue;
                }

                // A module outside pageList and without View permission is dropped; a module
                // inside pageList is kept either way.
                if (!pageList.Contains(item.ModuleId) && !PermissionManager.HasPermission(item.ModuleId, ActionType.View))
                {
                    continue;
                }

                #region 设置图片
                BarButtonItem btn = new BarButtonItem();
                btn.Name = "btn_" + item.ModuleId;
                // A non-empty MenuTitle takes precedence over Title for the caption.
                if (!string.IsNullOrEmpty(item.MenuTitle))
                {
                    btn.Caption = item.MenuTitle;
                }
                else
                {
                    btn.Caption = item.Title;
                }
                // The Tag carries the module id that btnCommon_ItemClick forwards to ItemClick, so
                // a button without it only shows an alarm.
                btn.Tag = item.ModuleId;
                btn.Glyph = ImageHelper.GetImage(item.Ico);
                btn.ItemClick += new ItemClickEventHandler(btnCommon_ItemClick);
                group.ItemLinks.Add(btn);
                #endregion

                if (CenterItems.Contains(item.ModuleId))
                {
                    gs.Add(item.ModuleId);
                }

                // The database configuration button is added directly after the big-icon list
                // button in the same group, so it shares that button's product-type filter.
                if (item.ModuleId.Equals(btn_BigIconList.Name))
                {
                    AddButton(group);
                }
            }

            // When every module was filtered out, the group is removed from its page so no empty
            // group is shown.
            if (group.ItemLinks.Count == 0)
            {
                group.Page.Groups.Remove(group);
            }
        }

        private void AddButton(RibbonPageGroup group)
        {
            var btn = new BarButtonItem();
            btn.Name = "btn_SwitchDBU";
            btn.Caption = "数据库配置";
            // "SwitchDBU" is handed to ItemClick like any module id.
            btn.Tag = "SwitchDBU";
            btn.Glyph = Properties.Resources.switchdbu即时通讯_20151211;
            btn.ItemClick += new ItemClickEventHandler(btnCommon_ItemClick);
            group.ItemLinks.Add(btn);
        }

        private void InitSkinGallery(RibbonGalleryBarItem skinItem)
        {
            DevExpress.Skins.SkinHelper.InitSkinGallery(skinItem, true);
        }

        /// <summary>
        /// 需要在中间窗口显示的菜单项
        /// </summary>
        private List<string> CenterItems
        {
            get
            {
                // A new list is built on each read from the designer button names.
                return new List<string>()
                {
                    btn_StaffPerformance.Name,
                    btn_IQC.Name,
                    btn_LYTJ.Name,
                    btn_BGLRJL.Name,
                    btn_DouBao.Name,
                    btn_StandardSetting.Name,
                    btn_OrderPage.Name
                };
            }
        }


        #endregion

        #region 左侧导航栏
        private int IsShowMode
        {
            // 0 means a double click opens a node and 1 means a single click does; a missing or
            // unparsable setting counts as 1. Any other value leaves both click handlers inactive.
            get { return Utils.ToInt(JsonConfigType.Setting.Get(SettingName.NavigationShowMode), 1); }
        }

        private void LoadLeftNavbar(bool init,bool getCache)
        {
            var imgs = CtrlHelper.IcoImages;
            var data = NavigationMenuManager.GetNavListByCache(getCache);

            // Only the initial load binds the data to the tree; later refreshes keep the existing
            // nodes and rewrite only their CountNum cells.
            if (init)
            {
                TreeListHelper.LoadData(treeNavbar, data, imgs, DockStyle.Fill);
            }

            UpdateCount(treeNavbar.Nodes, data);

            treeNavbar.ExpandAll();

            // Reloading also makes the panel visible again if it was auto-hidden.
            dockNav.Visibility = DevExpress.XtraBars.Docking.DockVisibility.Visible;
        }

        /// <summary>
        /// Walks only the top-level nodes and their direct children, matching a two-level menu
        /// under each top item.
        /// </summary>
        private void UpdateCount(TreeListNodes nodes, List<MyTreeItem> data)
        {
            foreach (TreeListNode node in nodes)
            {
                string moduleId = node.GetValue("ModuleId").ObjToString("");

                // These two top-level modules always show a blank count, and their children are
                // not visited.
                if (moduleId == "T02001" || moduleId == "T02006") //生产管理 & 库存管理
                {
                    node.SetValue("CountNum", string.Empty);
                    continue;
                }

                string num = "";

                if (node.HasChildren) //有二级菜单
                {
                    int autoId = node.GetValue("ItemId").ToInt(0);
                    // The parent count is the sum of Count over data items whose ParentId equals
                    // this node's ItemId. For example, children with 2, 0 and 5 give "7"; no
                    // matching items give "0".
                    num = data.Where(p => p.ParentId == autoId).Sum(p => p.Count).ToString();
                    node.SetValue("CountNum", num);

                    foreach (TreeListNode n in node.Nodes) //三级菜单
                    {
                        moduleId = n.GetValue("ModuleId").ObjToString("");
                        if (string.IsNullOrEmpty(moduleId))
                        {
                            num = "";
                        }
                        else
                        {
                            // Takes the Count of the first data item with the same ModuleId; child
                            // nodes without a ModuleId get a blank count.
                            num = data.Where(p => p.ModuleId == moduleId).Select(p => p.Count).First().ToString();
                        }
                        n.SetValue("CountNum", num);
                    }

                }
                else
                {
                    // Top-level leaf nodes never show a count.
                    num = "";

                    node.SetValue("CountNum", num);
                }
            }
        }

        private void tbtnNavUpdateCount_ItemClick(object sender, ItemClickEventArgs e)
        {
            WaitDialog dialog = null;
            // The active MDI child is captured before the dialog opens so it can be reactivated
            // afterwards.
            Form frm = this.ActiveMdiChild;
            dialog = new WaitDialog(DialogType.Counting);
            // Passing null sets the wait cursor while counting runs synchronously on the UI
            // thread.
            this.SetMdiChildForWaitDialog(null);
            try
            {
                TaskCounting();
                LoadLeftNavbar(false, false);
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(ex.Message);
            }
            finally
            {
                // Runs in finally, so the child is reactivated and the dialog closed even when
                // counting throws.
                this.SetMdiChildForWaitDialog(frm);
                // With no child form, SetMdiChildForWaitDialog(null) sets the wait cursor again,
                // so the default cursor is restored here.
                if (frm == null) this.Cursor = Cursors.Default;
                dialog.Close();
            }
        }

        /// <summary>
        /// 等待对话框显示期间：为 null 时显示等待光标，否则恢复光标并重新激活该子窗体
        /// </summary>
        private void SetMdiChildForWaitDialog(Form frm)
        {
            this.Cursor = frm == null ? Cursors.WaitCursor : Cursors.Default;
            if (frm != null && !frm.IsDisposed)
            {
                frm.Activate();
            }
        }

        private void TaskCounting()
        {
            ProcessManager.TaskCounting();
        }

        /// <summary>
        /// 时间间隔触发的服务事件
        /// </summary>
        private void tmrTaskCount_Tick(object sender, EventArgs e)
        {
            var dt = DateTime.Now;
            // Two independent intervals are tracked: LastTaskCountDt only reloads the tree, while
            // LastDBTaskCountDt also triggers a recount.
            var ts = dt.Subtract(LastTaskCountDt);
            // Every three minutes the tree counts are reloaded without recounting.
            if (ts.TotalMinutes >= 3d)
            {
                LastTaskCountDt = DateTime.Now;

                LoadLeftNavbar(false, false);
            }

            var t = DateTime.Now;
            ts = t.Subtract(LastDBTaskCountDt);
            // The interval comes from the FastFreshTime setting in minutes and defaults to 10.
            if (ts.TotalMinutes >= Utils.ToInt(JsonConfigType.Setting.Get(SettingName.FastFreshTime), 10))  //用户设置的分钟数
            {
                LastDBTaskCountDt = DateTime.Now;
                // The time of this recount is persisted as a string in the settings.
                JsonConfigType.Setting.Update(SettingName.TaskCount_LastDateTime, DateTime.Now.ToString());

                Thread th = new Thread(TaskCounting);
                // A background thread keeps the UI responsive and does not keep the process alive
                // on exit.
                th.IsBackground = true;
                th.Start();

                // This reload runs right after the thread starts, so it can finish before the
                // recount does; new counts then show on a later reload.
                LoadLeftNavbar(false, false);
            }
        }

        //显示左边菜单
        private void dockNav_ClosingPanel(object sender, DockPanelCancelEventArgs e)
        {
            // Closing the panel switches it to auto-hide, and cancelling the close keeps it
            // available for LoadLeftNavbar to show again.
            dockNav.Visibility = DevExpress.XtraBars.Docking.DockVisibility.AutoHide;
            e.Cancel = true;
        }
        #endregion

        #region Event

        #region 左侧导航栏事件
        
        private void treeNavbar_MouseMove(object sender, MouseEventArgs e)
        {
            // The hint text follows IsShowMode, and it is re-shown on every mouse move over the
            // tree.
            string tip = string.Empty;
            if (IsShowMode == 0)
            {
                tip = "双击打开或鼠标右击收藏";
            }
            else
            {
                tip = "单击打开或鼠标右击收藏";
            }

            toolTipController1.ShowToolTip(tip, "", ToolTipIconType.Hand, ToolTipIconSize.Small);

        }

        private void treeNavbar_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (this.IsShowMode == 0)
            {
                ShowNav(e);
            }
        }
        private void treeNavbar_MouseClick(object sender, MouseEventArgs e)
        {
            if (this.IsShowMode == 1)
            {
                ShowNav(e);
            }
        }

        private void ShowNav(MouseEventArgs e)
        {
            // Only a hit on a cell opens anything; clicks on expand buttons or empty space are
            // ignored.
            TreeListHitInfo hitResult = this.treeNavbar.CalcHitInfo(e.Location);

            if (hitResult.HitInfoType == HitInfoType.Cell)
            {
                string moduleId = hitResult.Node.GetValue("ModuleId").ObjToString("");
                // Nodes without a ModuleId act as headers and open nothing.
                if (!string.IsNullOrEmpty(moduleId))
                {
                    ItemClick(moduleId);
                }
            }
        }


        #endregion

        #region 菜单栏，快捷栏事件处理

        public void btnCommon_ItemClick(object sender, ItemClickEventArgs e)
        {
            BarButtonItem be = (BarButtonItem)e.Item;
            if (be == null)
            {
                Utils.MsgBox("无效的菜单项", MsgType.Alarm);
                return;
            }
            // A button with an empty Tag has no module to open, so the user gets an alarm instead.
            if (string.IsNullOrEmpty(be.Tag.ObjToString("")))
            {
                Utils.MsgBox("该菜单未关联功能模块", MsgType.Alarm);
                return;
            }
            string modId = be.Tag.ToString();
            ItemClick(modId);
        }
        #endregion

        #endregion
    }
}
