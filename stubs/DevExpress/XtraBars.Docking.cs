// Stand-in for DevExpress WinForms: namespaces DevExpress.XtraBars.Docking and DevExpress.XtraBars.Docking.Helpers
// (dock manager, dock panels and their control containers), as far as the program's files use them. A dock panel is a
// panel docked to a side of the form with a caption bar: its pin button collapses it to a thin strip (auto hide) and
// back, its close button raises ClosingPanel and hides the panel unless a handler cancels.
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Utils.Menu;
using DevExpress.XtraBars.Docking.Helpers;

namespace DevExpress.XtraBars.Docking
{
    public enum DockingStyle { Float, Top, Bottom, Left, Right, Fill }
    public enum DockVisibility { Visible, Hidden, AutoHide }

    public class DockPanelEventArgs : EventArgs
    {
        public DockPanelEventArgs(DockPanel panel)
        {
            Panel = panel;
        }

        public DockPanel Panel { get; private set; }
    }

    public class DockPanelCancelEventArgs : DockPanelEventArgs
    {
        public DockPanelCancelEventArgs(DockPanel panel) : base(panel)
        {
        }

        public bool Cancel { get; set; }
    }

    public delegate void DockPanelCancelEventHandler(object sender, DockPanelCancelEventArgs e);

    /// <summary>The panels of a dock manager.</summary>
    public class DockPanelCollection : UniqueCollection<DockPanel>
    {
        private readonly DockManager manager;

        internal DockPanelCollection(DockManager manager)
        {
            this.manager = manager;
        }

        protected override void OnInsertComplete(int index, object value)
        {
            ((DockPanel)value).DockManager = manager;
        }
    }

    /// <summary>The dock panels of a form.</summary>
    public class DockManager : Component, ISupportInitialize
    {
        public DockManager()
        {
            RootPanels = new DockPanelCollection(this);
        }

        public DockManager(IContainer container) : this()
        {
            container?.Add(this);
        }

        public ContainerControl Form { get; set; }
        public IDXMenuManager MenuManager { get; set; }
        public DockPanelCollection RootPanels { get; private set; }
        public StringUniqueCollection TopZIndexControls { get; } = new StringUniqueCollection();

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }

    /// <summary>The client area of a dock panel (below its caption).</summary>
    public class ControlContainer : Panel
    {
        public ControlContainer()
        {
            Dock = DockStyle.Fill;
        }
    }

    /// <summary>A panel docked to a side of the form with a caption, a pin (auto hide) and a close button.</summary>
    public class DockPanel : Panel
    {
        private const int CaptionHeight = 22, CollapsedSize = 24;
        private DockingStyle dock = DockingStyle.Left;
        private DockVisibility visibility = DockVisibility.Visible;
        private Size originalSize = new Size(200, 200);
        private bool expanded;

        public event DockPanelCancelEventHandler ClosingPanel;

        public DockPanel()
        {
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint, true);
            Padding = new Padding(2, CaptionHeight, 2, 2);
            base.Dock = DockStyle.Left;
        }

        public Guid ID { get; set; } = Guid.NewGuid();
        public DockManager DockManager { get; internal set; }

        public Size OriginalSize
        {
            get { return originalSize; }
            set
            {
                originalSize = value;
                ApplySize();
            }
        }

        public new DockingStyle Dock
        {
            get { return dock; }
            set
            {
                dock = value;
                switch (value)
                {
                    case DockingStyle.Top: base.Dock = DockStyle.Top; break;
                    case DockingStyle.Bottom: base.Dock = DockStyle.Bottom; break;
                    case DockingStyle.Right: base.Dock = DockStyle.Right; break;
                    case DockingStyle.Fill: base.Dock = DockStyle.Fill; break;
                    case DockingStyle.Float: base.Dock = DockStyle.None; break;
                    default: base.Dock = DockStyle.Left; break;
                }
                ApplySize();
            }
        }

        public DockVisibility Visibility
        {
            get { return visibility; }
            set
            {
                if (visibility == value) return;
                visibility = value;
                expanded = false;
                Visible = value != DockVisibility.Hidden;
                ApplySize();
            }
        }

        /// <summary>Closes the panel as its close button does: ClosingPanel may cancel, else it is hidden.</summary>
        public void Close()
        {
            var e = new DockPanelCancelEventArgs(this);
            ClosingPanel?.Invoke(this, e);
            if (e.Cancel) return;
            Visibility = DockVisibility.Hidden;
        }

        private bool Collapsed { get { return visibility == DockVisibility.AutoHide && !expanded; } }
        private bool Horizontal { get { return dock == DockingStyle.Top || dock == DockingStyle.Bottom; } }

        private void ApplySize()
        {
            foreach (Control child in Controls) child.Visible = !Collapsed;
            if (Horizontal) Height = Collapsed ? CollapsedSize : originalSize.Height;
            else if (dock != DockingStyle.Fill) Width = Collapsed ? CollapsedSize : originalSize.Width;
            Invalidate();
        }

        private Rectangle CloseBox { get { return new Rectangle(Width - 20, 3, 16, 16); } }
        private Rectangle PinBox { get { return new Rectangle(Width - 38, 3, 16, 16); } }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            var g = e.Graphics;
            using (var border = new Pen(SystemColors.ControlDark)) g.DrawRectangle(border, 0, 0, Width - 1, Height - 1);
            if (Collapsed)
            {
                using (var format = new StringFormat { FormatFlags = Horizontal ? 0 : StringFormatFlags.DirectionVertical })
                {
                    g.DrawString(Text, Font, SystemBrushes.ControlText, new RectangleF(4, 4, Width - 8, Height - 8), format);
                }
                return;
            }
            var caption = new Rectangle(1, 1, Width - 2, CaptionHeight - 2);
            g.FillRectangle(SystemBrushes.ControlLight, caption);
            TextRenderer.DrawText(g, Text, Font, new Rectangle(6, 1, Width - 50, CaptionHeight - 2), SystemColors.ControlText, TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
            TextRenderer.DrawText(g, visibility == DockVisibility.AutoHide ? "○" : "●", Font, PinBox, SystemColors.ControlText, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
            TextRenderer.DrawText(g, "×", Font, CloseBox, SystemColors.ControlText, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            if (e.Button != MouseButtons.Left) return;
            if (Collapsed)
            {
                expanded = true;
                ApplySize();
            }
            else if (CloseBox.Contains(e.Location)) Close();
            else if (PinBox.Contains(e.Location)) Visibility = visibility == DockVisibility.AutoHide ? DockVisibility.Visible : DockVisibility.AutoHide;
            else if (expanded && e.Y < CaptionHeight)
            {
                expanded = false;
                ApplySize();
            }
        }
    }
}

namespace DevExpress.XtraBars.Docking.Helpers
{
    /// <summary>A list of strings without repeats.</summary>
    public class StringUniqueCollection : UniqueCollection<string>
    {
    }
}
