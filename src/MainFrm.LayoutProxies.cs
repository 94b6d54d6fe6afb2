/*
 * Gives the form a flat set of static accessors, each of which reads, sets or subscribes to one
 * member of a WinForms or DevExpress object, or calls one method on it. Targets, and most
 * non-value arguments, arrive as object and are cast back to the concrete type inside. Layout code
 * chains these calls to build the ribbon, the tabbed MDI manager, the bar and dock managers, the
 * dock panels and the tree list: a getter such as GetRibbonItems or GetTreeListColumns returns a
 * collection, and the matching Add method takes that collection as its target. No state is kept,
 * and each call touches only the objects handed in. A target of the wrong type fails with
 * InvalidCastException at the cast, while a null target passes the cast and fails at the member
 * access.
 */
namespace RaldeRel
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Resources;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;
    using DevExpress.Utils;
    using DevExpress.Utils.Menu;
    using DevExpress.XtraBars;
    using DevExpress.XtraBars.Ribbon;
    using DevExpress.XtraBars.Docking;
    using DevExpress.XtraBars.Docking.Helpers;
    using DevExpress.XtraTab;
    using DevExpress.XtraTabbedMdi;
    using DevExpress.XtraTreeList;
    using DevExpress.XtraTreeList.Columns;

    public partial class MainFrm : RibbonForm
    {
        /// <summary>
        /// Returns an appearance's Options as object so it can go straight on as the target of
        /// SetUseForeColor, SetUseBackColor or SetUseTextOptions. NoInlining, here and on every
        /// method below, stops the JIT from folding the body into its callers, so each accessor
        /// stays a separate call frame.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetAppearanceOptions(object target) => 
            ((AppearanceObject) target).Options;

        /// <summary>
        /// The target must be the options object from GetAppearanceOptions, not the
        /// AppearanceObject itself; passing the appearance directly throws at the AppearanceOptions
        /// cast.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetUseForeColor(object target, bool value)
        {
            ((AppearanceOptions) target).UseForeColor = value;
        }

        /// <summary>
        /// Hands out Color.Transparent through a call; the result fits SetAppearanceBackColor,
        /// which takes a Color by value.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color GetTransparentColor() => 
            Color.Transparent;

        /// <summary>
        /// Only the target is cast, because Color is a struct and arrives by value. It pairs with
        /// SetUseBackColor on the same appearance's options when the colour has to take effect.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAppearanceBackColor(object target, Color value)
        {
            ((AppearanceObject) target).BackColor = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetUseBackColor(object target, bool value)
        {
            ((AppearanceOptions) target).UseBackColor = value;
        }

        /// <summary>
        /// The cast is to the base class BarItem, so any derived item, such as a button or static
        /// item, is accepted here and by the other BarItem setters.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetItemPaintStyle(object target, BarItemPaintStyle value)
        {
            ((BarItem) target).PaintStyle = value;
        }

        /// <summary>
        /// The name must be a string or the cast throws. The result is returned uncast, so a
        /// resource of the wrong kind only fails later, for example at the Image cast in
        /// SetRibbonPageImage.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetResourceObject(object resourceManager, object name) => 
            ((ResourceManager) resourceManager).GetObject((string) name);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetExpandCollapseItem(object target) => 
            ((RibbonControl) target).ExpandCollapseItem;

        /// <summary>
        /// The returned collection is meant as the target of AddBarItems.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetRibbonItems(object target) => 
            ((RibbonControl) target).Items;

        /// <summary>
        /// Array covariance lets a derived-type array such as BarButtonItem[] pass the BarItem[]
        /// cast, but an object[] fails it even when every element is a BarItem.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddBarItems(object target, object items)
        {
            ((BarItems) target).AddRange((BarItem[]) items);
        }

        /// <summary>
        /// The int is stored as given; nothing here compares it with the ids of items added through
        /// AddBarItems.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetRibbonMaxItemId(object target, int value)
        {
            ((RibbonControl) target).MaxItemId = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetPageHeaderItemLinks(object target) => 
            ((RibbonControl) target).PageHeaderItemLinks;

        /// <summary>
        /// The target is the page collection, not the RibbonControl. The same array-covariance rule
        /// as in AddBarItems applies to the RibbonPage[] cast.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddRibbonPages(object target, object pages)
        {
            ((RibbonPageCollection) target).AddRange((RibbonPage[]) pages);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetRibbonStyle(object target, RibbonControlStyle value)
        {
            ((RibbonControl) target).RibbonStyle = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetShowToolbarCustomizeItem(object target, bool value)
        {
            ((RibbonControl) target).ShowToolbarCustomizeItem = value;
        }

        /// <summary>
        /// A null statusBar passes the RibbonStatusBar cast and is assigned as is.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetRibbonStatusBar(object target, object statusBar)
        {
            ((RibbonControl) target).StatusBar = (RibbonStatusBar) statusBar;
        }

        /// <summary>
        /// Returns the quick-access toolbar, the target SetToolbarShowCustomizeItem expects.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetRibbonToolbar(object target) => 
            ((RibbonControl) target).Toolbar;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetToolbarShowCustomizeItem(object target, bool value)
        {
            ((RibbonQuickAccessToolbar) target).ShowCustomizeItem = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetRibbonPageVisible(object target, bool value)
        {
            ((RibbonPage) target).Visible = value;
        }

        /// <summary>
        /// The target is a page's group collection, not the page.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddRibbonPageGroups(object target, object groups)
        {
            ((RibbonPageGroupCollection) target).AddRange((RibbonPageGroup[]) groups);
        }

        /// <summary>
        /// A null value passes the string cast, so this can also clear the description; SetItemHint
        /// behaves the same way.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetItemDescription(object target, object value)
        {
            ((BarItem) target).Description = (string) value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetItemHint(object target, object value)
        {
            ((BarItem) target).Hint = (string) value;
        }

        /// <summary>
        /// The target is an item's image options object, not the BarItem. The index is stored
        /// without any bounds check against an image list; SetLargeImageIndex works the same way
        /// for the large image.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetImageIndex(object target, int value)
        {
            ((BarItemImageOptions) target).ImageIndex = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetLargeImageIndex(object target, int value)
        {
            ((BarItemImageOptions) target).LargeImageIndex = value;
        }

        /// <summary>
        /// Any Image subclass, such as a Bitmap from GetResourceObject, passes the cast.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetRibbonPageImage(object target, object image)
        {
            ((RibbonPage) target).Image = (Image) image;
        }

        /// <summary>
        /// Unlike bar items, a page group takes its ImageIndex directly, with no separate options
        /// object.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetPageGroupImageIndex(object target, int value)
        {
            ((RibbonPageGroup) target).ImageIndex = value;
        }

        /// <summary>
        /// The value is passed through unchanged, so a combination of RibbonItemStyles flags is
        /// stored as one value.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetItemRibbonStyle(object target, RibbonItemStyles value)
        {
            ((BarItem) target).RibbonStyle = value;
        }

        /// <summary>
        /// Controls whether the WinForms timer raises Tick; AddTimerTick only subscribes and does
        /// not start it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTimerEnabled(object target, bool value)
        {
            ((System.Windows.Forms.Timer) target).Enabled = value;
        }

        /// <summary>
        /// Each call adds another subscription, so registering the same handler twice makes it run
        /// twice per tick. The handler must be an EventHandler instance; a delegate of another type
        /// with the same signature fails the cast.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddTimerTick(object target, object handler)
        {
            ((System.Windows.Forms.Timer) target).Tick += (EventHandler) handler;
        }

        /// <summary>
        /// This and the following manager setters through SetShowHeaderFocus each store one value
        /// on the XtraTabbedMdiManager passed as target.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetClosePageButtonShowMode(object target, ClosePageButtonShowMode value)
        {
            ((XtraTabbedMdiManager) target).ClosePageButtonShowMode = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetCloseTabOnMiddleClick(object target, CloseTabOnMiddleClick value)
        {
            ((XtraTabbedMdiManager) target).CloseTabOnMiddleClick = value;
        }

        /// <summary>
        /// DefaultBoolean has a Default member besides True and False; passing Default leaves the
        /// choice to the manager instead of switching the feature off. SetFloatOnDrag and
        /// SetShowHeaderFocus take the same type.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFloatOnDoubleClick(object target, DevExpress.Utils.DefaultBoolean value)
        {
            ((XtraTabbedMdiManager) target).FloatOnDoubleClick = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFloatOnDrag(object target, DevExpress.Utils.DefaultBoolean value)
        {
            ((XtraTabbedMdiManager) target).FloatOnDrag = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFloatPageDragMode(object target, FloatPageDragMode value)
        {
            ((XtraTabbedMdiManager) target).FloatPageDragMode = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetHeaderButtons(object target, DevExpress.XtraTab.TabButtons value)
        {
            ((XtraTabbedMdiManager) target).HeaderButtons = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetHeaderButtonsShowMode(object target, TabButtonShowMode value)
        {
            ((XtraTabbedMdiManager) target).HeaderButtonsShowMode = value;
        }

        /// <summary>
        /// The form must be a Form; a plain Control or UserControl fails the cast.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetMdiParent(object target, object form)
        {
            ((XtraTabbedMdiManager) target).MdiParent = (Form) form;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetPinPageButtonShowMode(object target, PinPageButtonShowMode value)
        {
            ((XtraTabbedMdiManager) target).PinPageButtonShowMode = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetShowHeaderFocus(object target, DevExpress.Utils.DefaultBoolean value)
        {
            ((XtraTabbedMdiManager) target).ShowHeaderFocus = value;
        }

        /// <summary>
        /// Like every Add method here, this only adds a subscription with +=, and repeating it adds
        /// the handler again.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddSelectedPageChanged(object target, object handler)
        {
            ((XtraTabbedMdiManager) target).SelectedPageChanged += (EventHandler) handler;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddMdiManagerMouseDown(object target, object handler)
        {
            ((XtraTabbedMdiManager) target).MouseDown += (MouseEventHandler) handler;
        }

        /// <summary>
        /// The handler must be an MdiTabPageEventHandler delegate, not a generic EventHandler.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddPageAdded(object target, object handler)
        {
            ((XtraTabbedMdiManager) target).PageAdded += (MdiTabPageEventHandler) handler;
        }

        /// <summary>
        /// The returned collection is the target AddDockControl expects.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetDockControls(object target) => 
            ((BarManager) target).DockControls;

        /// <summary>
        /// Returns the int that the collection's Add gives back, and discards nothing else.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int AddDockControl(object target, object dockControl) => 
            ((DevExpress.XtraBars.Helpers.Docking.BarDockControls) target).Add((BarDockControl) dockControl);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetBarDockManager(object target, object dockManager)
        {
            ((BarManager) target).DockManager = (DockManager) dockManager;
        }

        /// <summary>
        /// Any Control is accepted here, whereas SetDockManagerForm needs a ContainerControl.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetBarManagerForm(object target, object form)
        {
            ((BarManager) target).Form = (Control) form;
        }

        /// <summary>
        /// Returned for AddBarItems, which casts its target to BarItems.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetBarManagerItems(object target) => 
            ((BarManager) target).Items;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetBarManagerMaxItemId(object target, int value)
        {
            ((BarManager) target).MaxItemId = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetCausesValidation(object target, bool value)
        {
            ((Control) target).CausesValidation = value;
        }

        /// <summary>
        /// Once Dock is set to a side, the parent's layout places the control, so a Location or
        /// Size set through the next setters can be replaced when layout runs.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetBarDockControlDock(object target, DockStyle value)
        {
            ((BarDockControl) target).Dock = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetBarDockControlLocation(object target, Point value)
        {
            ((BarDockControl) target).Location = value;
        }

        /// <summary>
        /// The target is cast to the shared CustomControl base, and the manager must be a
        /// BarManager.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlManager(object target, object manager)
        {
            ((DevExpress.XtraBars.Controls.CustomControl) target).Manager = (BarManager) manager;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetBarDockControlSize(object target, Size value)
        {
            ((BarDockControl) target).Size = value;
        }

        /// <summary>
        /// Form derives from ContainerControl, so a Form passes this cast.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetDockManagerForm(object target, object form)
        {
            ((DockManager) target).Form = (ContainerControl) form;
        }

        /// <summary>
        /// Any object implementing IDXMenuManager is accepted; the cast checks only the interface.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetDockMenuManager(object target, object menuManager)
        {
            ((DockManager) target).MenuManager = (IDXMenuManager) menuManager;
        }

        /// <summary>
        /// The returned collection is the target AddDockPanels expects, and the same covariance
        /// rule applies to its DockPanel[] cast.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetRootPanels(object target) => 
            ((DockManager) target).RootPanels;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddDockPanels(object target, object panels)
        {
            ((DockPanelCollection) target).AddRange((DockPanel[]) panels);
        }

        /// <summary>
        /// Returns the collection that AddUniqueStrings fills; only a string[] passes that method's
        /// cast.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetTopZIndexControls(object target) => 
            ((DockManager) target).TopZIndexControls;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddUniqueStrings(object target, object values)
        {
            ((StringUniqueCollection) target).AddRange((string[]) values);
        }

        /// <summary>
        /// Returns the child collection used as the target of AddControl.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetControls(object target) => 
            ((Control) target).Controls;

        /// <summary>
        /// In WinForms, adding a control that already has a parent moves it to this collection.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddControl(object target, object control)
        {
            ((Control.ControlCollection) target).Add((Control) control);
        }

        /// <summary>
        /// Takes the DevExpress DockingStyle, not the WinForms DockStyle that SetControlDock and
        /// SetBarDockControlDock use.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetDockPanelDock(object target, DockingStyle value)
        {
            ((DockPanel) target).Dock = value;
        }

        /// <summary>
        /// Sets the panel's Guid identity.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetDockPanelId(object target, Guid value)
        {
            ((DockPanel) target).ID = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetDockPanelLocation(object target, Point value)
        {
            ((DockPanel) target).Location = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetDockPanelOriginalSize(object target, Size value)
        {
            ((DockPanel) target).OriginalSize = value;
        }

        /// <summary>
        /// Sets the current size, separately from the OriginalSize set just above.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetDockPanelSize(object target, Size value)
        {
            ((DockPanel) target).Size = value;
        }

        /// <summary>
        /// Works on any Control, including dock panels, whose Text is their caption.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlText(object target, object value)
        {
            ((Control) target).Text = (string) value;
        }

        /// <summary>
        /// The handler gets cancellable event args, so it can veto the panel's closing.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddClosingPanel(object target, object handler)
        {
            ((DockPanel) target).ClosingPanel += (DockPanelCancelEventHandler) handler;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTabIndex(object target, int value)
        {
            ((Control) target).TabIndex = value;
        }

        /// <summary>
        /// BorderStyles comes from the editors' controls namespace, not from WinForms.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTreeListBorderStyle(object target, DevExpress.XtraEditors.Controls.BorderStyles value)
        {
            ((TreeList) target).BorderStyle = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetTreeListColumns(object target) => 
            ((TreeList) target).Columns;

        /// <summary>
        /// The target is the collection from GetTreeListColumns.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddTreeListColumns(object target, object columns)
        {
            ((TreeListColumnCollection) target).AddRange((TreeListColumn[]) columns);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlDock(object target, DockStyle value)
        {
            ((Control) target).Dock = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlMargin(object target, Padding value)
        {
            ((Control) target).Margin = value;
        }

        /// <summary>
        /// Opens an unbound load; calls to AppendTreeListNode belong between this and
        /// EndTreeListUnboundLoad, and the two must be paired.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void BeginTreeListUnboundLoad(object target)
        {
            ((TreeList) target).BeginUnboundLoad();
        }

        /// <summary>
        /// Returns the new node as object; the caller casts it to TreeListNode to read its Id.
        /// nodeData holds the cell values, for example an object[] with one value per column. Pass
        /// -1 as parentNodeId for a root node, or the Id of an already appended node to nest under
        /// it: append A with -1, then pass A's Id to place B under A.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object AppendTreeListNode(object target, object nodeData, int parentNodeId) => 
            ((TreeList) target).AppendNode(nodeData, parentNodeId);

        /// <summary>
        /// Closes the load opened by BeginTreeListUnboundLoad, after which the appended nodes are
        /// shown.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void EndTreeListUnboundLoad(object target)
        {
            ((TreeList) target).EndUnboundLoad();
        }

        /// <summary>
        /// The returned menu options are the target of the three menu setters that follow.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetTreeListOptionsMenu(object target) => 
            ((TreeList) target).OptionsMenu;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetEnableColumnMenu(object target, bool value)
        {
            ((TreeListOptionsMenu) target).EnableColumnMenu = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetEnableFooterMenu(object target, bool value)
        {
            ((TreeListOptionsMenu) target).EnableFooterMenu = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetShowAutoFilterRowItem(object target, bool value)
        {
            ((TreeListOptionsMenu) target).ShowAutoFilterRowItem = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTreeListRowHeight(object target, int value)
        {
            ((TreeList) target).RowHeight = value;
        }

        /// <summary>
        /// Stores the ShowButtonModeEnum value that selects when cell editor buttons are shown.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetShowButtonMode(object target, ShowButtonModeEnum value)
        {
            ((TreeList) target).ShowButtonMode = value;
        }

        /// <summary>
        /// TreeList derives from EditorContainer, so a tree list passes this cast; the controller
        /// must be a ToolTipController.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetToolTipController(object target, object controller)
        {
            ((DevExpress.XtraEditors.Container.EditorContainer) target).ToolTipController = (ToolTipController) controller;
        }

        /// <summary>
        /// Works on any Control, the tree list included. This and the three mouse subscriptions
        /// below need a MouseEventHandler instance.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddMouseClick(object target, object handler)
        {
            ((Control) target).MouseClick += (MouseEventHandler) handler;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddMouseDoubleClick(object target, object handler)
        {
            ((Control) target).MouseDoubleClick += (MouseEventHandler) handler;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddMouseDown(object target, object handler)
        {
            ((Control) target).MouseDown += (MouseEventHandler) handler;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddMouseMove(object target, object handler)
        {
            ((Control) target).MouseMove += (MouseEventHandler) handler;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAllNodesSummary(object target, bool value)
        {
            ((TreeListColumn) target).AllNodesSummary = value;
        }

        /// <summary>
        /// The returned header appearance can be passed to GetAppearanceOptions or GetTextOptions.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetColumnAppearanceHeader(object target) => 
            ((TreeListColumn) target).AppearanceHeader;

        /// <summary>
        /// The target comes from GetAppearanceOptions.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetUseTextOptions(object target, bool value)
        {
            ((AppearanceOptions) target).UseTextOptions = value;
        }

        /// <summary>
        /// Returns the text options that SetHAlignment takes as its target.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetTextOptions(object target) => 
            ((AppearanceObject) target).TextOptions;

        /// <summary>
        /// HorzAlignment also has a Default member, which leaves the alignment to the header's
        /// default.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetHAlignment(object target, HorzAlignment value)
        {
            ((TextOptions) target).HAlignment = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetColumnCaption(object target, object value)
        {
            ((TreeListColumn) target).Caption = (string) value;
        }

        /// <summary>
        /// FieldName is stored as given; a null value passes the string cast.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetColumnFieldName(object target, object value)
        {
            ((TreeListColumn) target).FieldName = (string) value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetColumnMinWidth(object target, int value)
        {
            ((TreeListColumn) target).MinWidth = value;
        }

        /// <summary>
        /// Name identifies the column object itself, while SetColumnCaption sets the header text
        /// that is shown.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetColumnName(object target, object value)
        {
            ((TreeListColumn) target).Name = (string) value;
        }
    }
}
