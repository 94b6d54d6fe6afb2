// Stand-in for DevExpress WinForms: namespace DevExpress.XtraTabbedMdi (the tabbed MDI manager and its pages), as far
// as the program's files use it. The MDI children of the parent form fill its MDI client area without borders; a tab
// strip above them has a tab per child: choosing a tab activates the child, activating a child selects its tab, the
// close button or a middle click on a tab closes the child, and a child that closes takes its tab away.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraTab;
using DevExpress.XtraTab.ViewInfo;

namespace DevExpress.XtraTabbedMdi
{
    public enum CloseTabOnMiddleClick { Default, OnMouseDown, OnMouseUp, Never }
    public enum FloatPageDragMode { Default, Preview, FullWindow }

    public class MdiTabPageEventArgs : EventArgs
    {
        public MdiTabPageEventArgs(XtraMdiTabPage page)
        {
            Page = page;
        }

        public XtraMdiTabPage Page { get; private set; }
    }

    public delegate void MdiTabPageEventHandler(object sender, MdiTabPageEventArgs e);

    /// <summary>The tab of an MDI child.</summary>
    public class XtraMdiTabPage : IXtraTabPage
    {
        private readonly XtraTabbedMdiManager manager;
        private string text;
        private Image image;
        private bool pageVisible = true;

        internal XtraMdiTabPage(XtraTabbedMdiManager manager, Form child)
        {
            this.manager = manager;
            MdiChild = child;
            text = child.Text;
        }

        public Form MdiChild { get; private set; }
        public DefaultBoolean ShowCloseButton { get; set; } = DefaultBoolean.Default;
        public DefaultBoolean AllowGlyphSkinning { get; set; } = DefaultBoolean.Default;
        public string Text { get { return text; } set { text = value ?? string.Empty; Update(); } }
        public Image Image { get { return image; } set { image = value; Update(); } }
        public bool PageVisible { get { return pageVisible; } set { pageVisible = value; Update(); } }

        /// <summary>Shows the page's header again.</summary>
        public void Update()
        {
            manager.Strip.Invalidate();
        }
    }

    /// <summary>The pages of the tabbed MDI manager, in the order the children were opened.</summary>
    public class XtraMdiTabPageCollection : ReadOnlyCollectionBase
    {
        public XtraMdiTabPage this[int index] { get { return (XtraMdiTabPage)InnerList[index]; } }
        public XtraMdiTabPage this[Form child] { get { return InnerList.Cast<XtraMdiTabPage>().FirstOrDefault(p => p.MdiChild == child); } }

        public int IndexOf(XtraMdiTabPage page)
        {
            return InnerList.IndexOf(page);
        }

        internal void Add(XtraMdiTabPage page)
        {
            InnerList.Add(page);
        }

        internal void Remove(XtraMdiTabPage page)
        {
            InnerList.Remove(page);
        }
    }

    /// <summary>Shows the MDI children of MdiParent as tabs (see the file's head).</summary>
    public class XtraTabbedMdiManager : Component, ISupportInitialize
    {
        private readonly XtraMdiTabPageCollection pages = new XtraMdiTabPageCollection();
        private Form mdiParent;
        private MdiClient client;
        private XtraMdiTabPage selectedPage;

        public event EventHandler SelectedPageChanged;
        public event MdiTabPageEventHandler PageAdded;
        public event MouseEventHandler MouseDown;

        public XtraTabbedMdiManager()
        {
            Strip = new MdiTabStrip(this);
        }

        public XtraTabbedMdiManager(IContainer container) : this()
        {
            container?.Add(this);
        }

        public XtraMdiTabPageCollection Pages { get { return pages; } }
        public ClosePageButtonShowMode ClosePageButtonShowMode { get; set; }
        public CloseTabOnMiddleClick CloseTabOnMiddleClick { get; set; }
        public DefaultBoolean FloatOnDoubleClick { get; set; } = DefaultBoolean.Default;
        public DefaultBoolean FloatOnDrag { get; set; } = DefaultBoolean.Default;
        public FloatPageDragMode FloatPageDragMode { get; set; }
        public TabButtons HeaderButtons { get; set; } = TabButtons.Default;
        public TabButtonShowMode HeaderButtonsShowMode { get; set; }
        public PinPageButtonShowMode PinPageButtonShowMode { get; set; }
        public DefaultBoolean ShowHeaderFocus { get; set; } = DefaultBoolean.Default;

        /// <summary>Whether a tab shows its form's icon (Default: yes).</summary>
        public DefaultBoolean UseFormIconAsPageImage { get; set; } = DefaultBoolean.Default;

        internal MdiTabStrip Strip { get; private set; }

        public Form MdiParent
        {
            get { return mdiParent; }
            set
            {
                if (mdiParent == value) return;
                if (mdiParent != null)
                {
                    mdiParent.ControlAdded -= OnParentControlAdded;
                    mdiParent.MdiChildActivate -= OnMdiChildActivate;
                    mdiParent.Controls.Remove(Strip);
                    AttachClient(null);
                }
                mdiParent = value;
                if (mdiParent == null) return;
                mdiParent.ControlAdded += OnParentControlAdded;
                mdiParent.MdiChildActivate += OnMdiChildActivate;
                mdiParent.Controls.Add(Strip);
                Strip.BringToFront();
                AttachClient(mdiParent.Controls.OfType<MdiClient>().FirstOrDefault());
            }
        }

        public XtraMdiTabPage SelectedPage
        {
            get { return selectedPage; }
            set
            {
                if (value == null || pages.IndexOf(value) < 0) return;
                if (value.MdiChild != mdiParent?.ActiveMdiChild) value.MdiChild.Activate();
                Select(value);
            }
        }

        /// <summary>The page whose header is at a point of the tab strip.</summary>
        public BaseTabHitInfo CalcHitInfo(Point point)
        {
            return new BaseTabHitInfo(Strip.PageAt(point));
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        private void OnParentControlAdded(object sender, ControlEventArgs e)
        {
            var mdi = e.Control as MdiClient;
            if (mdi != null) AttachClient(mdi);
        }

        private void AttachClient(MdiClient mdi)
        {
            if (client == mdi) return;
            if (client != null)
            {
                client.ControlAdded -= OnChildAdded;
                client.ControlRemoved -= OnChildRemoved;
            }
            client = mdi;
            if (client == null) return;
            client.ControlAdded += OnChildAdded;
            client.ControlRemoved += OnChildRemoved;
            foreach (var child in client.Controls.OfType<Form>()) AddPage(child);
        }

        private void OnChildAdded(object sender, ControlEventArgs e)
        {
            var child = e.Control as Form;
            if (child != null) AddPage(child);
        }

        private void OnChildRemoved(object sender, ControlEventArgs e)
        {
            var child = e.Control as Form;
            if (child != null) RemovePage(pages[child]);
        }

        private void AddPage(Form child)
        {
            if (pages[child] != null) return;
            child.FormBorderStyle = FormBorderStyle.None;
            child.Dock = DockStyle.Fill;
            var page = new XtraMdiTabPage(this, child);
            if (UseFormIconAsPageImage != DefaultBoolean.False && child.Icon != null) page.Image = IconImage(child.Icon);
            child.TextChanged += OnChildTextChanged;
            child.Disposed += OnChildDisposed;
            pages.Add(page);
            Select(page);
            Strip.Invalidate();
            PageAdded?.Invoke(this, new MdiTabPageEventArgs(page));
        }

        private Image IconImage(Icon icon)
        {
            try
            {
                return new Icon(icon, 16, 16).ToBitmap();
            }
            catch (Exception)
            {
                return null;
            }
        }

        private void RemovePage(XtraMdiTabPage page)
        {
            if (page == null) return;
            int index = pages.IndexOf(page);
            page.MdiChild.TextChanged -= OnChildTextChanged;
            page.MdiChild.Disposed -= OnChildDisposed;
            pages.Remove(page);
            if (selectedPage == page)
            {
                selectedPage = null;
                var next = pages.Count == 0 ? null : pages[Math.Min(index, pages.Count - 1)];
                if (next != null && !mdiParent.Disposing) SelectedPage = next; // closing the parent: no child to activate
                else SelectedPageChanged?.Invoke(this, EventArgs.Empty);
            }
            Strip.Invalidate();
        }

        private void OnChildTextChanged(object sender, EventArgs e)
        {
            var page = pages[(Form)sender];
            if (page != null) page.Text = ((Form)sender).Text;
        }

        private void OnChildDisposed(object sender, EventArgs e)
        {
            RemovePage(pages[(Form)sender]);
        }

        private void OnMdiChildActivate(object sender, EventArgs e)
        {
            var active = mdiParent.ActiveMdiChild;
            if (active != null) Select(pages[active]);
        }

        private void Select(XtraMdiTabPage page)
        {
            if (page == null || page == selectedPage) return;
            selectedPage = page;
            page.MdiChild.BringToFront();
            Strip.Invalidate();
            SelectedPageChanged?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>Closes the child of a page as its close button does.</summary>
        internal void ClosePage(XtraMdiTabPage page)
        {
            page?.MdiChild.Close();
        }

        internal void OnStripMouseDown(MouseEventArgs e)
        {
            var page = Strip.PageAt(e.Location);
            if (page != null && e.Button == MouseButtons.Middle && CloseTabOnMiddleClick != CloseTabOnMiddleClick.Never)
            {
                ClosePage(page);
                return;
            }
            if (page != null && e.Button != MouseButtons.Middle) SelectedPage = page;
            MouseDown?.Invoke(this, e);
        }

        internal bool ShowsCloseButton(XtraMdiTabPage page)
        {
            if (page.ShowCloseButton == DefaultBoolean.False) return false;
            switch (ClosePageButtonShowMode)
            {
                case ClosePageButtonShowMode.InTabControlHeader: return false;
                case ClosePageButtonShowMode.InAllTabPageHeaders:
                case ClosePageButtonShowMode.InAllTabPagesAndTabControlHeader: return true;
                default: return page == selectedPage;
            }
        }

        internal bool ShowsHeaderCloseButton
        {
            get
            {
                return ClosePageButtonShowMode == ClosePageButtonShowMode.InTabControlHeader
                    || ClosePageButtonShowMode == ClosePageButtonShowMode.InAllTabPagesAndTabControlHeader
                    || ClosePageButtonShowMode == ClosePageButtonShowMode.InActiveTabPageAndTabControlHeader;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) MdiParent = null;
            base.Dispose(disposing);
        }
    }

    /// <summary>The header strip of the tabbed MDI manager: a tab per visible page, the selected one raised.</summary>
    internal sealed class MdiTabStrip : Control
    {
        private const int CloseSize = 14;
        private readonly XtraTabbedMdiManager manager;

        public MdiTabStrip(XtraTabbedMdiManager manager)
        {
            this.manager = manager;
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint | ControlStyles.ResizeRedraw, true);
            Dock = DockStyle.Top;
            Height = 26;
            TabStop = false;
        }

        private Rectangle HeaderCloseBox { get { return new Rectangle(Width - CloseSize - 6, (Height - CloseSize) / 2, CloseSize, CloseSize); } }

        /// <summary>The header rectangles of the visible pages, left to right.</summary>
        private List<KeyValuePair<XtraMdiTabPage, Rectangle>> TabLayout()
        {
            var result = new List<KeyValuePair<XtraMdiTabPage, Rectangle>>();
            int x = 2;
            foreach (XtraMdiTabPage page in manager.Pages)
            {
                if (!page.PageVisible) continue;
                int width = TextRenderer.MeasureText(page.Text, Font).Width + 16;
                if (page.Image != null) width += 20;
                if (manager.ShowsCloseButton(page)) width += CloseSize + 4;
                result.Add(new KeyValuePair<XtraMdiTabPage, Rectangle>(page, new Rectangle(x, 3, width, Height - 3)));
                x += width + 1;
            }
            return result;
        }

        private static Rectangle CloseBox(Rectangle tab)
        {
            return new Rectangle(tab.Right - CloseSize - 4, tab.Top + (tab.Height - CloseSize) / 2, CloseSize, CloseSize);
        }

        internal XtraMdiTabPage PageAt(Point point)
        {
            return TabLayout().Where(t => t.Value.Contains(point)).Select(t => t.Key).FirstOrDefault();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            var g = e.Graphics;
            g.Clear(SystemColors.Control);
            using (var line = new Pen(SystemColors.ControlDark)) g.DrawLine(line, 0, Height - 1, Width, Height - 1);
            foreach (var tab in TabLayout())
            {
                var page = tab.Key;
                var r = tab.Value;
                bool selected = page == manager.SelectedPage;
                g.FillRectangle(selected ? SystemBrushes.Window : SystemBrushes.ControlLight, r);
                using (var border = new Pen(SystemColors.ControlDark)) g.DrawRectangle(border, r.X, r.Y, r.Width - 1, r.Height);
                int x = r.X + 8;
                if (page.Image != null)
                {
                    g.DrawImage(page.Image, new Rectangle(x, r.Y + (r.Height - 16) / 2, 16, 16));
                    x += 20;
                }
                var font = selected ? new Font(Font, FontStyle.Bold) : Font;
                TextRenderer.DrawText(g, page.Text, font, new Rectangle(x, r.Y, r.Right - x, r.Height), SystemColors.ControlText, TextFormatFlags.VerticalCenter | TextFormatFlags.Left);
                if (manager.ShowsCloseButton(page)) DrawClose(g, CloseBox(r));
            }
            if (manager.ShowsHeaderCloseButton && manager.SelectedPage != null) DrawClose(g, HeaderCloseBox);
        }

        private void DrawClose(Graphics g, Rectangle box)
        {
            TextRenderer.DrawText(g, "×", Font, box, SystemColors.ControlText, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            manager.OnStripMouseDown(e);
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            if (e.Button != MouseButtons.Left) return;
            if (manager.ShowsHeaderCloseButton && HeaderCloseBox.Contains(e.Location))
            {
                manager.ClosePage(manager.SelectedPage);
                return;
            }
            foreach (var tab in TabLayout())
            {
                if (manager.ShowsCloseButton(tab.Key) && CloseBox(tab.Value).Contains(e.Location))
                {
                    manager.ClosePage(tab.Key);
                    return;
                }
            }
        }
    }
}
