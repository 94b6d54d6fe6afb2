// Stand-in for DevExpress WinForms: namespaces DevExpress.XtraBars.Ribbon (ribbon form, ribbon control with pages,
// groups, page header items, quick access toolbar and status bar, the gallery bar item), DevExpress.XtraBars.Helpers
// and DevExpress.Skins (SkinHelper: the skin gallery), as far as the program's files use them. The ribbon is a strip
// of page buttons above a row of groups; each group is a ToolStrip of its links with large images and its caption
// below; the status bar is a StatusStrip.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.LookAndFeel;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;

namespace DevExpress.XtraBars.Ribbon
{
    [Flags]
    public enum RibbonItemStyles { Default = 0, Large = 1, SmallWithText = 2, SmallWithoutText = 4, All = 7 }

    public enum RibbonControlStyle { Default, Office2007, Office2010, Office2013, TabletOffice, OfficeUniversal, Office2019 }

    /// <summary>A form with a ribbon and a ribbon status bar.</summary>
    public class RibbonForm : XtraForm
    {
        public RibbonControl Ribbon { get; set; }
        public RibbonStatusBar StatusBar { get; set; }
    }

    public class RibbonQuickAccessToolbar : ILinksOwner
    {
        private readonly RibbonControl ribbon;

        internal RibbonQuickAccessToolbar(RibbonControl ribbon)
        {
            this.ribbon = ribbon;
            ItemLinks = new BarItemLinkCollection(this, LinkHost.ToolBar);
        }

        public bool ShowCustomizeItem { get; set; } = true;
        public BarItemLinkCollection ItemLinks { get; private set; }

        void ILinksOwner.OnLinksChanged()
        {
            ribbon.UpdateHeader();
        }
    }

    /// <summary>A group of item links on a ribbon page.</summary>
    [ToolboxItem(false)]
    public class RibbonPageGroup : Component, ILinksOwner
    {
        private string text = string.Empty;
        private bool visible = true;

        public RibbonPageGroup()
        {
            ItemLinks = new BarItemLinkCollection(this, LinkHost.Ribbon);
        }

        public string Name { get; set; } = string.Empty;
        public object Tag { get; set; }
        public bool AllowMinimize { get; set; } = true;
        public bool ShowCaptionButton { get; set; } = true;
        public int ImageIndex { get; set; } = -1;
        public BarItemLinkCollection ItemLinks { get; private set; }
        public RibbonPage Page { get; internal set; }

        public string Text { get { return text; } set { text = value ?? string.Empty; OnChanged(); } }
        public bool Visible { get { return visible; } set { visible = value; OnChanged(); } }

        void ILinksOwner.OnLinksChanged()
        {
            OnChanged();
        }

        private void OnChanged()
        {
            Page?.OnChanged();
        }
    }

    public class RibbonPageGroupCollection : UniqueCollection<RibbonPageGroup>
    {
        private readonly RibbonPage page;

        internal RibbonPageGroupCollection(RibbonPage page)
        {
            this.page = page;
        }

        protected override void OnInsertComplete(int index, object value)
        {
            ((RibbonPageGroup)value).Page = page;
            page.OnChanged();
        }

        protected override void OnRemoveComplete(int index, object value)
        {
            ((RibbonPageGroup)value).Page = null;
            page.OnChanged();
        }

        protected override void OnClearComplete()
        {
            page.OnChanged();
        }
    }

    /// <summary>A page of the ribbon: its groups show when its header button is chosen.</summary>
    [ToolboxItem(false)]
    public class RibbonPage : Component
    {
        private string text = string.Empty;
        private bool visible = true;
        private Image image;

        public RibbonPage()
        {
            Groups = new RibbonPageGroupCollection(this);
        }

        public string Name { get; set; } = string.Empty;
        public object Tag { get; set; }
        public RibbonPageGroupCollection Groups { get; private set; }
        public RibbonControl Ribbon { get; internal set; }

        public string Text { get { return text; } set { text = value ?? string.Empty; Ribbon?.UpdateHeader(); } }
        public bool Visible { get { return visible; } set { visible = value; Ribbon?.OnPagesChanged(); } }
        public Image Image { get { return image; } set { image = value; Ribbon?.UpdateHeader(); } }

        internal void OnChanged()
        {
            Ribbon?.OnPageChanged(this);
        }
    }

    public class RibbonPageCollection : UniqueCollection<RibbonPage>
    {
        private readonly RibbonControl ribbon;

        internal RibbonPageCollection(RibbonControl ribbon)
        {
            this.ribbon = ribbon;
        }

        internal bool Contains(RibbonPage page)
        {
            return List.Contains(page);
        }

        protected override void OnInsertComplete(int index, object value)
        {
            ((RibbonPage)value).Ribbon = ribbon;
            ribbon.OnPagesChanged();
        }

        protected override void OnRemoveComplete(int index, object value)
        {
            ((RibbonPage)value).Ribbon = null;
            ribbon.OnPagesChanged();
        }

        protected override void OnClear()
        {
            foreach (RibbonPage page in InnerList) page.Ribbon = null;
        }

        protected override void OnClearComplete()
        {
            ribbon.OnPagesChanged();
        }
    }

    /// <summary>
    /// The ribbon: a header strip (application button, quick access items, a button per visible page, the page header
    /// items on the right) over the groups of the selected page. Its items live in its own bar manager.
    /// </summary>
    public class RibbonControl : Control, ISupportInitialize, ILinksOwner
    {
        private const int CaptionHeight = 18;
        private readonly BarManager manager = new BarManager();
        private readonly ToolStrip header = new ToolStrip { GripStyle = ToolStripGripStyle.Hidden, Dock = DockStyle.Top, ShowItemToolTips = true };
        private readonly FlowLayoutPanel content = new FlowLayoutPanel { Dock = DockStyle.Fill, WrapContents = false, AutoScroll = true, Padding = new Padding(2) };
        private readonly ToolStripButton applicationButton = new ToolStripButton("开始") { Font = new Font(Control.DefaultFont, FontStyle.Bold) };
        private RibbonPage selectedPage;
        private RibbonStatusBar statusBar;
        private int initCount;

        public event EventHandler ApplicationButtonClick;

        public RibbonControl()
        {
            Pages = new RibbonPageCollection(this);
            PageHeaderItemLinks = new BarItemLinkCollection(this, LinkHost.ToolBar);
            Toolbar = new RibbonQuickAccessToolbar(this);
            ExpandCollapseItem = new BarButtonItem { Name = "ExpandCollapseItem", Visibility = BarItemVisibility.Never };
            manager.Items.Add(ExpandCollapseItem);
            applicationButton.Click += (s, e) => ApplicationButtonClick?.Invoke(this, EventArgs.Empty);
            Controls.Add(content);
            Controls.Add(header);
            Dock = DockStyle.Top;
            UpdateHeader();
            UpdateHeight();
        }

        public RibbonPageCollection Pages { get; private set; }
        public BarItemLinkCollection PageHeaderItemLinks { get; private set; }
        public RibbonQuickAccessToolbar Toolbar { get; private set; }
        public BarItem ExpandCollapseItem { get; private set; }
        public BarItems Items { get { return manager.Items; } }
        public BarManager Manager { get { return manager; } }
        public int MaxItemId { get; set; }
        public RibbonControlStyle RibbonStyle { get; set; }
        public bool ShowToolbarCustomizeItem { get; set; } = true;
        public bool AutoHideEmptyItems { get; set; }
        public object Images { get { return manager.Images; } set { manager.Images = value; } }

        public RibbonStatusBar StatusBar
        {
            get { return statusBar; }
            set
            {
                statusBar = value;
                if (value != null && value.Ribbon != this) value.Ribbon = this;
            }
        }

        public RibbonPage SelectedPage
        {
            get { return selectedPage; }
            set
            {
                if (value == selectedPage || (value != null && !Pages.Contains(value))) return;
                selectedPage = value;
                UpdateHeader();
                UpdateContent();
            }
        }

        public void BeginInit()
        {
            initCount++;
        }

        public void EndInit()
        {
            if (initCount > 0) initCount--;
            OnPagesChanged();
        }

        private IEnumerable<RibbonPage> VisiblePages { get { return Pages.Cast<RibbonPage>().Where(p => p.Visible); } }

        /// <summary>Keeps a visible page selected and shows the header and the groups again.</summary>
        internal void OnPagesChanged()
        {
            if (initCount > 0) return;
            if (selectedPage == null || !Pages.Contains(selectedPage) || !selectedPage.Visible)
            {
                selectedPage = VisiblePages.FirstOrDefault();
            }
            UpdateHeader();
            UpdateContent();
        }

        internal void OnPageChanged(RibbonPage page)
        {
            if (initCount == 0 && page == selectedPage) UpdateContent();
        }

        void ILinksOwner.OnLinksChanged()
        {
            UpdateHeader();
        }

        /// <summary>Builds the header strip: application button, quick access items, page buttons, page header items.</summary>
        internal void UpdateHeader()
        {
            if (initCount > 0) return;
            header.SuspendLayout();
            header.Items.Clear();
            header.Items.Add(applicationButton);
            foreach (var item in Toolbar.ItemLinks.CreateStripItems()) header.Items.Add(item);
            header.Items.Add(new ToolStripSeparator());
            foreach (var page in VisiblePages)
            {
                var target = page;
                var button = new ToolStripButton(page.Text, page.Image) { Checked = page == selectedPage, Tag = page };
                button.Click += (s, e) => SelectedPage = target;
                header.Items.Add(button);
            }
            foreach (var item in PageHeaderItemLinks.CreateStripItems())
            {
                item.Alignment = ToolStripItemAlignment.Right;
                header.Items.Add(item);
            }
            header.ResumeLayout();
        }

        /// <summary>Shows the groups of the selected page, each as a tool strip with its caption below.</summary>
        private void UpdateContent()
        {
            if (initCount > 0) return;
            content.SuspendLayout();
            foreach (Control old in content.Controls.Cast<Control>().ToList()) old.Dispose();
            content.Controls.Clear();
            if (selectedPage != null)
            {
                foreach (RibbonPageGroup group in selectedPage.Groups)
                {
                    if (!group.Visible || (AutoHideEmptyItems && group.ItemLinks.Count == 0)) continue;
                    content.Controls.Add(CreateGroupPanel(group));
                }
            }
            content.ResumeLayout();
            UpdateHeight();
        }

        private static Control CreateGroupPanel(RibbonPageGroup group)
        {
            var strip = new ToolStrip { GripStyle = ToolStripGripStyle.Hidden, Dock = DockStyle.Fill, AutoSize = false, ShowItemToolTips = true, CanOverflow = false };
            group.ItemLinks.Fill(strip.Items);
            var caption = new Label { Text = group.Text, Dock = DockStyle.Bottom, Height = CaptionHeight, TextAlign = ContentAlignment.MiddleCenter, ForeColor = SystemColors.GrayText };
            var preferred = StripSize.Of(strip);
            int height = Math.Max(preferred.Height, 64);
            var panel = new Panel { BorderStyle = BorderStyle.FixedSingle, Margin = new Padding(1) };
            panel.Size = new Size(Math.Max(preferred.Width, caption.PreferredWidth + 8) + 2, height + CaptionHeight + 2);
            panel.Controls.Add(strip);
            panel.Controls.Add(caption);
            return panel;
        }

        private void UpdateHeight()
        {
            int groups = content.Controls.Count == 0 ? 0 : content.Controls.Cast<Control>().Max(c => c.Height) + content.Padding.Vertical + 2;
            content.Visible = groups > 0;
            int height = StripSize.Of(header).Height + groups;
            if (Height != height) Height = height;
        }
    }

    /// <summary>The status bar of a ribbon form: a StatusStrip of its item links at the bottom of the form.</summary>
    public class RibbonStatusBar : Control, ILinksOwner
    {
        private readonly StatusStrip strip = new StatusStrip { SizingGrip = false, Dock = DockStyle.Fill, ShowItemToolTips = true };
        private RibbonControl ribbon;

        public RibbonStatusBar()
        {
            ItemLinks = new BarItemLinkCollection(this, LinkHost.StatusBar);
            Controls.Add(strip);
            Dock = DockStyle.Bottom;
            Height = StripSize.Of(strip).Height;
        }

        public BarItemLinkCollection ItemLinks { get; private set; }

        public RibbonControl Ribbon
        {
            get { return ribbon; }
            set
            {
                ribbon = value;
                if (value != null && value.StatusBar != this) value.StatusBar = this;
            }
        }

        void ILinksOwner.OnLinksChanged()
        {
            strip.SuspendLayout();
            ItemLinks.Fill(strip.Items);
            strip.ResumeLayout();
            Height = StripSize.Of(strip).Height;
        }
    }

    /// <summary>An item of a gallery; its Tag is what a click hands on (the skin name in the skin gallery).</summary>
    public class GalleryItem
    {
        public string Caption { get; set; } = string.Empty;
        public object Tag { get; set; }
        internal bool Checked { get; set; }
    }

    public class GalleryItemEventArgs : EventArgs
    {
        public GalleryItemEventArgs(GalleryItem item)
        {
            Item = item;
        }

        public GalleryItem Item { get; private set; }
    }

    public class GalleryItemClickEventArgs : GalleryItemEventArgs
    {
        public GalleryItemClickEventArgs(GalleryItem item) : base(item)
        {
        }
    }

    public delegate void GalleryItemClickEventHandler(object sender, GalleryItemClickEventArgs e);
}

namespace DevExpress.XtraBars
{
    /// <summary>A gallery on a bar or ribbon group: a drop-down button listing its items; a click raises GalleryItemClick.</summary>
    public class RibbonGalleryBarItem : BarItem
    {
        internal readonly List<GalleryItem> GalleryItems = new List<GalleryItem>();

        public event GalleryItemClickEventHandler GalleryItemClick;

        /// <summary>What a click on a gallery item does besides raising GalleryItemClick (the skin gallery applies the skin).</summary>
        internal Action<GalleryItem> ItemChosen { get; set; }

        internal override ToolStripItem CreateStripItem(BarItemLink link)
        {
            ToolStripDropDownItem item = link.Host == LinkHost.Menu ? (ToolStripDropDownItem)new ToolStripMenuItem() : new ToolStripDropDownButton();
            item.DropDownOpening += (s, e) => FillDropDown(item);
            item.DropDownItems.Add(new ToolStripMenuItem("..."));
            return item;
        }

        private void FillDropDown(ToolStripDropDownItem item)
        {
            item.DropDownItems.Clear();
            foreach (var galleryItem in GalleryItems)
            {
                var chosen = galleryItem;
                var menuItem = new ToolStripMenuItem(galleryItem.Caption) { Checked = galleryItem.Checked };
                menuItem.Click += (s, e) => OnGalleryItemClick(chosen);
                item.DropDownItems.Add(menuItem);
            }
        }

        internal void OnGalleryItemClick(GalleryItem item)
        {
            foreach (var other in GalleryItems) other.Checked = other == item;
            ItemChosen?.Invoke(item);
            GalleryItemClick?.Invoke(this, new GalleryItemClickEventArgs(item));
        }
    }
}

namespace DevExpress.XtraBars.Helpers
{
    /// <summary>Fills a gallery with the registered skins; choosing one applies it to the default look and feel.</summary>
    public static class SkinHelper
    {
        public static void InitSkinGallery(RibbonGalleryBarItem galleryItem, bool useDefaultCustomization)
        {
            galleryItem.GalleryItems.Clear();
            foreach (var name in Skins.SkinManager.SkinNames)
            {
                galleryItem.GalleryItems.Add(new GalleryItem { Caption = name, Tag = name, Checked = name == UserLookAndFeel.Default.SkinName });
            }
            galleryItem.ItemChosen = item => UserLookAndFeel.Default.SetSkinStyle((string)item.Tag);
        }
    }
}

namespace DevExpress.Skins
{
    public static class SkinHelper
    {
        public static void InitSkinGallery(XtraBars.RibbonGalleryBarItem galleryItem, bool useDefaultCustomization)
        {
            XtraBars.Helpers.SkinHelper.InitSkinGallery(galleryItem, useDefaultCustomization);
        }
    }
}
