/*
 * Static forwarding helpers for the main ribbon form. Each method takes its arguments typed as
 * object, casts them back to the DevExpress, WinForms or ZalbeRio type it needs, and makes exactly
 * one property access, event subscription or library call. Results come back boxed as object, so a
 * value from one helper is meant to go straight into another: GetPageGroups feeds AddPageGroup,
 * GetItemAppearance feeds GetNormalAppearance and then SetForeColor. No method keeps state.
 * Passing an argument of the wrong runtime type throws InvalidCastException, and a null argument
 * passes the cast but fails on member access. NoInlining keeps every helper a separate call frame
 * for the JIT.
 */
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using System;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace RaldeRel
{
    public partial class MainFrm : RibbonForm
    {
        #region ---菜单和功能区---

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetPageGroups(object page)
        {
            // The group collection is returned as object so it can be handed to AddPageGroup or
            // RemovePageGroup, which cast it back to RibbonPageGroupCollection.
            return ((RibbonPage)page).Groups;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int AddPageGroup(object groups, object group)
        {
            // Both arguments must really be a group collection and a RibbonPageGroup. The int
            // result is whatever the collection's Add returns, passed through unchanged.
            return ((RibbonPageGroupCollection)groups).Add((RibbonPageGroup)group);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void RemovePage(object pages, object page)
        {
            ((RibbonPageCollection)pages).Remove((RibbonPage)page);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetPageGroupTag(object group)
        {
            // Reads the group's Tag without interpreting it. Callers must cast the object to
            // whatever was stored in it.
            return ((RibbonPageGroup)group).Tag;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetModuleId(object module)
        {
            // Only a ZalbeRio.Data.TModule is accepted. Any other object fails the cast before
            // ModuleId is read.
            return ((ZalbeRio.Data.TModule)module).ModuleId;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool StringEquals(object left, object right)
        {
            // Casting both sides to string makes == compare text rather than references. For
            // example, two distinct "A" instances are equal, two nulls are equal, and null is not
            // equal to "". A non-string argument throws InvalidCastException.
            return (string)left == (string)right;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetItemName(object item, object name)
        {
            ((BarItem)item).Name = (string)name;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetModuleTitle(object module)
        {
            // Returns the module's Title. GetModuleMenuTitle reads the separate MenuTitle property
            // of the same module.
            return ((ZalbeRio.Data.TModule)module).Title;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddGalleryItemClick(object gallery, object handler)
        {
            ((RibbonGalleryBarItem)gallery).GalleryItemClick += (GalleryItemClickEventHandler)handler;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetGroupItemLinks(object group)
        {
            // Returns the group's link collection for use with AddItemLink.
            return ((RibbonPageGroup)group).ItemLinks;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object AddItemLink(object links, object item)
        {
            // Adds a link for the item to the collection and returns the new BarItemLink boxed as
            // object.
            return ((BarItemLinkCollection)links).Add((BarItem)item);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsAuthority(object moduleCode, ZalbeRio.BLL.ActionType actionType)
        {
            // The permission decision is made entirely by UserManager.IsAuthority. The module code
            // must be a string, or null.
            return ZalbeRio.BLL.UserManager.IsAuthority((string)moduleCode, actionType);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetModuleMenuTitle(object module)
        {
            return ((ZalbeRio.Data.TModule)module).MenuTitle;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool HasValue(object value)
        {
            // The object goes to StrExt.HasValue uncast, so any type may be passed here.
            return ZalbeRio.Common.StrExt.HasValue(value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetItemTag(object item, object tag)
        {
            ((BarItem)item).Tag = tag;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetModuleIco(object module)
        {
            // Returns the module's Ico value as stored. GetImage can then turn an icon name into
            // an Image.
            return ((ZalbeRio.Data.TModule)module).Ico;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetImage(object name)
        {
            // The name must be a string. How missing names are handled is left to
            // ImageHelper.GetImage.
            return ImageHelper.GetImage((string)name);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetItemLargeGlyph(object item, object image)
        {
            ((BarItem)item).LargeGlyph = (Image)image;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddItemClick(object item, object handler)
        {
            ((BarItem)item).ItemClick += (ItemClickEventHandler)handler;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetCollectionCount(object collection)
        {
            // Only collections that derive from ReadOnlyCollectionBase are accepted. Any other
            // collection throws InvalidCastException instead of returning a count.
            return ((System.Collections.ReadOnlyCollectionBase)collection).Count;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetGroupPage(object group)
        {
            // Returns the page that owns the group. It can be paired with GetPageGroups to reach
            // the group's siblings.
            return ((RibbonPageGroup)group).Page;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void RemovePageGroup(object groups, object group)
        {
            ((RibbonPageGroupCollection)groups).Remove((RibbonPageGroup)group);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetNew32Image()
        {
            // Returns the shared New32 resource image.
            return ResImage.New32;
        }

        /// <summary>
        /// 获得皮肤数据集合
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void InitSkinGalleryItem(object gallery, bool showLargeImages)
        {
            // DevExpress SkinHelper fills the gallery with the available skins. showLargeImages
            // picks large or small previews.
            DevExpress.XtraBars.Helpers.SkinHelper.InitSkinGallery((RibbonGalleryBarItem)gallery, showLargeImages);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetDefaultValue(object key)
        {
            // The key must be a string. The lookup itself is done in CommonHelper.GetDefaultValue.
            return CommonHelper.GetDefaultValue((string)key);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int ToInt(object value, int defaultValue)
        {
            // The value must be a string or null. defaultValue is passed through for StrExt.ToInt
            // to use.
            return ZalbeRio.Common.StrExt.ToInt((string)value, defaultValue);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetIcoImages()
        {
            // Returns the shared CtrlHelper.IcoImages collection, not a new one.
            return CtrlHelper.IcoImages;
        }

        #endregion

        #region ---导航树---

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetTreeNodes(object tree)
        {
            // Returns the tree's root node collection. Child nodes are reached through each node.
            return ((TreeList)tree).Nodes;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ExpandTree(object tree)
        {
            ((TreeList)tree).ExpandAll();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetNoCursor()
        {
            // Cursors.No and Cursors.Hand are the standard shared WinForms cursors.
            // SetControlCursor applies them to a control.
            return Cursors.No;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlCursor(object control, object cursor)
        {
            ((Control)control).Cursor = (Cursor)cursor;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetExceptionMessage(object exception)
        {
            // Takes any Exception subtype and returns only its Message text, without inner
            // exceptions or stack trace.
            return ((Exception)exception).Message;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static DialogResult ShowXtraMessage(object text)
        {
            // Shows a DevExpress-styled message box and returns which button closed it.
            return XtraMessageBox.Show((string)text);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetHandCursor()
        {
            return Cursors.Hand;
        }

        #endregion

        #region 窗口的消息和定时

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool UpdateMenuCount()
        {
            // Returns the bool from NavigationMenuManager.UpdateCount unchanged.
            return ZalbeRio.BLL.NavigationMenuManager.UpdateCount();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetTaskCountInterval()
        {
            // Reads the FastFreshTime setting from the JSON settings and converts it with
            // Utils.ToInt, passing 10 as the fallback value.
            return ZalbeRio.Common.Utils.ToInt(ZalbeRio.BLL.JsonExtensions.Get(ZalbeRio.BLL.JsonConfigType.Setting, ZalbeRio.BLL.SettingName.FastFreshTime), 10);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static DateTime GetTaskCountLastDateTime()
        {
            // Convert.ToDateTime turns a null setting into DateTime.MinValue and throws
            // FormatException on text it cannot parse as a date.
            return Convert.ToDateTime(ZalbeRio.BLL.JsonExtensions.Get(ZalbeRio.BLL.JsonConfigType.Setting, ZalbeRio.BLL.SettingName.TaskCount_LastDateTime));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetThreadBackground(object thread, bool isBackground)
        {
            ((System.Threading.Thread)thread).IsBackground = isBackground;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void StartThread(object thread)
        {
            ((System.Threading.Thread)thread).Start();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetDockPanelCancel(object args, bool cancel)
        {
            ((DevExpress.XtraBars.Docking.DockPanelCancelEventArgs)args).Cancel = cancel;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ShowToolTip(object controller, object title, object text, DevExpress.Utils.ToolTipIconType iconType, DevExpress.Utils.ToolTipIconSize iconSize)
        {
            // Title and text must be strings. The icon type and size go through unchanged to
            // ToolTipControllerHelper.ShowToolTip.
            ZalbeRio.DevControlEx.ToolTipControllerHelper.ShowToolTip((DevExpress.Utils.ToolTipController)controller, (string)title, (string)text, iconType, iconSize);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object CalcTreeHitInfo(object tree, Point point)
        {
            // CalcHitInfo expects the point in the tree's client coordinates.
            // Control.MousePosition, from GetMousePosition, is in screen coordinates.
            return ((TreeList)tree).CalcHitInfo(point);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static HitInfoType GetHitInfoType(object hitInfo)
        {
            // Use the hit type to tell whether the point landed on a cell, a button or empty space
            // before relying on the node.
            return ((TreeListHitInfo)hitInfo).HitInfoType;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetHitNode(object hitInfo)
        {
            // Node is null when the point is not over a node, for example in empty space below the
            // last row.
            return ((TreeListHitInfo)hitInfo).Node;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetNodeValue(object node, object column)
        {
            // The column argument is passed to GetValue as is, without a cast.
            return ((TreeListNode)node).GetValue(column);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ObjToString(object value, object defaultValue)
        {
            // The value is left uncast and only the default must be a string. The conversion rules
            // belong to ObjectExt.ObjToString.
            return ZalbeRio.Common.ObjectExt.ObjToString(value, (string)defaultValue);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetClickedItem(object args)
        {
            // Returns the BarItem that was clicked. GetItemTag can then read the data attached to
            // it.
            return ((ItemClickEventArgs)args).Item;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ShowMsgBox(object text)
        {
            // Shows the text through Utils.MsgBox with no type or owner. ShowMsgBoxOfType is the
            // overload that takes both.
            ZalbeRio.Common.Utils.MsgBox((string)text);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetItemTag(object item)
        {
            // Reads back what SetItemTag stored.
            return ((BarItem)item).Tag;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool OpenBrowser(object url)
        {
            // The url must be a string. The bool comes straight from Utils.OpenBrowser.
            return ZalbeRio.Common.Utils.OpenBrowser((string)url);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static DialogResult ShowFormDialog(object form)
        {
            // ShowDialog blocks until the form closes and returns its result. The same value stays
            // readable through GetFormDialogResult.
            return ((Form)form).ShowDialog();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void OpenQQ(object number)
        {
            // The number must be a string. It is forwarded to Utils.OpenQQ.
            ZalbeRio.Common.Utils.OpenQQ((string)number);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static DialogResult GetFormDialogResult(object form)
        {
            // Reads the result that the form stored on close, usually checked after ShowFormDialog
            // returns.
            return ((Form)form).DialogResult;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ClearCache()
        {
            // Clears everything held in MyCache.
            ZalbeRio.Caching.MyCache.Clear();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetStartupPath()
        {
            // Application.StartupPath is the folder of the running executable, without a trailing
            // separator.
            return Application.StartupPath;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ConcatStrings(object first, object second)
        {
            // string.Concat treats null as empty. For example, null and "x" give "x", and two
            // nulls give "".
            return string.Concat((string)first, (string)second);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object FormatString(object format, object args)
        {
            // The args object must be an object[]. For example, "{0} of {1}" with { 3, 10 } gives
            // "3 of 10". A placeholder index past the array length throws FormatException.
            return string.Format((string)format, (object[])args);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool FileExists(object path)
        {
            // File.Exists returns false, rather than throwing, for null, empty or malformed paths,
            // and also for directories.
            return System.IO.File.Exists((string)path);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool ShowMsgBoxOfType(object text, ZalbeRio.Common.MsgType msgType, object owner)
        {
            // Text, message type and owner control are forwarded to the MsgBox overload, and its
            // bool answer is returned.
            return ZalbeRio.Common.Utils.MsgBox((string)text, msgType, (Control)owner);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object StartProcess(object fileName)
        {
            // Process.Start returns the started Process, or null when no new process was created.
            return System.Diagnostics.Process.Start((string)fileName);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetControlTag(object control)
        {
            // Returns the control's Tag uncast. Compare GetItemTag for bar items.
            return ((Control)control).Tag;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ObjectToString(object value, object defaultValue)
        {
            // Same shape as ObjToString but backed by Utils.ObjectToString, a different
            // implementation.
            return ZalbeRio.Common.Utils.ObjectToString(value, (string)defaultValue);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SelectControl(object control)
        {
            ((Control)control).Select();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetNoteImage()
        {
            // Returns the shared Note resource image.
            return ResImage.Note;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetNewLine()
        {
            // Returns the platform line break ("\r\n" on Windows), for joining message lines.
            return Environment.NewLine;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetCancel(object args, bool cancel)
        {
            ((System.ComponentModel.CancelEventArgs)args).Cancel = cancel;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetCurrentMethod()
        {
            return System.Reflection.MethodBase.GetCurrentMethod();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ExitThread()
        {
            // ExitThread ends only the message loop of the calling thread and closes its windows.
            Application.ExitThread();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ExitApplication()
        {
            // Application.Exit closes the message loops on all threads and then closes the
            // application's forms.
            Application.Exit();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetGalleryItem(object args)
        {
            // Returns the gallery item that was clicked. GetGalleryItemTag can then read its
            // attached data.
            return ((GalleryItemEventArgs)args).Item;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetGalleryItemTag(object item)
        {
            // Reads the GalleryItem's Tag uncast.
            return ((GalleryItem)item).Tag;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void UpdateJsonConfig(ZalbeRio.BLL.JsonConfigType configType, object section, object key, object value)
        {
            // Section, key and value must all be strings. The write goes to the config type chosen
            // by configType.
            ZalbeRio.BLL.JsonExtensions.Update(configType, (string)section, (string)key, (string)value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTimerInterval(object timer, int interval)
        {
            ((System.Windows.Forms.Timer)timer).Interval = interval;
        }

        #endregion

        #region ---消息相关---

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetItemAppearance(object item)
        {
            // Highlighting an item takes three steps: ItemAppearance, then Normal or Hovered, then
            // SetForeColor. RefreshItem then repaints it.
            return ((BarItem)item).ItemAppearance;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetNormalAppearance(object appearances)
        {
            // Normal is the appearance used when the item is idle. GetHoveredAppearance returns
            // the one used under the mouse.
            return ((StateAppearances)appearances).Normal;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color GetRedColor()
        {
            // Returns the red used to highlight items.
            return Color.Red;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetForeColor(object appearance, Color color)
        {
            ((DevExpress.Utils.AppearanceObject)appearance).ForeColor = color;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void RefreshItem(object item)
        {
            ((BarItem)item).Refresh();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static DialogResult ShowMessageBox(object text, object caption)
        {
            // Uses the plain WinForms MessageBox with a caption, unlike ShowXtraMessage.
            return MessageBox.Show((string)text, (string)caption);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetNotReadMessageCount()
        {
            // Returns the unread count as computed by MessageManager.GetNotReadMessage.
            return ZalbeRio.BLL.MessageManager.GetNotReadMessage();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetTableImage()
        {
            // Returns the shared Table resource image.
            return ResImage.Table;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetMinimumSize(object control, Size size)
        {
            ((Control)control).MinimumSize = size;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Point GetMousePosition()
        {
            // Control.MousePosition is the cursor position in screen coordinates at the moment of
            // the call.
            return Control.MousePosition;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetBetaInfo()
        {
            // Returns ProductItem.BetaInfo for use with GetRegisterDate.
            return ProductItem.BetaInfo;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static DateTime GetRegisterDate(object betaInfo)
        {
            // The argument must be a ZalbeRio.Common.BetaItem. Its RegeDt property is returned as
            // a DateTime.
            return ((ZalbeRio.Common.BetaItem)betaInfo).RegeDt;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static DateTime GetServerDateTime()
        {
            // Returns the date and time reported by BaseManager.GetServerDateTime.
            return ZalbeRio.BLL.BaseManager.GetServerDateTime();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetStaticItemText(object item, object text)
        {
            // The item must be a BarStaticItem and the text a string. The update is done by
            // BarManagerHelper.SetText.
            ZalbeRio.DevControlEx.BarManagerHelper.SetText((BarStaticItem)item, (string)text);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void DisposeForm(object form, bool disposing)
        {
            // When disposing is false the form is left untouched. Only true releases it.
            if (disposing)
            {
                ((XtraForm)form).Dispose();
            }
        }

        #endregion

        #region ---界面初始化---

        /// <summary>
        /// BeginInit defers the component's setup until a matching EndInit call, so changes made in
        /// between are applied together.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void BeginInitComponent(object component)
        {
            ((System.ComponentModel.ISupportInitialize)component).BeginInit();
        }

        /// <summary>
        /// SuspendLayout defers layout until ResumeLayout, so several size and location changes
        /// cause a single layout pass.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SuspendControlLayout(object control)
        {
            ((Control)control).SuspendLayout();
        }

        /// <summary>
        /// Same as SuspendControlLayout but limited to XtraForm instances.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SuspendFormLayout(object form)
        {
            ((XtraForm)form).SuspendLayout();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetStatusBarItemLinks(object statusBar)
        {
            // The returned link collection is used with AddItemLinkGroup to put items on the
            // status bar.
            return ((RibbonStatusBar)statusBar).ItemLinks;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object AddItemLinkGroup(object links, object item, bool beginGroup)
        {
            // When beginGroup is true, a separator is drawn before the new link.
            return ((BarItemLinkCollection)links).Add((BarItem)item, beginGroup);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlLocation(object control, Point location)
        {
            ((Control)control).Location = location;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlName(object control, object name)
        {
            ((Control)control).Name = (string)name;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetStatusBarRibbon(object statusBar, object ribbon)
        {
            ((RibbonStatusBar)statusBar).Ribbon = (RibbonControl)ribbon;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlSize(object control, Size size)
        {
            ((Control)control).Size = size;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetItemId(object item, int id)
        {
            ((BarItem)item).Id = id;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetItemImageOptions(object item)
        {
            // Returns the item's image options so that SetImage or SetLargeImage can assign
            // pictures.
            return ((BarItem)item).ImageOptions;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetImage(object imageOptions, object image)
        {
            ((DevExpress.Utils.ImageOptions)imageOptions).Image = (Image)image;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetLargeImage(object imageOptions, object image)
        {
            ((BarItemImageOptions)imageOptions).LargeImage = (Image)image;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTextAlignment(object item, StringAlignment alignment)
        {
            ((BarStaticItem)item).TextAlignment = alignment;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetMailNewImage()
        {
            // Returns the shared MailNew resource image.
            return ResImage.MailNew;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetHoveredAppearance(object appearances)
        {
            // Hovered is the appearance applied while the mouse is over the item.
            return ((StateAppearances)appearances).Hovered;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color GetBlueColor()
        {
            // Returns the blue used for item text.
            return Color.Blue;
        }

        #endregion
    }
}
