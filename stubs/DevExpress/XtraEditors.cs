// Stand-in for DevExpress WinForms: the other controls of namespace DevExpress.XtraEditors (XtraForm, XtraMessageBox,
// LabelControl, SimpleButton, DropDownButton, GroupControl, PanelControl, SplitContainerControl, ListBoxControl),
// DevExpress.XtraEditors.Container.EditorContainer (base of the grid and tree controls), and the error provider
// and splash screen namespaces, as far as the program's files use them. Skins and paint options change nothing visible.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.Utils.Menu;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public enum LabelAutoSizeMode { Default, None, Horizontal, Vertical }
    public enum DropDownArrowStyle { Default, SplitButton, Show, Hide }
    public enum ImageLocation { Default, TopCenter, TopLeft, TopRight, MiddleCenter, MiddleLeft, MiddleRight, BottomCenter, BottomLeft, BottomRight }
    public enum SplitFixedPanel { None, Panel1, Panel2 }
    public enum SplitCollapsePanel { None, Panel1, Panel2 }

    /// <summary>A form with DevExpress appearance settings.</summary>
    public class XtraForm : Form
    {
        public AppearanceObject Appearance { get; } = new AppearanceObject();
    }

    /// <summary>Message boxes; Show returns the button the user chose.</summary>
    public static class XtraMessageBox
    {
        public static DialogResult Show(string text)
        {
            return MessageBox.Show(text);
        }

        public static DialogResult Show(string text, string caption)
        {
            return MessageBox.Show(text, caption);
        }

        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons)
        {
            return MessageBox.Show(text, caption, buttons);
        }

        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return MessageBox.Show(text, caption, buttons, icon);
        }
    }


    /// <summary>A label drawn with its appearance; by default it sizes itself to its text.</summary>
    public class LabelControl : BaseStyleControl
    {
        private LabelAutoSizeMode autoSizeMode = LabelAutoSizeMode.Default;

        public LabelControl()
        {
            SetStyle(ControlStyles.FixedHeight | ControlStyles.FixedWidth, false);
            BackColor = Color.Transparent;
            TabStop = false;
        }

        public AppearanceObject AppearanceDisabled { get; } = new AppearanceObject();

        public LabelAutoSizeMode AutoSizeMode
        {
            get { return autoSizeMode; }
            set
            {
                autoSizeMode = value;
                AdjustSize();
            }
        }

        protected override Size DefaultSize { get { return new Size(75, 14); } }

        public override Size GetPreferredSize(Size proposedSize)
        {
            // a form finalized without Dispose lays out again on the finalizer thread under Mono: measure only on the UI thread
            if (IsDisposed || Disposing || InvokeRequired) return Size;
            var font = Appearance.GetFont(Font);
            var pad = Padding.Size;
            if (autoSizeMode == LabelAutoSizeMode.Vertical)
            {
                var size = TextRenderer.MeasureText(Text, font, new Size(Math.Max(1, Width - pad.Width), int.MaxValue), TextFormatFlags.WordBreak | TextFormatFlags.NoPrefix);
                return new Size(Width, size.Height + pad.Height);
            }
            var s = TextRenderer.MeasureText(Text.Length == 0 ? " " : Text, font, Size.Empty, TextFormatFlags.NoPrefix);
            return new Size(s.Width + pad.Width, s.Height + pad.Height);
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            AdjustSize();
            Invalidate();
        }

        protected override void OnFontChanged(EventArgs e)
        {
            base.OnFontChanged(e);
            AdjustSize();
        }

        protected override void OnAppearanceChanged()
        {
            base.OnAppearanceChanged();
            AdjustSize();
        }

        protected override void OnPaddingChanged(EventArgs e)
        {
            base.OnPaddingChanged(e);
            AdjustSize();
        }

        protected override void OnParentChanged(EventArgs e)
        {
            base.OnParentChanged(e);
            AdjustSize();
        }

        protected override void SetBoundsCore(int x, int y, int width, int height, BoundsSpecified specified)
        {
            if (IsAutoSizing && Dock == DockStyle.None)
            {
                var size = GetPreferredSize(Size.Empty);
                if (autoSizeMode != LabelAutoSizeMode.Vertical) width = size.Width;
                height = size.Height;
            }
            base.SetBoundsCore(x, y, width, height, specified);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            var appearance = Enabled ? Appearance : AppearanceDisabled;
            var font = Appearance.GetFont(Font);
            var color = Enabled ? Appearance.GetForeColor(ForeColor) : AppearanceDisabled.GetForeColor(SystemColors.GrayText);
            var back = appearance.GetBackColor(Color.Empty);
            if (back != Color.Empty)
            {
                using (var brush = new SolidBrush(back)) e.Graphics.FillRectangle(brush, ClientRectangle);
            }
            var flags = Appearance.TextOptions.GetTextFormatFlags(HorzAlignment.Near);
            if (autoSizeMode == LabelAutoSizeMode.Vertical) flags = (flags & ~TextFormatFlags.SingleLine) | TextFormatFlags.WordBreak;
            var r = new Rectangle(Padding.Left, Padding.Top, Width - Padding.Horizontal, Height - Padding.Vertical);
            TextRenderer.DrawText(e.Graphics, Text, font, r, color, flags);
        }

        private bool IsAutoSizing
        {
            get { return autoSizeMode == LabelAutoSizeMode.Default || autoSizeMode == LabelAutoSizeMode.Horizontal || autoSizeMode == LabelAutoSizeMode.Vertical; }
        }

        private void AdjustSize()
        {
            if (IsAutoSizing && Dock == DockStyle.None) SetBounds(Left, Top, Width, Height, BoundsSpecified.Size);
        }
    }

    /// <summary>A push button: hosts a WinForms Button; a click raises Click.</summary>
    public class SimpleButton : BaseStyleControl
    {
        private readonly Button button;
        private Image image;
        private int imageIndex = -1;
        private object imageList;
        private ImageLocation imageLocation;

        public SimpleButton()
        {
            button = new Button { Dock = DockStyle.Fill, UseVisualStyleBackColor = true, TextImageRelation = TextImageRelation.ImageBeforeText };
            SetInnerControl(button);
        }

        public Image Image { get { return image; } set { image = value; UpdateImage(); } }
        public int ImageIndex { get { return imageIndex; } set { imageIndex = value; UpdateImage(); } }
        public object ImageList { get { return imageList; } set { imageList = value; UpdateImage(); } }
        public int ImageToTextIndent { get; set; } = -1;
        public BorderStyles ButtonStyle { get; set; }

        public ImageLocation ImageLocation
        {
            get { return imageLocation; }
            set { imageLocation = value; UpdateImage(); }
        }

        public override string Text
        {
            get { return button == null ? base.Text : button.Text; }
            set
            {
                if (button == null) base.Text = value;
                else if (button.Text != value)
                {
                    button.Text = value;
                    OnTextChanged(EventArgs.Empty);
                }
            }
        }

        protected override Size DefaultSize { get { return new Size(75, 23); } }

        protected override void OnAppearanceChanged()
        {
            base.OnAppearanceChanged();
            button.ForeColor = Appearance.GetForeColor(ForeColor);
            var back = Appearance.GetBackColor(Color.Empty);
            if (back != Color.Empty) button.BackColor = back;
            else button.UseVisualStyleBackColor = true;
            var font = Appearance.GetFont(null);
            if (font != null) button.Font = font;
        }

        protected Button InnerButton { get { return button; } }

        private void UpdateImage()
        {
            button.Image = image ?? ImageCollection.GetImageListImage(imageList, imageIndex);
            switch (imageLocation)
            {
                case ImageLocation.TopCenter:
                    button.TextImageRelation = TextImageRelation.ImageAboveText;
                    break;
                case ImageLocation.BottomCenter:
                    button.TextImageRelation = TextImageRelation.TextAboveImage;
                    break;
                case ImageLocation.MiddleRight:
                    button.TextImageRelation = TextImageRelation.TextBeforeImage;
                    break;
                case ImageLocation.MiddleCenter:
                    button.TextImageRelation = TextImageRelation.Overlay;
                    break;
                default:
                    button.TextImageRelation = TextImageRelation.ImageBeforeText;
                    break;
            }
        }
    }

    /// <summary>A button with a drop-down (a popup menu) shown by its arrow, or by a click when the arrow is hidden.</summary>
    public class DropDownButton : SimpleButton
    {
        private readonly Button arrow;
        private DropDownArrowStyle dropDownArrowStyle;

        public DropDownButton()
        {
            arrow = new Button { Dock = DockStyle.Right, Width = 16, Text = "▾", TabStop = false, UseVisualStyleBackColor = true };
            arrow.Click += (s, e) => ShowDropDown();
            Controls.Add(arrow);
            arrow.BringToFront();
            InnerButton.BringToFront();
        }

        public IDXDropDownControl DropDownControl { get; set; }
        public IDXMenuManager MenuManager { get; set; }

        public DropDownArrowStyle DropDownArrowStyle
        {
            get { return dropDownArrowStyle; }
            set
            {
                dropDownArrowStyle = value;
                arrow.Visible = value != DropDownArrowStyle.Hide;
            }
        }

        public void ShowDropDown()
        {
            if (DropDownControl != null && Enabled) DropDownControl.Show(MenuManager, PointToScreen(new Point(0, Height)));
        }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            if (dropDownArrowStyle == DropDownArrowStyle.Hide || dropDownArrowStyle == DropDownArrowStyle.Show) ShowDropDown();
        }
    }

    /// <summary>A group box with a caption bar (ShowCaption) and a border.</summary>
    public class GroupControl : GroupBox, ISupportInitialize
    {
        private bool showCaption = true;

        public GroupControl()
        {
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint, true);
            AppearanceCaption.Changed += (s, e) => Invalidate();
        }

        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public AppearanceObject AppearanceCaption { get; } = new AppearanceObject();
        public AppearanceObject PaintAppearanceCaption { get { return AppearanceCaption; } }

        public bool ShowCaption
        {
            get { return showCaption; }
            set
            {
                showCaption = value;
                PerformLayout();
                Invalidate();
            }
        }

        public override Rectangle DisplayRectangle
        {
            get
            {
                int top = CaptionHeight + 2;
                var pad = Padding;
                return new Rectangle(2 + pad.Left, top + pad.Top, Math.Max(0, Width - 4 - pad.Horizontal), Math.Max(0, Height - top - 2 - pad.Vertical));
            }
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            var g = e.Graphics;
            var r = new Rectangle(0, 0, Width - 1, Height - 1);
            using (var back = new SolidBrush(BackColor)) g.FillRectangle(back, ClientRectangle);
            if (showCaption)
            {
                var caption = new Rectangle(0, 0, Width, CaptionHeight);
                using (var brush = new SolidBrush(AppearanceCaption.GetBackColor(SystemColors.ControlLight))) g.FillRectangle(brush, caption);
                var textRect = new Rectangle(6, 0, Width - 12, CaptionHeight);
                TextRenderer.DrawText(g, Text, AppearanceCaption.GetFont(Font), textRect, AppearanceCaption.GetForeColor(ForeColor),
                    AppearanceCaption.TextOptions.GetTextFormatFlags(HorzAlignment.Near) | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
                g.DrawLine(SystemPens.ControlDark, 0, CaptionHeight, Width, CaptionHeight);
            }
            g.DrawRectangle(SystemPens.ControlDark, r);
        }

        private int CaptionHeight
        {
            get { return showCaption ? AppearanceCaption.GetFont(Font).Height + 8 : 0; }
        }
    }

    /// <summary>A panel with a thin border (BorderStyle) and an optional background picture.</summary>
    public class PanelControl : Panel, ISupportInitialize
    {
        private BorderStyles borderStyle;
        private Image contentImage;

        public PanelControl()
        {
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint, true);
            Appearance.Changed += (s, e) =>
            {
                var back = Appearance.GetBackColor(Color.Empty);
                if (back != Color.Empty) BackColor = back;
                Invalidate();
            };
        }

        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();

        public Image ContentImage
        {
            get { return contentImage; }
            set { contentImage = value; Invalidate(); }
        }

        public new BorderStyles BorderStyle
        {
            get { return borderStyle; }
            set
            {
                borderStyle = value;
                PerformLayout();
                Invalidate();
            }
        }

        public override Rectangle DisplayRectangle
        {
            get
            {
                var r = base.DisplayRectangle;
                if (borderStyle != BorderStyles.NoBorder) r.Inflate(-1, -1);
                return r;
            }
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (contentImage != null)
            {
                var size = contentImage.Size;
                e.Graphics.DrawImage(contentImage, new Rectangle(new Point((Width - size.Width) / 2, (Height - size.Height) / 2), size));
            }
            if (borderStyle != BorderStyles.NoBorder)
            {
                ControlPaint.DrawBorder(e.Graphics, ClientRectangle, SystemColors.ControlDark, ButtonBorderStyle.Solid);
            }
        }
    }

    /// <summary>Two panels with a splitter. Horizontal puts them side by side; SplitterPosition counts from the fixed panel.</summary>
    public class SplitContainerControl : SplitContainer, ISupportInitialize
    {
        private SplitFixedPanel fixedPanel = SplitFixedPanel.Panel1;
        private int splitterPosition = -1;
        private bool horizontal = true;

        public SplitContainerControl()
        {
            Orientation = Orientation.Vertical;
        }

        public SplitCollapsePanel CollapsePanel { get; set; }

        public bool Horizontal
        {
            get { return horizontal; }
            set
            {
                horizontal = value;
                Orientation = value ? Orientation.Vertical : Orientation.Horizontal;
                ApplySplitterPosition();
            }
        }

        public new SplitFixedPanel FixedPanel
        {
            get { return fixedPanel; }
            set
            {
                fixedPanel = value;
                base.FixedPanel = value == SplitFixedPanel.Panel1 ? System.Windows.Forms.FixedPanel.Panel1 : value == SplitFixedPanel.Panel2 ? System.Windows.Forms.FixedPanel.Panel2 : System.Windows.Forms.FixedPanel.None;
                ApplySplitterPosition();
            }
        }

        public int SplitterPosition
        {
            get
            {
                if (fixedPanel != SplitFixedPanel.Panel2) return SplitterDistance;
                return (horizontal ? Width : Height) - SplitterDistance - SplitterWidth;
            }
            set
            {
                splitterPosition = value;
                ApplySplitterPosition();
            }
        }

        public new void BeginInit()
        {
        }

        public new void EndInit()
        {
            ApplySplitterPosition();
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            ApplySplitterPosition();
        }

        /// <summary>Sets the splitter from SplitterPosition once the size allows it.</summary>
        private void ApplySplitterPosition()
        {
            if (splitterPosition < 0) return;
            int length = horizontal ? Width : Height;
            int distance = fixedPanel == SplitFixedPanel.Panel2 ? length - splitterPosition - SplitterWidth : splitterPosition;
            int max = length - Panel2MinSize - SplitterWidth;
            if (distance < Panel1MinSize || distance > max) return;
            try
            {
                SplitterDistance = distance;
            }
            catch (ArgumentException)
            {
            }
            catch (InvalidOperationException)
            {
            }
        }
    }

    /// <summary>A list box (items or a data source).</summary>
    public class ListBoxControl : ListBox, ISupportInitialize
    {
        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }
}

namespace DevExpress.XtraEditors.Container
{
    /// <summary>A control that hosts in-place editors (the grid and the tree list build on it).</summary>
    public class EditorContainer : Control
    {
        private readonly RepositoryItemCollection repositoryItems = new RepositoryItemCollection();

        public RepositoryItemCollection RepositoryItems { get { return repositoryItems; } }
        public ToolTipController ToolTipController { get; set; }
        public IDXMenuManager MenuManager { get; set; }
    }
}

namespace DevExpress.XtraEditors.DXErrorProvider
{
    /// <summary>Shows an error icon beside a control (the WinForms ErrorProvider).</summary>
    public class DXErrorProvider : ErrorProvider
    {
    }
}

namespace DevExpress.XtraSplashScreen
{
    /// <summary>The program only imports this namespace; the wait dialog it shows is DevExpress.Utils.WaitDialogForm.</summary>
    public static class SplashScreenManager
    {
    }
}
