// Stand-in for DevExpress WinForms: namespaces DevExpress.XtraTab and DevExpress.XtraTab.ViewInfo (tab control and
// pages, their events and header settings; the hit info the tabbed MDI manager returns), as far as the program's
// files use them. The tab control is a WinForms TabControl; a page with PageVisible false is taken off its headers.
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;

namespace DevExpress.XtraTab
{
    [Flags]
    public enum TabButtons { None = 0, Prev = 1, Next = 2, Close = 4, Default = 8 }
    public enum TabButtonShowMode { Default, Always, WhenNeeded, Never }
    public enum ClosePageButtonShowMode { Default, InActiveTabPageHeader, InAllTabPageHeaders, InActiveTabPageAndTabControlHeader, InTabControlHeader, InAllTabPagesAndTabControlHeader, InActiveTabPageHeaderAndOnMouseHover }
    public enum PinPageButtonShowMode { Default, InActiveTabPageHeader, InAllTabPageHeaders, InActiveTabPageHeaderAndOnMouseHover }

    /// <summary>A tab page of a tab control or of the tabbed MDI manager.</summary>
    public interface IXtraTabPage
    {
        string Text { get; }
    }

    public class TabPageChangedEventArgs : EventArgs
    {
        public TabPageChangedEventArgs(XtraTabPage prevPage, XtraTabPage page)
        {
            PrevPage = prevPage;
            Page = page;
        }

        public XtraTabPage PrevPage { get; private set; }
        public XtraTabPage Page { get; private set; }
    }

    public delegate void TabPageChangedEventHandler(object sender, TabPageChangedEventArgs e);

    public class XtraTabPage : TabPage, IXtraTabPage
    {
        private bool pageVisible = true;

        public XtraTabPage()
        {
            UseVisualStyleBackColor = true;
        }

        internal XtraTabControl TabControl { get; set; }

        public bool PageVisible
        {
            get { return pageVisible; }
            set
            {
                if (pageVisible == value) return;
                pageVisible = value;
                TabControl?.SyncPages();
            }
        }
    }

    /// <summary>The pages of a tab control, visible or not, in their order.</summary>
    public class XtraTabPageCollection : UniqueCollection<XtraTabPage>
    {
        private readonly XtraTabControl owner;

        public XtraTabPageCollection(XtraTabControl owner)
        {
            this.owner = owner;
        }

        public void Insert(int index, XtraTabPage page)
        {
            if (List.Contains(page)) List.Remove(page);
            List.Insert(Math.Min(index, Count), page);
        }

        public bool Contains(XtraTabPage page)
        {
            return List.Contains(page);
        }

        public int IndexOf(XtraTabPage page)
        {
            return List.IndexOf(page);
        }

        protected override void OnInsertComplete(int index, object value)
        {
            ((XtraTabPage)value).TabControl = owner;
            owner.SyncPages();
        }

        protected override void OnRemoveComplete(int index, object value)
        {
            ((XtraTabPage)value).TabControl = null;
            owner.SyncPages();
        }

        protected override void OnClear()
        {
            foreach (XtraTabPage page in InnerList) page.TabControl = null;
        }

        protected override void OnClearComplete()
        {
            owner.SyncPages();
        }
    }

    /// <summary>Tab pages with headers; choosing a header (or SelectedTabPage) switches the page.</summary>
    public class XtraTabControl : TabControl, ISupportInitialize
    {
        private readonly XtraTabPageCollection pages;
        private XtraTabPage lastSelected, pendingSelected;
        private int syncing;

        public event TabPageChangedEventHandler SelectedPageChanged;

        public XtraTabControl()
        {
            pages = new XtraTabPageCollection(this);
        }

        public new XtraTabPageCollection TabPages { get { return pages; } }
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();

        /// <summary>The space around the pages (a look: kept, changes nothing).</summary>
        public new Padding Padding { get; set; }

        public XtraTabPage SelectedTabPage
        {
            get
            {
                int i = SelectedIndex;
                return i >= 0 && i < base.TabPages.Count ? base.TabPages[i] as XtraTabPage : null;
            }
            set
            {
                if (value != null && base.TabPages.Contains(value)) base.SelectedTab = value;
                else pendingSelected = value;
            }
        }

        public int SelectedTabPageIndex
        {
            get { return SelectedTabPage == null ? -1 : pages.IndexOf(SelectedTabPage); }
            set
            {
                if (value >= 0 && value < pages.Count) SelectedTabPage = pages[value];
            }
        }

        public void BeginInit()
        {
            syncing++;
        }

        /// <summary>Shows the pages the designer code added, without raising SelectedPageChanged.</summary>
        public void EndInit()
        {
            if (syncing > 0) syncing--;
            SyncPages();
            lastSelected = SelectedTabPage;
        }

        /// <summary>Shows the headers of the visible pages, in the collection's order.</summary>
        internal void SyncPages()
        {
            if (syncing > 0) return;
            var shown = base.TabPages;
            var wanted = new ArrayList();
            foreach (XtraTabPage page in pages)
            {
                if (page.PageVisible) wanted.Add(page);
            }
            bool same = shown.Count == wanted.Count;
            for (int i = 0; same && i < wanted.Count; i++) same = shown[i] == wanted[i];
            if (same)
            {
                if (pendingSelected != null && wanted.Contains(pendingSelected)) base.SelectedTab = pendingSelected;
                pendingSelected = null;
                return;
            }
            var selected = pendingSelected ?? SelectedTabPage;
            pendingSelected = null;
            syncing++;
            try
            {
                SuspendLayout();
                shown.Clear();
                foreach (XtraTabPage page in wanted) shown.Add(page);
                if (selected != null && wanted.Contains(selected)) base.SelectedTab = selected;
                ResumeLayout();
            }
            finally
            {
                syncing--;
            }
            RaiseIfChanged();
        }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            var page = e.Control as XtraTabPage;
            if (syncing == 0 && page != null && !pages.Contains(page)) pages.Add(page);
        }

        protected override void OnControlRemoved(ControlEventArgs e)
        {
            base.OnControlRemoved(e);
            var page = e.Control as XtraTabPage;
            if (syncing == 0 && page != null && page.PageVisible && pages.Contains(page)) pages.Remove(page);
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            if (syncing == 0) RaiseIfChanged();
        }

        private void RaiseIfChanged()
        {
            var current = SelectedTabPage;
            if (current == lastSelected) return;
            var prev = lastSelected;
            lastSelected = current;
            SelectedPageChanged?.Invoke(this, new TabPageChangedEventArgs(prev, current));
        }
    }
}

namespace DevExpress.XtraTab.ViewInfo
{
    /// <summary>What is at a point of a tab header strip.</summary>
    public class BaseTabHitInfo
    {
        public BaseTabHitInfo(IXtraTabPage page)
        {
            Page = page;
        }

        public IXtraTabPage Page { get; private set; }
        public bool IsValid { get { return Page != null; } }
    }
}
