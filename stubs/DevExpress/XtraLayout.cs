// Stand-in for DevExpress WinForms: namespace DevExpress.XtraLayout (layout control, groups, control items, empty
// space items), as far as the program's files use it. The layout control places each item's control in the item's
// bounds (as the designer stored them), its caption beside it; items that reach the right or bottom edge of the
// root group stretch with the control.
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;

namespace DevExpress.XtraLayout
{
    /// <summary>Spacing of a layout item (note the DevExpress order: left, right, top, bottom).</summary>
    public struct Padding
    {
        public Padding(int all) : this(all, all, all, all)
        {
        }

        public Padding(int left, int right, int top, int bottom)
        {
            Left = left;
            Right = right;
            Top = top;
            Bottom = bottom;
        }

        public int Left { get; set; }
        public int Right { get; set; }
        public int Top { get; set; }
        public int Bottom { get; set; }
    }

    public abstract class BaseLayoutItem : Component, ISupportInitialize
    {
        private string text = string.Empty;

        public string Name { get; set; } = string.Empty;
        public Point Location { get; set; }
        public Size Size { get; set; }
        public Padding Padding { get; set; } = new Padding(5);
        public bool TextVisible { get; set; } = true;
        public Size TextSize { get; set; }
        public Locations TextLocation { get; set; }
        public bool AllowHotTrack { get; set; } = true;
        public bool Visible { get; set; } = true;
        public AppearanceObject AppearanceItemCaption { get; } = new AppearanceObject();
        public AppearanceObject PaintAppearanceItemCaption { get { return AppearanceItemCaption; } }
        public LayoutControlGroup Parent { get; internal set; }

        public string Text
        {
            get { return text; }
            set
            {
                text = value ?? string.Empty;
                Owner?.Invalidate();
            }
        }

        internal Rectangle Bounds { get { return new Rectangle(Location, Size); } }

        internal LayoutControl Owner
        {
            get
            {
                var group = this as LayoutControlGroup ?? Parent;
                while (group != null && group.Parent != null) group = group.Parent;
                return group == null ? null : group.LayoutControl;
            }
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
            Owner?.PerformLayout();
        }
    }

    public class EmptySpaceItem : BaseLayoutItem
    {
    }

    /// <summary>An item that shows a control with its caption.</summary>
    public class LayoutControlItem : BaseLayoutItem
    {
        private Control control;

        public Control Control
        {
            get { return control; }
            set
            {
                control = value;
                Owner?.PerformLayout();
            }
        }

    }

    public class LayoutGroupItemCollection : CollectionBase
    {
        private readonly LayoutControlGroup owner;

        public LayoutGroupItemCollection(LayoutControlGroup owner)
        {
            this.owner = owner;
        }

        public BaseLayoutItem this[int index] { get { return (BaseLayoutItem)List[index]; } }

        public int Add(BaseLayoutItem item)
        {
            return List.Add(item);
        }

        public void AddRange(BaseLayoutItem[] items)
        {
            foreach (var item in items) List.Add(item);
        }

        public void Remove(BaseLayoutItem item)
        {
            List.Remove(item);
        }

        protected override void OnInsertComplete(int index, object value)
        {
            ((BaseLayoutItem)value).Parent = owner;
            owner.Owner?.PerformLayout();
        }

        protected override void OnRemoveComplete(int index, object value)
        {
            ((BaseLayoutItem)value).Parent = null;
            owner.Owner?.PerformLayout();
        }
    }

    public class LayoutControlGroup : BaseLayoutItem
    {
        public LayoutControlGroup()
        {
            Items = new LayoutGroupItemCollection(this);
        }

        public LayoutGroupItemCollection Items { get; private set; }
        public DefaultBoolean EnableIndentsWithoutBorders { get; set; } = DefaultBoolean.Default;
        public bool GroupBordersVisible { get; set; } = true;

        internal LayoutControl LayoutControl { get; set; }
    }

    /// <summary>Lays out its controls by the items of its Root group.</summary>
    public class LayoutControl : Panel, ISupportInitialize, IStyleController
    {
        private LayoutControlGroup root;
        private int initCount;

        public LayoutControl()
        {
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint, true);
            Root = new LayoutControlGroup { Name = "Root" };
        }

        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public bool AllowCustomizationMenu { get; set; } = true;

        public LayoutControlGroup Root
        {
            get { return root; }
            set
            {
                if (root != null) root.LayoutControl = null;
                root = value;
                if (root != null) root.LayoutControl = this;
                PerformLayout();
            }
        }

        public void BeginInit()
        {
            initCount++;
        }

        public void EndInit()
        {
            if (initCount > 0) initCount--;
            PerformLayout();
            Invalidate();
        }

        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);
            if (initCount > 0 || root == null) return;
            int dx = Width - root.Size.Width, dy = Height - root.Size.Height;
            foreach (LayoutControlItem item in ControlItems(root))
            {
                if (item.Control == null) continue;
                var r = Stretched(item.Bounds, dx, dy);
                var caption = CaptionBounds(item, r);
                if (!caption.IsEmpty)
                {
                    if (item.TextLocation == Locations.Top) r = Rectangle.FromLTRB(r.Left, caption.Bottom, r.Right, r.Bottom);
                    else r = Rectangle.FromLTRB(caption.Right + 5, r.Top, r.Right, r.Bottom);
                }
                var pad = item.Padding;
                item.Control.Bounds = Rectangle.FromLTRB(r.Left + pad.Left, r.Top + pad.Top, Math.Max(r.Left + pad.Left, r.Right - pad.Right), Math.Max(r.Top + pad.Top, r.Bottom - pad.Bottom));
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (root == null) return;
            int dx = Width - root.Size.Width, dy = Height - root.Size.Height;
            foreach (LayoutControlItem item in ControlItems(root))
            {
                var caption = CaptionBounds(item, Stretched(item.Bounds, dx, dy));
                if (caption.IsEmpty) continue;
                var appearance = item.AppearanceItemCaption;
                TextRenderer.DrawText(e.Graphics, item.Text, appearance.GetFont(Font), caption, appearance.GetForeColor(ForeColor),
                    TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine | TextFormatFlags.NoPrefix | TextFormatFlags.EndEllipsis);
            }
        }

        private Rectangle Stretched(Rectangle r, int dx, int dy)
        {
            if (r.Right >= root.Size.Width) r.Width = Math.Max(0, r.Width + dx);
            if (r.Bottom >= root.Size.Height) r.Height = Math.Max(0, r.Height + dy);
            return r;
        }

        private static Rectangle CaptionBounds(LayoutControlItem item, Rectangle r)
        {
            if (!item.TextVisible || item.Text.Length == 0) return Rectangle.Empty;
            var size = item.TextSize;
            if (item.TextLocation == Locations.Top) return new Rectangle(r.Left + item.Padding.Left, r.Top + item.Padding.Top, r.Width, size.Height);
            return new Rectangle(r.Left + item.Padding.Left, r.Top, size.Width, r.Height);
        }

        private static IEnumerable ControlItems(LayoutControlGroup group)
        {
            var result = new ArrayList();
            foreach (BaseLayoutItem item in group.Items)
            {
                if (!item.Visible) continue;
                var sub = item as LayoutControlGroup;
                if (sub != null) result.AddRange((ICollection)ControlItems(sub));
                else if (item is LayoutControlItem) result.Add(item);
            }
            return result;
        }
    }
}
