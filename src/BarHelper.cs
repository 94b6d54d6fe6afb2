/*
 * Builds DevExpress bar items from toolbar records that ToolBarManager returns for a module, and
 * adds helpers for tooltips and captions on bar items. LoadNavItems creates the BarLargeButtonItem
 * objects in the BarManager, names each one "barItem_" plus its record Name, and optionally wires
 * its click handler to a form method by name. The LoadBarItem and SetItems overloads create no
 * items; they look up those existing "barItem_" items by name and add links to them on a Bar or
 * PopupMenu. For that reason LoadNavItems must run on the same BarManager before any of them, or
 * they find nothing to link. The SetToolTipText overloads, SetEditDetails and SetStatus each
 * replace one item's SuperTip or Caption.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraBars;

using ZalbeRio.Common;
using ZalbeRio.BLL;
using ZalbeRio.DevControlEx;


namespace RaldeRel
{
    /// <summary>
    /// DevExpress控件类扩展
    /// </summary>
    public static class BarHelper
    {
        /// <summary>
        /// 绑定 ToolBar 权限菜单
        /// </summary>
        /// <param name="bm">BarManager</param>
        /// <param name="frm">调用Form</param>
        /// <param name="moduleId">调用模块</param>
        /// <param name="loadEvent">是否加载Button事件</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void LoadNavItems(this BarManager bm, XtraForm frm, string moduleId, bool loadEvent = true)
        {
            //1.执行前,清空菜单
            bm.Items.Clear();

            // Records are deduplicated by TId and sorted by ColIndex. Child records come from this
            // same sorted list, so each drop-down lists its children in ColIndex order.
            List<VToolBarList> items = ToolBarManager.GetListByCache(moduleId).Distinct(e => e.TId).OrderBy(e => e.ColIndex).ToList();//根据权限获取菜单

            //2.循环添加菜单(只加载一级菜单项)
            StringBuilder sb = new StringBuilder();
            //绑定Button
            foreach (VToolBarList item in items)
            {
                // Item names follow the pattern "barItem_" plus the record Name. For example, Name
                // "Save" gives "barItem_Save". The LoadBarItem and SetItems methods below rely on
                // this exact pattern to find the item again.
                string itemName = string.Format("barItem_{0}", item.Name);//按钮Name
                // Only records with ParentId of zero or less become toolbar buttons. The Contains
                // check skips a name that is already in the manager, so a repeated Name produces
                // just one button.
                if (!bm.Contains(itemName) && item.ParentId <= 0)//判断按钮是否已存在,判断ParentId是否为0即只绑定一级菜单
                {
                    BarLargeButtonItem barItem = new BarLargeButtonItem();
                    //按钮标题
                    if (item.AliasTitle.HasValue())
                    {
                        // A non-empty AliasTitle overrides Title. For example, AliasTitle "Export"
                        // with Title "Save" gives the caption "Export".
                        barItem.Caption = item.AliasTitle;
                    }
                    else
                    {
                        barItem.Caption = item.Title;
                    }
                    //按钮提示
                    if (item.DTip.HasValue())
                    {
                        // DTip wins over Tip, and the tooltip is set only when one of them has a
                        // value. The caption is passed as the tooltip title, so an empty caption
                        // leaves no tooltip.
                        barItem.SetToolTipText(barItem.Caption, item.DTip);
                    }
                    else if (item.Tip.HasValue())
                    {
                        barItem.SetToolTipText(barItem.Caption, item.Tip);
                    }
                    // The name is set after the tooltip, but nothing above reads it.
                    barItem.Name = itemName;
                    //按钮图片
                    barItem.LargeGlyph = ImageHelper.GetImage(item.LargeImage);
                    //按钮显示方式
                    barItem.PaintStyle = BarItemPaintStyle.CaptionGlyph;
                    //按钮放置区域
                    barItem.Alignment = (BarItemLinkAlignment)item.Alignment;

                    // When loadEvent is false, buttons are created without click handlers, and no
                    // missing-method messages are collected.
                    if (loadEvent)
                    {
                        //绑定按钮Click事件
                        EventInfo ei = typeof(BarLargeButtonItem).GetEvent("ItemClick");//制定事件类型
                        // The handler must be an instance method on frm named Name plus
                        // "_ItemClick", e.g. "Save_ItemClick", with the ItemClickEventHandler
                        // signature.
                        string method = item.Name + "_ItemClick";//按钮Click事件，方法名须满足：按钮Name+_ItemClick
                        try
                        {
                            // CreateDelegate throws when frm has no matching method. The catch
                            // records the method name so that every missing handler is reported
                            // together at the end instead of stopping the load.
                            Delegate del = Delegate.CreateDelegate(typeof(ItemClickEventHandler), frm, method);//固定创建事件名称
                            ei.AddEventHandler(barItem, del);
                        }
                        catch
                        {
                            sb.AppendLine(method + GlobalStrings.NoMethod);
                        }
                    }

                    //绑定二级菜单
                    var childs = items.Where(e => e.ParentId == item.TId).ToList();//获取二级菜单
                    // Each child becomes an entry in a PopupMenu attached to the parent button.
                    // The children were skipped as top-level buttons by the ParentId check above.
                    if (childs != null && childs.Count() > 0)
                    {
                        // The popup is tied to the same BarManager so its entries are handled by
                        // the manager that owns the parent button.
                        PopupMenu ppm = new PopupMenu(); //创建二级菜单
                        ppm.Manager = bm;
                        foreach (var child in childs)
                        {
                            // A child gets its caption and tooltip by the same AliasTitle/Title
                            // and DTip/Tip rules as a top-level button.
                            BarLargeButtonItem subItem = new BarLargeButtonItem();
                            //按钮标题
                            if (child.AliasTitle.HasValue())
                            {
                                subItem.Caption = child.AliasTitle;
                            }
                            else
                            {
                                subItem.Caption = child.Title;
                            }
                            //按钮提示
                            if (child.DTip.HasValue())
                            {
                                subItem.SetToolTipText(subItem.Caption, child.DTip);
                            }
                            else if (child.Tip.HasValue())
                            {
                                subItem.SetToolTipText(subItem.Caption, child.Tip);
                            }

                            // Child names use the "subItem_" prefix, so the name-based lookups in
                            // LoadBarItem and SetItems never match them.
                            subItem.Name = string.Format("subItem_{0}", child.Name);
                            // The child image is assigned directly from the record's Image, while
                            // top-level buttons load LargeImage through ImageHelper.
                            subItem.LargeGlyph = child.Image;

                            if (loadEvent)
                            {
                                //绑定按钮Click事件
                                EventInfo ei = typeof(BarLargeButtonItem).GetEvent("ItemClick");//制定事件类型
                                // Children follow the same handler naming rule, Name plus
                                // "_ItemClick", on the same form.
                                string method = child.Name + "_ItemClick";//按钮Click事件，方法名须满足：按钮Name+_ItemClick
                                try
                                {
                                    Delegate del = Delegate.CreateDelegate(typeof(ItemClickEventHandler), frm, method);//固定创建事件名称
                                    ei.AddEventHandler(subItem, del);
                                }
                                catch
                                {
                                    sb.AppendLine(method + GlobalStrings.NoMethod);
                                }
                            }
                            ppm.AddItem(subItem);//button绑定二级菜单
                        }
                        //绑定二级菜单
                        barItem.ButtonStyle = BarButtonStyle.DropDown;//加上才会有下拉效果
                        barItem.DropDownControl = ppm;
                    }

                    //加载按钮
                    bm.Items.Add(barItem);
                }
            }

            // Quick customization, full customization and the close button are turned off after
            // all items are added.
            bm.AllowQuickCustomization = false;
            //禁用自定义菜单
            bm.AllowCustomization = false;
            bm.ShowCloseButton = false;

            // The status bar options are changed only when HasValue reports a status bar.
            if (bm.StatusBar.HasValue())
            {
                bm.StatusBar.OptionsBar.AllowCollapse = false;//是否可折叠
                bm.StatusBar.OptionsBar.AllowQuickCustomization = false;//是否快捷自定义
            }

            // The collected list of missing handler methods is shown in a single message box, one
            // line per method. Nothing is shown when every handler bound.
            if (sb.HasValue())
            {
                XtraMessageBox.Show(sb.ToString());
            }
        }

        /// <summary>
        /// Bar-绑定工具条菜单
        /// </summary>
        /// <param name="bar">Bar</param>
        /// <param name="bm">BarManager</param>
        /// <param name="moduleId">调用模块</param>
        /// <param name="barType">工具栏类型</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void LoadBarItem(this Bar bar, BarManager bm, string moduleId, BarType barType)
        {
            //1.执行前,清空菜单
            bar.ClearLinks();
            // Only records whose BarType equals the requested barType are used, ordered by
            // ColIndex, which sets the order of the links on the bar.
            List<VToolBarList> items = ToolBarManager.GetListByCache(moduleId)
                                                     .Where(e => e.BarType == (int)barType)
                                                     .OrderBy(e => e.ColIndex).ToList();

            //2.循环添加菜单
            foreach (VToolBarList item in items)
            {
                string itemName = string.Format("barItem_{0}", item.Name);
                // A record whose "barItem_" item was not created by LoadNavItems, e.g. a child or
                // a filtered record, is skipped silently.
                if (bm.Contains(itemName))
                {
                    BarLargeButtonItem barItem = (BarLargeButtonItem)bm.Items[itemName];
                    // The small Glyph is loaded from LargeImage, on the same item object whose
                    // LargeGlyph was set earlier.
                    barItem.Glyph = ImageHelper.GetImage(item.LargeImage);
                    // BeginGroup decides whether the link starts a new group, shown as a separator
                    // before it.
                    bar.LinksPersistInfo.Add(new LinkPersistInfo(barItem, item.BeginGroup));
                }
            }

            // Border and drag-border drawing are switched off after the links are added.
            bar.OptionsBar.DrawBorder = false;//是否显示边框
            bar.OptionsBar.DrawDragBorder = false;//是否显示拖曳边框
        }

        /// <summary>
        /// 右键菜单-绑定工具条菜单
        /// </summary>
        /// <param name="menu">Bar</param>
        /// <param name="bm">BarManager</param>
        /// <param name="moduleId">调用模块</param>
        /// <param name="barType">工具栏类型</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void LoadBarItem(this PopupMenu menu, BarManager bm, string moduleId, BarType barType)
        {
            // Uses the same BarType filter and ColIndex order as the Bar overload, but the menu's
            // links are cleared only after the list is fetched.
            List<VToolBarList> items = ToolBarManager.GetListByCache(moduleId)
                                                     .Where(e => e.BarType == (int)barType)
                                                     .OrderBy(e => e.ColIndex).ToList();
            // Clearing removes links only; the items stay in the BarManager and can still be
            // linked elsewhere.
            menu.ClearLinks();

            foreach (VToolBarList item in items)
            {
                // Items are found by the "barItem_" name that LoadNavItems gave them.
                string itemName = string.Format("barItem_{0}", item.Name);
                if (bm.Contains(itemName))
                {
                    BarLargeButtonItem barItem = (BarLargeButtonItem)bm.Items[itemName];
                    barItem.Glyph = ImageHelper.GetImage(item.LargeImage);
                    menu.LinksPersistInfo.Add(new LinkPersistInfo(barItem, item.BeginGroup));
                }
            }
        }

        /// <summary>
        /// 绑定ToolBar控件
        /// </summary>
        /// <param name="bar">Bar</param>
        /// <param name="frm">调用Form</param>
        /// <param name="bm">BarManager</param>
        /// <param name="barType">工具栏类型</param>
        /// <param name="moduleId">调用模块</param>
        /// <param name="loadEvent">是否加载Button事件</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SetItems(this Bar bar, XtraForm frm, BarManager bm, BarType barType, string moduleId, bool loadEvent = true)
        {
            // Unlike LoadBarItem, this gets its records from ToolBarManager.GetList with the
            // module and bar type, not from the cached list filtered here.
            List<VToolBarList> items = ToolBarManager.GetList(moduleId, barType);
            bar.SetItems(frm, bm, barType, items, true);
        }

        /// <summary>
        /// 绑定ToolBar控件
        /// </summary>
        /// <param name="bar">Bar</param>
        /// <param name="frm">调用Form</param>
        /// <param name="bm">BarManager</param>
        /// <param name="barType">工具栏类型</param>
        /// <param name="items">工具栏集合</param>
        /// <param name="loadEvent">是否加载Button事件</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SetItems(this Bar bar, XtraForm frm, BarManager bm, BarType barType, List<VToolBarList> items, bool loadEvent = true)
        {
            // Only the bar's links are cleared, so the buttons created by LoadNavItems can be
            // linked again.
            bar.ClearLinks();//执行前,clear菜单

            StringBuilder sb = new StringBuilder();
            foreach (var item in items)
            {
                string itemName = string.Format("barItem_{0}", item.Name);
                // Records are linked in the order the list gives them; no sorting or BarType
                // filter is applied here.
                if (bm.Contains(itemName))
                {
                    var barItem = (BarLargeButtonItem)bm.Items[itemName];
                    barItem.Glyph = ImageHelper.GetImage(item.LargeImage);
                    bar.LinksPersistInfo.Add(new LinkPersistInfo(barItem, item.BeginGroup));
                }
            }
        }

        /// <summary>
        /// 绑定ToolBar控件
        /// </summary>
        /// <param name="menu">Bar</param>
        /// <param name="frm">调用Form</param>
        /// <param name="bm">BarManager</param>
        /// <param name="barType">工具栏类型</param>
        /// <param name="moduleId">调用模块</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SetItems(this PopupMenu menu, XtraForm frm, BarManager bm, BarType barType, string moduleId)
        {
            // Gets the records for this bar type, then delegates to the list overload below.
            List<VToolBarList> items = ToolBarManager.GetList(moduleId, barType);
            menu.SetItems(frm, bm, barType, items);
        }

        /// <summary>
        /// 绑定ToolBar控件
        /// </summary>
        /// <param name="menu">Bar</param>
        /// <param name="frm">调用Form</param>
        /// <param name="bm">BarManager</param>
        /// <param name="barType">工具栏类型</param>
        /// <param name="items">工具栏集合</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SetItems(this PopupMenu menu, XtraForm frm, BarManager bm, BarType barType, List<VToolBarList> items)
        {
            // Links are added to whatever the menu already holds, in the order of the given list.
            foreach (var item in items)
            {
                string itemName = string.Format("barItem_{0}", item.Name);
                if (bm.Contains(itemName))
                {
                    var barItem = (BarLargeButtonItem)bm.Items[itemName];
                    barItem.Glyph = ImageHelper.GetImage(item.LargeImage);
                    menu.LinksPersistInfo.Add(new LinkPersistInfo(barItem, item.BeginGroup));
                }
            }
        }

        /// <summary>
        /// 添加ToolTip
        /// </summary>
        /// <param name="title">标题</param>
        /// <param name="content">内容</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SetToolTipText(this BarLargeButtonItem value, string title, params string[] content)
        {
            // A null, empty or whitespace title returns early and leaves any existing SuperTip
            // unchanged.
            if (string.IsNullOrWhiteSpace(title))
                return;

            // The tooltip is built as the title, then a separator, then each content string. For
            // example, title "Save" and content "Ctrl+S" give three entries.
            SuperToolTip ss = new SuperToolTip();
            ss.Items.Add(title);
            // With no content strings, the tooltip holds only the title and no separator.
            if (content.Length > 0)
            {
                ss.Items.AddSeparator();
                foreach (var item in content)
                {
                    ss.Items.Add(item);
                }
            }
            value.SuperTip = ss;
        }

        /// <summary>
        /// Bar工具按钮添加ToolTip
        /// </summary>
        /// <param name="title">标题</param>
        /// <param name="content">内容</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SetToolTipText(this BarStaticItem value, string title, params string[] content)
        {
            // Same behaviour as the BarLargeButtonItem overload: a blank title leaves the item's
            // SuperTip as it was.
            if (string.IsNullOrWhiteSpace(title))
                return;

            // Title first, then a separator and each content line only when content is non-empty.
            SuperToolTip ss = new SuperToolTip();
            ss.Items.Add(title);
            if (content.Length > 0)
            {
                ss.Items.AddSeparator();
                foreach (var item in content)
                {
                    ss.Items.Add(item);
                }
            }
            value.SuperTip = ss;
        }

        /// <summary>
        /// Bar工具按钮添加ToolTip
        /// </summary>
        /// <param name="title">标题</param>
        /// <param name="content">内容</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SetToolTipText(this BarListItem value, string title, params string[] content)
        {
            // Same layout as the other overloads, applied to a BarListItem.
            if (string.IsNullOrWhiteSpace(title))
                return;

            SuperToolTip ss = new SuperToolTip();
            ss.Items.Add(title);
            if (content.Length > 0)
            {
                ss.Items.AddSeparator();
                foreach (var item in content)
                {
                    ss.Items.Add(item);
                }
            }
            // Assigning replaces the previous SuperTip rather than adding to it.
            value.SuperTip = ss;
        }

        /// <summary>
        /// Bar工具按钮添加datasource的创建人，创建时间，修改人，修改时间
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SetEditDetails(this BarListItem value, string createdUser, DateTime? createdDt, string updatedUser, DateTime? updatedDt)
        {
            // The current Caption is the tooltip title, so any caption set through SetStatus shows
            // up here too.
            SuperToolTip ss = new SuperToolTip();
            ss.Items.Add(value.Caption);
            // The separator is always added, even when none of the four details below has a value.
            ss.Items.AddSeparator();
            if (createdUser.HasValue())
            {
                ss.Items.Add(string.Format("创建人：{0}", createdUser));
            }
            if (createdDt.HasValue)
            {
                // Both timestamps are shown in the fixed pattern "yyyy-MM-dd HH:mm:ss" with a
                // 24-hour clock.
                ss.Items.Add(string.Format("创建时间：{0}", createdDt.Value.ToString("yyyy-MM-dd HH:mm:ss")));
            }
            if (updatedUser.HasValue())
            {
                ss.Items.Add(string.Format("修改人：{0}", updatedUser));
            }
            if (updatedDt.HasValue)
            {
                ss.Items.Add(string.Format("修改时间：{0}", updatedDt.Value.ToString("yyyy-MM-dd HH:mm:ss")));
            }
            value.SuperTip = ss;
        }

        /// <summary>
        /// Bar工具按钮添加datasource的状态
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SetStatus(this BarListItem value, string status = "")
        {
            // When HasValue reports no value, for example for the default empty string, the
            // caption becomes "...".
            if (status.HasValue())
            {
                value.Caption = status;
            }
            else
            {
                value.Caption = "...";
            }
        }

    }
}
