// Stand-in for DevExpress WinForms: namespaces DevExpress.XtraBars, DevExpress.XtraBars.Controls and
// DevExpress.XtraBars.Helpers.Docking (the bar manager, bars, bar items and their links, popup menus), as far as the
// program's files use them. A bar is a WinForms ToolStrip (the status bar a StatusStrip) placed in the bar dock control
// of its side; a popup menu is a ContextMenuStrip. Each link of an item is a ToolStripItem that shows the item's
// caption, image, enabled and visible state; a click on it raises the item's ItemClick.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Utils.Menu;
using DevExpress.XtraBars.Docking;
using DevExpress.XtraBars.Helpers.Docking;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraBars
{
    public enum BarDockStyle { None, Left, Top, Right, Bottom, Standalone }

    [Flags]
    public enum BarCanDockStyle { None = 0, Floating = 1, Left = 2, Top = 4, Right = 8, Bottom = 16, Standalone = 32, All = 63 }

    public enum BarItemVisibility { Always, Never, OnlyInCustomizing, OnlyInRuntime }
    public enum BarItemPaintStyle { Standard, Caption, CaptionInMenu, CaptionGlyph }
    public enum BarItemLinkAlignment { Default, Left, Right }
    public enum BarItemCaptionAlignment { Default, Left, Top, Right, Bottom }
    public enum BarButtonStyle { Default, Check, DropDown, CheckDropDown }

    /// <summary>Where a link is shown: the kind of strip item its item makes for it.</summary>
    internal enum LinkHost { ToolBar, Menu, StatusBar, Ribbon }

    /// <summary>The size a tool strip needs for its items (Mono's own preferred height ignores large images).</summary>
    internal static class StripSize
    {
        internal static Size Of(ToolStrip strip)
        {
            var size = strip.GetPreferredSize(Size.Empty);
            int width = strip.Padding.Horizontal + (strip.GripStyle == ToolStripGripStyle.Visible ? 8 : 2), height = 0;
            foreach (ToolStripItem item in strip.Items)
            {
                if (!item.Available) continue;
                var preferred = item.AutoSize ? item.GetPreferredSize(Size.Empty) : item.Size;
                width += preferred.Width + item.Margin.Horizontal;
                height = Math.Max(height, preferred.Height + item.Margin.Vertical);
            }
            return new Size(Math.Max(size.Width, width), Math.Max(size.Height, height + strip.Padding.Vertical + 2));
        }
    }

    /// <summary>Something that shows a list of links (a bar, a popup menu, a ribbon group ...).</summary>
    internal interface ILinksOwner
    {
        void OnLinksChanged();
    }

    public class ItemClickEventArgs : EventArgs
    {
        public ItemClickEventArgs(BarItem item)
        {
            Item = item;
        }

        public BarItem Item { get; private set; }
    }

    public delegate void ItemClickEventHandler(object sender, ItemClickEventArgs e);

    /// <summary>Settings of a bar; DrawDragBorder shows the grip of its tool strip.</summary>
    public class BarOptions
    {
        public bool UseWholeRow { get; set; }
        public bool MultiLine { get; set; }
        public bool AllowQuickCustomization { get; set; } = true;
        public bool DrawDragBorder { get; set; } = true;
        public bool DrawBorder { get; set; } = true;
        public bool AllowCollapse { get; set; }
    }

    /// <summary>The appearance of an item in its states; Normal colours the item's strip items.</summary>
    public class StateAppearances
    {
        public StateAppearances()
        {
            Normal.Changed += (s, e) => Changed?.Invoke(this, EventArgs.Empty);
        }

        internal event EventHandler Changed;

        public AppearanceObject Normal { get; } = new AppearanceObject();
        public AppearanceObject Hovered { get; } = new AppearanceObject();
    }

    /// <summary>The small and the large image of a bar item, given directly or by index into the manager's images.</summary>
    public class BarItemImageOptions : ImageOptions
    {
        private readonly BarItem owner;
        private Image image, largeImage;
        private int imageIndex = -1, largeImageIndex = -1;

        internal BarItemImageOptions(BarItem owner)
        {
            this.owner = owner;
        }

        public override Image Image { get { return image; } set { image = value; owner.Refresh(); } }
        public override int ImageIndex { get { return imageIndex; } set { imageIndex = value; owner.Refresh(); } }
        public Image LargeImage { get { return largeImage; } set { largeImage = value; owner.Refresh(); } }
        public int LargeImageIndex { get { return largeImageIndex; } set { largeImageIndex = value; owner.Refresh(); } }
    }

    /// <summary>A command, label or editor that bars, menus and ribbon groups show through links.</summary>
    [ToolboxItem(false)]
    public class BarItem : Component
    {
        private string caption = string.Empty, hint = string.Empty;
        private bool enabled = true;
        private BarItemVisibility visibility;
        private BarItemPaintStyle paintStyle;
        private BarItemLinkAlignment alignment;
        private SuperToolTip superTip;
        private readonly BarItemImageOptions imageOptions;
        private readonly StateAppearances itemAppearance = new StateAppearances();
        internal readonly List<BarItemLink> links = new List<BarItemLink>();

        public event ItemClickEventHandler ItemClick;

        public BarItem()
        {
            imageOptions = new BarItemImageOptions(this);
            itemAppearance.Changed += (s, e) => Refresh();
        }

        public string Name { get; set; } = string.Empty;
        public object Tag { get; set; }
        public int Id { get; set; }
        public string Description { get; set; } = string.Empty;
        public RibbonItemStyles RibbonStyle { get; set; } = RibbonItemStyles.All;
        public BarManager Manager { get; internal set; }
        public BarItemImageOptions ImageOptions { get { return imageOptions; } }
        public StateAppearances ItemAppearance { get { return itemAppearance; } }

        public string Caption { get { return caption; } set { caption = value ?? string.Empty; Refresh(); } }
        public string Hint { get { return hint; } set { hint = value ?? string.Empty; Refresh(); } }
        public bool Enabled { get { return enabled; } set { enabled = value; Refresh(); } }
        public BarItemVisibility Visibility { get { return visibility; } set { visibility = value; Refresh(); } }
        public BarItemPaintStyle PaintStyle { get { return paintStyle; } set { paintStyle = value; Refresh(); } }
        public BarItemLinkAlignment Alignment { get { return alignment; } set { alignment = value; Refresh(); } }
        public SuperToolTip SuperTip { get { return superTip; } set { superTip = value; Refresh(); } }
        public Image Glyph { get { return imageOptions.Image; } set { imageOptions.Image = value; } }
        public Image LargeGlyph { get { return imageOptions.LargeImage; } set { imageOptions.LargeImage = value; } }

        internal bool IsShown { get { return visibility == BarItemVisibility.Always || visibility == BarItemVisibility.OnlyInRuntime; } }

        /// <summary>Shows the item's current state on all of its links.</summary>
        public void Refresh()
        {
            foreach (var link in links)
            {
                if (link.StripItem != null) UpdateStripItem(link.StripItem, link.Host);
            }
        }

        protected virtual void OnClick(BarItemLink link)
        {
            if (!enabled) return;
            ItemClick?.Invoke((object)Manager ?? this, new ItemClickEventArgs(this));
        }

        internal void RaiseClick(BarItemLink link)
        {
            OnClick(link);
        }

        internal virtual ToolStripItem CreateStripItem(BarItemLink link)
        {
            ToolStripItem item;
            if (link.Host == LinkHost.Menu) item = new ToolStripMenuItem();
            else item = new ToolStripButton();
            item.Click += (s, e) => RaiseClick(link);
            return item;
        }

        /// <summary>Copies caption, image, tool tip, state and colours to a strip item of a link.</summary>
        internal virtual void UpdateStripItem(ToolStripItem item, LinkHost host)
        {
            item.Name = Name;
            item.Text = caption;
            item.Enabled = enabled;
            item.Available = IsShown;
            item.ToolTipText = GetToolTipText();
            item.Alignment = alignment == BarItemLinkAlignment.Right && host != LinkHost.Menu ? ToolStripItemAlignment.Right : ToolStripItemAlignment.Left;
            bool large = host == LinkHost.Ribbon || (host == LinkHost.ToolBar && IsLargeOnToolBar);
            var image = large ? GetLargeImage() ?? GetImage() : GetImage() ?? ScaleDown(GetLargeImage());
            item.Image = image;
            item.ImageScaling = large ? ToolStripItemImageScaling.None : ToolStripItemImageScaling.SizeToFit;
            item.DisplayStyle = GetDisplayStyle(host, image != null);
            item.TextImageRelation = large ? LargeTextImageRelation : TextImageRelation.ImageBeforeText;
            item.ForeColor = itemAppearance.Normal.GetForeColor(Color.Empty);
            item.BackColor = itemAppearance.Normal.GetBackColor(Color.Empty);
        }

        internal virtual bool IsLargeOnToolBar { get { return false; } }
        internal virtual TextImageRelation LargeTextImageRelation { get { return TextImageRelation.ImageAboveText; } }

        internal ToolStripItemDisplayStyle GetDisplayStyle(LinkHost host, bool hasImage)
        {
            if (!hasImage) return ToolStripItemDisplayStyle.Text;
            if (host == LinkHost.Menu || host == LinkHost.Ribbon) return ToolStripItemDisplayStyle.ImageAndText;
            switch (paintStyle)
            {
                case BarItemPaintStyle.Caption: return ToolStripItemDisplayStyle.Text;
                case BarItemPaintStyle.CaptionGlyph: return ToolStripItemDisplayStyle.ImageAndText;
                case BarItemPaintStyle.CaptionInMenu: return ToolStripItemDisplayStyle.Image;
                default: return IsLargeOnToolBar || host == LinkHost.StatusBar || caption.Length == 0 ? ToolStripItemDisplayStyle.ImageAndText : ToolStripItemDisplayStyle.Image;
            }
        }

        internal Image GetImage()
        {
            return imageOptions.Image ?? ImageCollection.GetImageListImage(Manager?.Images, imageOptions.ImageIndex);
        }

        internal Image GetLargeImage()
        {
            return imageOptions.LargeImage ?? ImageCollection.GetImageListImage(Manager?.Images, imageOptions.LargeImageIndex);
        }

        internal string GetToolTipText()
        {
            if (superTip != null)
            {
                var text = (superTip.GetTitle() + Environment.NewLine + superTip.GetText()).Trim();
                if (text.Length > 0) return text;
            }
            return hint;
        }

        private static Image ScaleDown(Image image)
        {
            if (image == null || image.Width <= 16) return image;
            return new Bitmap(image, new Size(16, 16 * image.Height / Math.Max(1, image.Width)));
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                foreach (var link in links.ToArray()) link.Collection?.Remove(link);
                Manager?.Items.Remove(this);
            }
            base.Dispose(disposing);
        }
    }

    /// <summary>The base of the button items: a button, or a button with a drop-down (a popup menu).</summary>
    public class BarBaseButtonItem : BarItem
    {
        private BarButtonStyle buttonStyle;
        private PopupMenu dropDownControl;
        private bool actAsDropDown, down;

        public bool CloseRadialMenuOnItemClick { get; set; }
        public BarButtonStyle ButtonStyle { get { return buttonStyle; } set { buttonStyle = value; OnLinksLookChanged(); } }
        public PopupMenu DropDownControl { get { return dropDownControl; } set { dropDownControl = value; OnLinksLookChanged(); } }
        public bool ActAsDropDown { get { return actAsDropDown; } set { actAsDropDown = value; OnLinksLookChanged(); } }


        private bool HasDropDown { get { return dropDownControl != null && (buttonStyle == BarButtonStyle.DropDown || buttonStyle == BarButtonStyle.CheckDropDown || actAsDropDown); } }

        /// <summary>A change that needs another kind of strip item: the owners build their strips again.</summary>
        private void OnLinksLookChanged()
        {
            foreach (var owner in links.Select(l => l.Collection?.Owner).Where(o => o != null).Distinct().ToList()) owner.OnLinksChanged();
        }

        protected override void OnClick(BarItemLink link)
        {
            if (buttonStyle == BarButtonStyle.Check || buttonStyle == BarButtonStyle.CheckDropDown)
            {
                down = !down;
                Refresh();
            }
            base.OnClick(link);
        }

        internal override ToolStripItem CreateStripItem(BarItemLink link)
        {
            if (!HasDropDown) return base.CreateStripItem(link);
            var menu = dropDownControl.Menu;
            if (link.Host == LinkHost.Menu)
            {
                var sub = new ToolStripMenuItem();
                sub.DropDown = menu;
                return sub;
            }
            if (actAsDropDown)
            {
                var popup = dropDownControl;
                var button = new ToolStripDropDownButton { DropDown = menu };
                button.DropDownOpening += (s, e) => popup.Rebuild(); // Mono opens no drop-down that has no items yet
                return button;
            }
            var split = new ToolStripSplitButton { DropDown = menu };
            split.ButtonClick += (s, e) => RaiseClick(link);
            return split;
        }

        internal override void UpdateStripItem(ToolStripItem item, LinkHost host)
        {
            base.UpdateStripItem(item, host);
            var button = item as ToolStripButton;
            if (button != null) button.Checked = down;
            var menuItem = item as ToolStripMenuItem;
            if (menuItem != null) menuItem.Checked = down;
        }
    }

    public class BarButtonItem : BarBaseButtonItem
    {
    }

    /// <summary>A button that shows its large glyph with the caption below (or beside) it on a tool bar.</summary>
    public class BarLargeButtonItem : BarBaseButtonItem
    {
        private BarItemCaptionAlignment captionAlignment;

        public BarItemCaptionAlignment CaptionAlignment { get { return captionAlignment; } set { captionAlignment = value; Refresh(); } }

        /// <summary>The caption (a designer of the program sets both).</summary>
        public string Text { get { return Caption; } set { Caption = value; } }

        internal override bool IsLargeOnToolBar { get { return true; } }

        internal override TextImageRelation LargeTextImageRelation
        {
            get
            {
                switch (captionAlignment)
                {
                    case BarItemCaptionAlignment.Right: return TextImageRelation.ImageBeforeText;
                    case BarItemCaptionAlignment.Left: return TextImageRelation.TextBeforeImage;
                    case BarItemCaptionAlignment.Top: return TextImageRelation.TextAboveImage;
                    default: return TextImageRelation.ImageAboveText;
                }
            }
        }
    }

    /// <summary>A text (with an optional image) on a bar or status bar; a click raises ItemClick.</summary>
    public class BarStaticItem : BarItem
    {
        private StringAlignment textAlignment = StringAlignment.Center;

        private int width;

        public StringAlignment TextAlignment { get { return textAlignment; } set { textAlignment = value; Refresh(); } }

        /// <summary>A fixed width of the item (0: as wide as its text).</summary>
        public int Width { get { return width; } set { width = value; Refresh(); } }

        internal override ToolStripItem CreateStripItem(BarItemLink link)
        {
            ToolStripItem item = link.Host == LinkHost.StatusBar ? new ToolStripStatusLabel() : new ToolStripLabel();
            item.Click += (s, e) => RaiseClick(link);
            return item;
        }

        internal override void UpdateStripItem(ToolStripItem item, LinkHost host)
        {
            base.UpdateStripItem(item, host);
            item.DisplayStyle = item.Image == null ? ToolStripItemDisplayStyle.Text : ToolStripItemDisplayStyle.ImageAndText;
            item.TextAlign = textAlignment == StringAlignment.Near ? ContentAlignment.MiddleLeft
                : textAlignment == StringAlignment.Far ? ContentAlignment.MiddleRight : ContentAlignment.MiddleCenter;
            item.AutoSize = width <= 0;
            if (width > 0) item.Width = width;
        }
    }

    /// <summary>A bold caption in a menu or bar.</summary>
    public class BarHeaderItem : BarStaticItem
    {
        internal override void UpdateStripItem(ToolStripItem item, LinkHost host)
        {
            base.UpdateStripItem(item, host);
            item.Font = new Font(Control.DefaultFont, FontStyle.Bold);
        }
    }

    /// <summary>An item that shows a caption with a tool tip (the program uses it for record details).</summary>
    public class BarListItem : BarItem
    {
    }

    /// <summary>An editor on a bar: a copy of the repository item's editor with the caption before it.</summary>
    public class BarEditItem : BarItem
    {
        private RepositoryItem edit;
        private object editValue;
        private const int EditWidth = 100;
        private bool syncing;

        public event EventHandler EditValueChanged;

        public RepositoryItem Edit { get { return edit; } set { edit = value; foreach (var link in links) link.Collection?.Owner?.OnLinksChanged(); } }

        public object EditValue
        {
            get { return editValue; }
            set
            {
                if (Equals(editValue, value)) return;
                editValue = value;
                syncing = true;
                try
                {
                    foreach (var editor in Editors) editor.EditValue = value;
                }
                finally
                {
                    syncing = false;
                }
                EditValueChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        private IEnumerable<BaseEdit> Editors
        {
            get
            {
                return links.Select(l => l.StripItem as ToolStripControlHost).Where(h => h != null)
                    .Select(h => h.Control.Controls.OfType<BaseEdit>().FirstOrDefault()).Where(e => e != null);
            }
        }

        internal override ToolStripItem CreateStripItem(BarItemLink link)
        {
            var panel = new Panel { Height = 22, BackColor = Color.Transparent };
            var label = new Label { AutoSize = true, Dock = DockStyle.Left, TextAlign = ContentAlignment.MiddleLeft, Padding = new Padding(0, 4, 0, 0) };
            BaseEdit editor = edit != null ? edit.CreateEditor() : new TextEdit();
            editor.Dock = DockStyle.Fill;
            editor.EditValue = editValue;
            editor.EditValueChanged += (s, e) =>
            {
                if (!syncing) EditValue = editor.EditValue;
            };
            panel.Controls.Add(editor);
            panel.Controls.Add(label);
            return new ToolStripControlHost(panel) { AutoSize = false };
        }

        internal override void UpdateStripItem(ToolStripItem item, LinkHost host)
        {
            var panel = ((ToolStripControlHost)item).Control;
            var label = panel.Controls.OfType<Label>().First();
            label.Text = Caption;
            label.Visible = Caption.Length > 0;
            item.Name = Name;
            item.Enabled = Enabled;
            item.Available = IsShown;
            item.ToolTipText = GetToolTipText();
            var size = new Size(EditWidth + (label.Visible ? label.PreferredWidth + 4 : 0), 22);
            panel.MinimumSize = size;
            panel.Size = size;
            item.Size = size;
        }
    }

    /// <summary>A link of an item in a bar, menu, ribbon group or status bar.</summary>
    public class BarItemLink
    {
        internal BarItemLink(BarItem item, bool beginGroup)
        {
            Item = item;
            BeginGroup = beginGroup;
        }

        public BarItem Item { get; private set; }
        public bool BeginGroup { get; set; }

        internal BarItemLinkCollection Collection { get; set; }
        internal LinkHost Host { get { return Collection == null ? LinkHost.ToolBar : Collection.Host; } }
        internal ToolStripItem StripItem { get; set; }
    }

    /// <summary>The links of a bar, popup menu, ribbon group or status bar, in their order.</summary>
    public class BarItemLinkCollection : ReadOnlyCollectionBase
    {
        internal BarItemLinkCollection(ILinksOwner owner, LinkHost host)
        {
            Owner = owner;
            Host = host;
        }

        internal ILinksOwner Owner { get; private set; }
        internal LinkHost Host { get; set; }

        public BarItemLink this[int index] { get { return (BarItemLink)InnerList[index]; } }

        public BarItemLink Add(BarItem item)
        {
            return Add(item, false);
        }

        public BarItemLink Add(BarItem item, bool beginGroup)
        {
            var link = new BarItemLink(item, beginGroup) { Collection = this };
            InnerList.Add(link);
            item.links.Add(link);
            Owner?.OnLinksChanged();
            return link;
        }

        public void Remove(BarItemLink link)
        {
            if (!InnerList.Contains(link)) return;
            InnerList.Remove(link);
            Detach(link);
            Owner?.OnLinksChanged();
        }

        public void Clear()
        {
            foreach (BarItemLink link in InnerList) Detach(link);
            InnerList.Clear();
            Owner?.OnLinksChanged();
        }

        private static void Detach(BarItemLink link)
        {
            link.Item.links.Remove(link);
            link.Collection = null;
            link.StripItem = null;
        }

        /// <summary>Puts the strip items of the links into a strip's item list, in place of what it held.</summary>
        internal void Fill(ToolStripItemCollection target)
        {
            target.Clear();
            foreach (var item in CreateStripItems()) target.Add(item);
        }

        /// <summary>Makes a strip item for each link (a separator before a link that begins a group).</summary>
        internal List<ToolStripItem> CreateStripItems()
        {
            var made = new List<ToolStripItem>();
            foreach (BarItemLink link in InnerList)
            {
                if (link.BeginGroup && made.Count > 0) made.Add(new ToolStripSeparator());
                var item = link.Item.CreateStripItem(link);
                link.StripItem = item;
                link.Item.UpdateStripItem(item, Host);
                made.Add(item);
            }
            return made;
        }
    }

    /// <summary>How a designer adds a link: the item and whether it begins a group.</summary>
    public class LinkPersistInfo
    {
        public LinkPersistInfo(BarItem item) : this(item, false)
        {
        }

        public LinkPersistInfo(BarItem item, bool beginGroup)
        {
            Item = item;
            BeginGroup = beginGroup;
        }

        public BarItem Item { get; private set; }
        public bool BeginGroup { get; private set; }
    }

    /// <summary>The designer's link list of a bar or popup menu: adding to it adds the link to the owner.</summary>
    public class LinksInfo : CollectionBase
    {
        private readonly BarItemLinkCollection links;

        internal LinksInfo(BarItemLinkCollection links)
        {
            this.links = links;
        }

        public LinkPersistInfo this[int index] { get { return (LinkPersistInfo)List[index]; } }

        public int Add(LinkPersistInfo info)
        {
            int i = List.Add(info);
            if (info.Item != null) links.Add(info.Item, info.BeginGroup);
            return i;
        }

        public void AddRange(LinkPersistInfo[] infos)
        {
            foreach (var info in infos) Add(info);
        }

        internal void ClearInfos()
        {
            InnerList.Clear();
        }
    }

    /// <summary>A tool bar (or the main menu or status bar) of a bar manager: a ToolStrip in the dock control of its side.</summary>
    [ToolboxItem(false)]
    public class Bar : Component, ILinksOwner
    {
        private readonly BarItemLinkCollection itemLinks;
        private readonly LinksInfo linksPersistInfo;
        private BarDockStyle dockStyle = BarDockStyle.Top;
        private bool visible = true;
        private string text = string.Empty;
        private ToolStrip strip;

        public Bar()
        {
            itemLinks = new BarItemLinkCollection(this, LinkHost.ToolBar);
            linksPersistInfo = new LinksInfo(itemLinks);
        }

        public string BarName { get; set; } = string.Empty;
        public int DockCol { get; set; }
        public int DockRow { get; set; }
        public Point FloatLocation { get; set; }
        public Size FloatSize { get; set; }
        public BarCanDockStyle CanDockStyle { get; set; } = BarCanDockStyle.All;
        public BarOptions OptionsBar { get; } = new BarOptions();
        public BarItemLinkCollection ItemLinks { get { return itemLinks; } }
        public LinksInfo LinksPersistInfo { get { return linksPersistInfo; } }
        public BarManager Manager { get; internal set; }

        public string Text
        {
            get { return text; }
            set
            {
                text = value ?? string.Empty;
                if (strip != null) strip.Text = text;
            }
        }

        public BarDockStyle DockStyle
        {
            get { return dockStyle; }
            set { dockStyle = value; Manager?.UpdateDocking(); }
        }

        public bool Visible
        {
            get { return visible; }
            set { visible = value; Manager?.UpdateDocking(); }
        }

        private bool IsStatusBar { get { return Manager != null && Manager.StatusBar == this; } }

        /// <summary>Removes all links from the bar.</summary>
        public void ClearLinks()
        {
            linksPersistInfo.ClearInfos();
            itemLinks.Clear();
        }

        internal ToolStrip Strip { get { return strip; } }

        /// <summary>Makes the tool strip of the bar (a status strip for the status bar) and fills it.</summary>
        internal ToolStrip EnsureStrip()
        {
            bool status = IsStatusBar;
            if (strip != null && (strip is StatusStrip) != status)
            {
                strip.Parent?.Controls.Remove(strip);
                strip.Dispose();
                strip = null;
            }
            if (strip == null)
            {
                strip = status ? new StatusStrip { SizingGrip = false } : new ToolStrip();
                strip.AutoSize = false;
                strip.Dock = System.Windows.Forms.DockStyle.None;
                strip.Text = text;
                strip.ShowItemToolTips = true;
                itemLinks.Host = status ? LinkHost.StatusBar : LinkHost.ToolBar;
                FillStrip();
            }
            strip.GripStyle = OptionsBar.DrawDragBorder && !status ? ToolStripGripStyle.Visible : ToolStripGripStyle.Hidden;
            bool vertical = dockStyle == BarDockStyle.Left || dockStyle == BarDockStyle.Right;
            strip.LayoutStyle = vertical ? ToolStripLayoutStyle.VerticalStackWithOverflow : ToolStripLayoutStyle.HorizontalStackWithOverflow;
            return strip;
        }

        private void FillStrip()
        {
            strip.SuspendLayout();
            itemLinks.Fill(strip.Items);
            strip.ResumeLayout();
        }

        void ILinksOwner.OnLinksChanged()
        {
            if (strip == null) return;
            FillStrip();
            (strip.Parent as BarDockControl)?.ArrangeBars();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                Manager?.Bars.Remove(this);
                strip?.Dispose();
                strip = null;
            }
            base.Dispose(disposing);
        }
    }

    /// <summary>The bars of a manager.</summary>
    public class Bars : UniqueCollection<Bar>
    {
        private readonly BarManager manager;

        internal Bars(BarManager manager)
        {
            this.manager = manager;
        }

        protected override void OnInsertComplete(int index, object value)
        {
            ((Bar)value).Manager = manager;
            manager.UpdateDocking();
        }

        protected override void OnRemoveComplete(int index, object value)
        {
            var bar = (Bar)value;
            bar.Strip?.Parent?.Controls.Remove(bar.Strip);
            bar.Manager = null;
            manager.UpdateDocking();
        }
    }

    /// <summary>The items of a manager (or of a ribbon); taking an item out removes its links.</summary>
    public class BarItems : UniqueCollection<BarItem>
    {
        private readonly BarManager manager;

        internal BarItems(BarManager manager)
        {
            this.manager = manager;
        }

        public BarItem this[string name] { get { return InnerList.Cast<BarItem>().FirstOrDefault(i => i.Name == name); } }

        protected override void OnInsertComplete(int index, object value)
        {
            ((BarItem)value).Manager = manager;
        }

        protected override void OnRemoveComplete(int index, object value)
        {
            Detach((BarItem)value);
        }

        protected override void OnClear()
        {
            foreach (BarItem item in InnerList.Cast<BarItem>().ToList()) Detach(item);
        }

        private void Detach(BarItem item)
        {
            if (item.Manager == manager) item.Manager = null;
            foreach (var link in item.links.ToArray()) link.Collection?.Remove(link);
        }
    }

    /// <summary>
    /// Places the bars of a form in its bar dock controls (making one for a side that has none) and holds the items.
    /// The bars are placed when the form's handle is made; later changes show at once.
    /// </summary>
    public class BarManager : Component, ISupportInitialize, IDXMenuManager
    {
        private readonly Bars bars;
        private readonly BarItems items;
        private readonly BarDockControls dockControls;
        private Control form;
        private Bar mainMenu, statusBar;
        private int initCount;

        public BarManager()
        {
            bars = new Bars(this);
            items = new BarItems(this);
            dockControls = new BarDockControls(this);
        }

        public BarManager(IContainer container) : this()
        {
            container?.Add(this);
        }

        public Bars Bars { get { return bars; } }
        public BarItems Items { get { return items; } }
        public BarDockControls DockControls { get { return dockControls; } }
        public RepositoryItemCollection RepositoryItems { get; } = new RepositoryItemCollection();
        public DockManager DockManager { get; set; }
        public object Images { get; set; }
        public int MaxItemId { get; set; }
        public bool AllowCustomization { get; set; } = true;
        public bool AllowQuickCustomization { get; set; } = true;
        public bool AllowMoveBarOnToolbar { get; set; } = true;
        public bool AllowShowToolbarsPopup { get; set; } = true;
        public bool ShowCloseButton { get; set; }
        public bool CloseButtonAffectAllTabs { get; set; }

        public Control Form
        {
            get { return form; }
            set
            {
                if (form == value) return;
                if (form != null) form.HandleCreated -= OnFormHandleCreated;
                form = value;
                if (form != null) form.HandleCreated += OnFormHandleCreated;
                UpdateDocking();
            }
        }

        public Bar MainMenu { get { return mainMenu; } set { mainMenu = value; UpdateDocking(); } }
        public Bar StatusBar { get { return statusBar; } set { statusBar = value; UpdateDocking(); } }

        public void BeginInit()
        {
            initCount++;
        }

        public void EndInit()
        {
            if (initCount > 0) initCount--;
            UpdateDocking();
        }

        private void OnFormHandleCreated(object sender, EventArgs e)
        {
            UpdateDocking();
        }

        /// <summary>Puts each visible bar into the dock control of its side, in the order of their rows and columns.</summary>
        internal void UpdateDocking()
        {
            if (initCount > 0 || form == null || !form.IsHandleCreated) return;
            var placed = new Dictionary<BarDockControl, List<Bar>>();
            foreach (var bar in bars.Cast<Bar>().OrderBy(b => b.DockRow).ThenBy(b => b.DockCol))
            {
                var side = ToDockStyle(bar.DockStyle);
                if (!bar.Visible || side == DockStyle.None)
                {
                    bar.Strip?.Parent?.Controls.Remove(bar.Strip);
                    continue;
                }
                var dock = GetDockControl(side);
                List<Bar> list;
                if (!placed.TryGetValue(dock, out list)) placed[dock] = list = new List<Bar>();
                list.Add(bar);
                bar.EnsureStrip();
            }
            foreach (BarDockControl dock in dockControls)
            {
                List<Bar> list;
                dock.SetBars(placed.TryGetValue(dock, out list) ? list : new List<Bar>());
            }
        }

        private static DockStyle ToDockStyle(BarDockStyle style)
        {
            switch (style)
            {
                case BarDockStyle.Top: return DockStyle.Top;
                case BarDockStyle.Bottom: return DockStyle.Bottom;
                case BarDockStyle.Left: return DockStyle.Left;
                case BarDockStyle.Right: return DockStyle.Right;
                default: return DockStyle.None;
            }
        }

        private BarDockControl GetDockControl(DockStyle side)
        {
            foreach (BarDockControl dock in dockControls)
            {
                if (dock.Dock == side) return dock;
            }
            var made = new BarDockControl { Dock = side, CausesValidation = false };
            dockControls.Add(made);
            form.Controls.Add(made);
            made.SendToBack();
            return made;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && form != null) form.HandleCreated -= OnFormHandleCreated;
            base.Dispose(disposing);
        }
    }

    /// <summary>
    /// A menu shown at a point (or as the drop-down of a button): a ContextMenuStrip made from its links when it opens.
    /// </summary>
    [ToolboxItem(false)]
    public class PopupMenu : Component, ILinksOwner, IDXDropDownControl, ISupportInitialize
    {
        private readonly BarItemLinkCollection itemLinks;
        private readonly LinksInfo linksPersistInfo;
        private readonly ContextMenuStrip menu = new ContextMenuStrip();
        private bool dirty = true;
        private int minWidth;

        public PopupMenu()
        {
            itemLinks = new BarItemLinkCollection(this, LinkHost.Menu);
            linksPersistInfo = new LinksInfo(itemLinks);
            menu.ShowItemToolTips = true;
            menu.Opening += (s, e) =>
            {
                Rebuild();
                e.Cancel = menu.Items.Count == 0;
            };
        }

        public PopupMenu(IContainer container) : this()
        {
            container?.Add(this);
        }

        public string Name { get; set; } = string.Empty;
        public BarManager Manager { get; set; }
        public object ImageList { get; set; }
        public BarItemLinkCollection ItemLinks { get { return itemLinks; } }
        public LinksInfo LinksPersistInfo { get { return linksPersistInfo; } }
        public bool Visible { get { return menu.Visible; } }

        public int MinWidth
        {
            get { return minWidth; }
            set
            {
                minWidth = value;
                menu.MinimumSize = new Size(value, 0);
            }
        }

        internal ContextMenuStrip Menu { get { return menu; } }

        public BarItemLink AddItem(BarItem item)
        {
            return itemLinks.Add(item);
        }

        public void ClearLinks()
        {
            linksPersistInfo.ClearInfos();
            itemLinks.Clear();
        }

        /// <summary>Shows the menu at a point of the screen.</summary>
        public void ShowPopup(Point screenPoint)
        {
            Rebuild();
            if (menu.Items.Count == 0) return;
            menu.Show(screenPoint);
        }

        public void ShowPopup(BarManager manager, Point screenPoint)
        {
            if (manager != null) Manager = manager;
            ShowPopup(screenPoint);
        }

        void IDXDropDownControl.Show(IDXMenuManager manager, Point showPoint)
        {
            ShowPopup(showPoint);
        }

        void IDXDropDownControl.Hide()
        {
            menu.Close();
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        internal void Rebuild()
        {
            if (!dirty) return;
            dirty = false;
            itemLinks.Fill(menu.Items);
        }

        void ILinksOwner.OnLinksChanged()
        {
            dirty = true;
            if (menu.Visible) Rebuild();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) menu.Dispose();
            base.Dispose(disposing);
        }
    }
}

namespace DevExpress.XtraBars.Controls
{
    /// <summary>A control that belongs to a bar manager.</summary>
    [ToolboxItem(false)]
    public class CustomControl : Control
    {
        public BarManager Manager { get; set; }
    }
}

namespace DevExpress.XtraBars
{
    /// <summary>The strip along one side of a form where the bars of that side are shown, one row each.</summary>
    public class BarDockControl : Controls.CustomControl
    {
        private readonly List<Bar> bars = new List<Bar>();

        public BarDockControl()
        {
            TabStop = false;
        }

        internal void SetBars(List<Bar> shown)
        {
            bars.Clear();
            bars.AddRange(shown);
            SuspendLayout();
            foreach (var strip in Controls.OfType<ToolStrip>().ToList())
            {
                if (!bars.Any(b => b.Strip == strip)) Controls.Remove(strip);
            }
            foreach (var bar in bars)
            {
                if (bar.Strip.Parent != this) Controls.Add(bar.Strip);
            }
            ResumeLayout(false);
            ArrangeBars();
        }

        /// <summary>Lays the bars out in rows (columns on the left and right) and sizes the dock control to them.</summary>
        internal void ArrangeBars()
        {
            bool vertical = Dock == DockStyle.Left || Dock == DockStyle.Right;
            int offset = 0;
            foreach (var bar in bars)
            {
                var strip = bar.Strip;
                var preferred = StripSize.Of(strip);
                if (vertical)
                {
                    strip.SetBounds(offset, 0, preferred.Width, ClientSize.Height);
                    offset += preferred.Width;
                }
                else
                {
                    strip.SetBounds(0, offset, ClientSize.Width, preferred.Height);
                    offset += preferred.Height;
                }
            }
            if (vertical && Width != offset) Width = offset;
            if (!vertical && Height != offset) Height = offset;
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            if (bars.Count > 0) ArrangeBars();
        }

        protected override void OnDockChanged(EventArgs e)
        {
            base.OnDockChanged(e);
            Manager?.UpdateDocking();
        }
    }
}

namespace DevExpress.XtraBars.Helpers.Docking
{
    /// <summary>The dock controls of a bar manager.</summary>
    public class BarDockControls : CollectionBase
    {
        private readonly BarManager manager;

        internal BarDockControls(BarManager manager)
        {
            this.manager = manager;
        }

        public BarDockControl this[int index] { get { return (BarDockControl)List[index]; } }

        public int Add(BarDockControl control)
        {
            int i = List.IndexOf(control);
            if (i >= 0) return i;
            control.Manager = manager;
            return List.Add(control);
        }
    }
}
