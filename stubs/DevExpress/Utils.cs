// Stand-in for DevExpress WinForms: namespaces DevExpress.Utils, DevExpress.Utils.Menu and DevExpress.Utils.Win
// (appearance objects, alignments, formats, tool tips, image collection, the wait dialog, the flyout panel),
// as far as the program's files use them. Appearance settings are plain values that controls may apply.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Globalization;
using System.Windows.Forms;

namespace DevExpress.Utils.Menu
{
    /// <summary>A menu manager an editor may use for its context menu (implemented by the bar manager).</summary>
    public interface IDXMenuManager
    {
    }

    /// <summary>A drop-down (a popup menu) that a drop-down button shows; showPoint is in screen coordinates.</summary>
    public interface IDXDropDownControl
    {
        bool Visible { get; }
        void Show(IDXMenuManager manager, System.Drawing.Point showPoint);
        void Hide();
    }
}

namespace DevExpress.Utils.Win
{
    public enum PopupToolWindowAnimation { Slide, Fade }
}

namespace DevExpress.Utils
{
    /// <summary>
    /// A typed list without repeats, the base of the stand-in's collections: adding an item that is in it already
    /// keeps its place; the collections hook their owner in through OnInsertComplete/OnRemoveComplete.
    /// </summary>
    public abstract class UniqueCollection<T> : CollectionBase
    {
        public T this[int index] { get { return (T)List[index]; } }

        public int Add(T item)
        {
            int i = List.IndexOf(item);
            return i >= 0 ? i : List.Add(item);
        }

        public virtual void AddRange(T[] items)
        {
            foreach (var item in items) Add(item);
        }

        public void Remove(T item)
        {
            if (List.Contains(item)) List.Remove(item);
        }
    }

    public enum HorzAlignment { Default, Near, Center, Far }
    public enum DefaultBoolean { True, False, Default }
    public enum FormatType { None, Numeric, DateTime, Custom }
    public enum WordWrap { Default, Wrap, NoWrap }
    public enum Trimming { Default, None, Character, Word, EllipsisCharacter, EllipsisWord, EllipsisPath }
    public enum Locations { Default, Left, Top, Right, Bottom }
    public enum EditorShowMode { Default, MouseDown, MouseUp, Click, MouseDownFocused }
    public enum ToolTipIconType { None, Application, Asterisk, Error, Exclamation, Hand, Information, Question, Warning, WindLogo }
    public enum ToolTipIconSize { Large, Small }
    public enum ToolTipType { Default, Standard, SuperTip, Flyout }
    public enum ToolTipLocation { Default, BottomLeft, BottomCenter, BottomRight, TopLeft, TopCenter, TopRight, LeftTop, LeftCenter, LeftBottom, RightTop, RightCenter, RightBottom }
    public enum FlyoutPanelButtonPanelLocation { Top, Bottom }

    /// <summary>How a value is turned into display text.</summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class FormatInfo
    {
        public event EventHandler Changed;
        private FormatType formatType;
        private string formatString = string.Empty;

        public FormatType FormatType
        {
            get { return formatType; }
            set { formatType = value; OnChanged(); }
        }

        public string FormatString
        {
            get { return formatString; }
            set { formatString = value ?? string.Empty; OnChanged(); }
        }

        public bool IsEmpty { get { return formatType == FormatType.None && formatString.Length == 0; } }

        public void Assign(FormatInfo info)
        {
            formatType = info.formatType;
            formatString = info.formatString;
            OnChanged();
        }

        public virtual string GetDisplayText(object val)
        {
            if (val == null || val is DBNull) return string.Empty;
            if (formatString.Length == 0 || formatType == FormatType.None) return Convert.ToString(val, CultureInfo.CurrentCulture);
            var formattable = val as IFormattable;
            if (formattable == null) return val.ToString();
            if (formatString.Contains("{")) return string.Format(CultureInfo.CurrentCulture, formatString, val);
            return formattable.ToString(formatString, CultureInfo.CurrentCulture);
        }

        private void OnChanged()
        {
            Changed?.Invoke(this, EventArgs.Empty);
        }
    }

    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class TextOptions
    {
        private HorzAlignment hAlignment;
        private WordWrap wordWrap;
        private Trimming trimming;
        internal event EventHandler Changed;

        public HorzAlignment HAlignment { get { return hAlignment; } set { hAlignment = value; OnChanged(); } }
        public WordWrap WordWrap { get { return wordWrap; } set { wordWrap = value; OnChanged(); } }
        public Trimming Trimming { get { return trimming; } set { trimming = value; OnChanged(); } }

        public void Assign(TextOptions options)
        {
            hAlignment = options.hAlignment;
            wordWrap = options.wordWrap;
            trimming = options.trimming;
            OnChanged();
        }

        /// <summary>The WinForms flags for drawing text with these options.</summary>
        public TextFormatFlags GetTextFormatFlags(HorzAlignment defaultAlignment)
        {
            var flags = TextFormatFlags.NoPrefix | TextFormatFlags.VerticalCenter;
            var h = hAlignment == HorzAlignment.Default ? defaultAlignment : hAlignment;
            if (h == HorzAlignment.Center) flags |= TextFormatFlags.HorizontalCenter;
            else if (h == HorzAlignment.Far) flags |= TextFormatFlags.Right;
            if (wordWrap == WordWrap.Wrap) flags |= TextFormatFlags.WordBreak;
            else flags |= TextFormatFlags.SingleLine;
            if (trimming == Trimming.EllipsisCharacter || trimming == Trimming.EllipsisWord) flags |= TextFormatFlags.EndEllipsis;
            else if (trimming == Trimming.EllipsisPath) flags |= TextFormatFlags.PathEllipsis;
            return flags;
        }

        internal void OnChanged()
        {
            Changed?.Invoke(this, EventArgs.Empty);
        }
    }

    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class AppearanceOptions
    {
        private bool useTextOptions, useForeColor, useFont, useBackColor, useBorderColor, useImage;
        internal event EventHandler Changed;

        public bool UseTextOptions { get { return useTextOptions; } set { useTextOptions = value; OnChanged(); } }
        public bool UseForeColor { get { return useForeColor; } set { useForeColor = value; OnChanged(); } }
        public bool UseFont { get { return useFont; } set { useFont = value; OnChanged(); } }
        public bool UseBackColor { get { return useBackColor; } set { useBackColor = value; OnChanged(); } }
        public bool UseBorderColor { get { return useBorderColor; } set { useBorderColor = value; OnChanged(); } }
        public bool UseImage { get { return useImage; } set { useImage = value; OnChanged(); } }

        public void Assign(AppearanceOptions options)
        {
            useTextOptions = options.useTextOptions;
            useForeColor = options.useForeColor;
            useFont = options.useFont;
            useBackColor = options.useBackColor;
            useBorderColor = options.useBorderColor;
            useImage = options.useImage;
            OnChanged();
        }

        private void OnChanged()
        {
            Changed?.Invoke(this, EventArgs.Empty);
        }
    }

    /// <summary>Colours, font and text options of an element; setting a value turns its Use... option on.</summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class AppearanceObject
    {
        private readonly AppearanceOptions options = new AppearanceOptions();
        private readonly TextOptions textOptions = new TextOptions();
        private Color foreColor = Color.Empty, backColor = Color.Empty, backColor2 = Color.Empty, borderColor = Color.Empty;
        private Font font;
        private FontStyle fontStyleDelta;
        private int fontSizeDelta;
        private LinearGradientMode gradientMode = LinearGradientMode.Horizontal;
        private Image image;
        private int lockCount;

        public event EventHandler Changed;

        public AppearanceObject()
        {
            options.Changed += (s, e) => OnChanged();
            textOptions.Changed += (s, e) => OnChanged();
        }

        public AppearanceOptions Options { get { return options; } }
        public TextOptions TextOptions { get { return textOptions; } }

        public Color ForeColor
        {
            get { return foreColor; }
            set { foreColor = value; SetUse(() => options.UseForeColor = value != Color.Empty); }
        }

        public Color BackColor
        {
            get { return backColor; }
            set { backColor = value; SetUse(() => options.UseBackColor = value != Color.Empty); }
        }

        public Color BackColor2 { get { return backColor2; } set { backColor2 = value; OnChanged(); } }

        public Color BorderColor
        {
            get { return borderColor; }
            set { borderColor = value; SetUse(() => options.UseBorderColor = value != Color.Empty); }
        }

        /// <summary>The font set here, else the default control font.</summary>
        public Font Font
        {
            get { return font ?? Control.DefaultFont; }
            set { font = value; SetUse(() => options.UseFont = value != null); }
        }

        public FontStyle FontStyleDelta { get { return fontStyleDelta; } set { fontStyleDelta = value; OnChanged(); } }
        public int FontSizeDelta { get { return fontSizeDelta; } set { fontSizeDelta = value; OnChanged(); } }
        public LinearGradientMode GradientMode { get { return gradientMode; } set { gradientMode = value; OnChanged(); } }

        public Image Image
        {
            get { return image; }
            set { image = value; SetUse(() => options.UseImage = value != null); }
        }

        /// <summary>The font to draw with: the own font when used, else the given one, changed by the deltas.</summary>
        public Font GetFont(Font defaultFont)
        {
            var f = options.UseFont && font != null ? font : defaultFont;
            if (f == null || (fontStyleDelta == FontStyle.Regular && fontSizeDelta == 0)) return f;
            return new Font(f.FontFamily, Math.Max(1f, f.Size + fontSizeDelta), f.Style | fontStyleDelta, f.Unit);
        }

        public Color GetForeColor(Color defaultColor)
        {
            return options.UseForeColor && foreColor != Color.Empty ? foreColor : defaultColor;
        }

        public Color GetBackColor(Color defaultColor)
        {
            return options.UseBackColor && backColor != Color.Empty ? backColor : defaultColor;
        }

        public HorzAlignment GetHAlignment(HorzAlignment defaultAlignment)
        {
            return options.UseTextOptions && textOptions.HAlignment != HorzAlignment.Default ? textOptions.HAlignment : defaultAlignment;
        }

        public virtual void Assign(AppearanceObject source)
        {
            if (source == null) return;
            lockCount++;
            try
            {
                foreColor = source.foreColor;
                backColor = source.backColor;
                backColor2 = source.backColor2;
                borderColor = source.borderColor;
                font = source.font;
                fontStyleDelta = source.fontStyleDelta;
                fontSizeDelta = source.fontSizeDelta;
                gradientMode = source.gradientMode;
                image = source.image;
                options.Assign(source.options);
                textOptions.Assign(source.textOptions);
            }
            finally
            {
                lockCount--;
            }
            OnChanged();
        }

        private void SetUse(Action setOption)
        {
            lockCount++;
            try { setOption(); }
            finally { lockCount--; }
            OnChanged();
        }

        protected virtual void OnChanged()
        {
            if (lockCount == 0) Changed?.Invoke(this, EventArgs.Empty);
        }
    }

    public class SerializableAppearanceObject : AppearanceObject
    {
    }

    /// <summary>An image, or the index of one in an image list (the bar items' image options build on it).</summary>
    public class ImageOptions
    {
        public virtual Image Image { get; set; }
        public virtual int ImageIndex { get; set; } = -1;
    }

    public class KeyShortcut
    {
        public static readonly KeyShortcut Empty = new KeyShortcut(Keys.None);

        public KeyShortcut(Keys key)
        {
            Key = key;
        }

        public Keys Key { get; private set; }
        public bool IsExist { get { return Key != Keys.None; } }
    }

    /// <summary>A list of images, each with a name.</summary>
    public class ImageCollection : Component
    {
        private readonly ImageCollectionImages images = new ImageCollectionImages();

        public ImageCollectionImages Images { get { return images; } }

        /// <summary>Picks an image out of an ImageCollection or an ImageList.</summary>
        public static Image GetImageListImage(object images, int index)
        {
            if (index < 0) return null;
            var collection = images as ImageCollection;
            if (collection != null) return index < collection.images.Count ? collection.images[index] : null;
            var list = images as ImageList;
            if (list != null) return index < list.Images.Count ? list.Images[index] : null;
            return null;
        }
    }

    public class ImageCollectionImages : IEnumerable<Image>
    {
        private readonly List<Image> images = new List<Image>();
        private readonly List<string> names = new List<string>();

        public int Count { get { return images.Count; } }
        public Image this[int index] { get { return images[index]; } }

        public int Add(Image image, string name)
        {
            images.Add(image);
            names.Add(name ?? string.Empty);
            return images.Count - 1;
        }

        public IEnumerator<Image> GetEnumerator()
        {
            return images.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return images.GetEnumerator();
        }
    }

    // ---- Tool tips ----

    public abstract class BaseToolTipItem
    {
        public abstract string GetText();
    }

    public class ToolTipItem : BaseToolTipItem
    {
        public string Text { get; set; } = string.Empty;
        public Image Image { get; set; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public int LeftIndent { get; set; }

        public override string GetText()
        {
            return Text;
        }
    }

    public class ToolTipTitleItem : ToolTipItem
    {
    }

    public class ToolTipSeparatorItem : BaseToolTipItem
    {
        public override string GetText()
        {
            return "――――――";
        }
    }

    public class ToolTipItemCollection : CollectionBase
    {
        public BaseToolTipItem this[int index] { get { return (BaseToolTipItem)List[index]; } }

        public BaseToolTipItem Add(BaseToolTipItem item)
        {
            List.Add(item);
            return item;
        }

        public ToolTipItem Add(string text)
        {
            var item = new ToolTipItem { Text = text };
            List.Add(item);
            return item;
        }

        public ToolTipSeparatorItem AddSeparator()
        {
            var item = new ToolTipSeparatorItem();
            List.Add(item);
            return item;
        }
    }

    /// <summary>A tool tip of several items; its title is the first title item.</summary>
    public class SuperToolTip
    {
        private readonly ToolTipItemCollection items = new ToolTipItemCollection();

        public ToolTipItemCollection Items { get { return items; } }

        public string GetTitle()
        {
            foreach (BaseToolTipItem item in items)
            {
                if (item is ToolTipTitleItem) return item.GetText();
            }
            return string.Empty;
        }

        /// <summary>The text of the items that are not the title, one a line.</summary>
        public string GetText()
        {
            var lines = new List<string>();
            bool titleSeen = false;
            foreach (BaseToolTipItem item in items)
            {
                if (item is ToolTipTitleItem && !titleSeen)
                {
                    titleSeen = true;
                    continue;
                }
                lines.Add(item.GetText());
            }
            return string.Join(Environment.NewLine, lines);
        }
    }

    public class ToolTipControllerShowEventArgs : EventArgs
    {
        public string ToolTip { get; set; } = string.Empty;
        public string Title { get; set; } = string.Empty;
        public DefaultBoolean AllowHtmlText { get; set; } = DefaultBoolean.Default;
        public ToolTipType ToolTipType { get; set; }
        public ToolTipIconType IconType { get; set; }
        public ToolTipIconSize IconSize { get; set; }
        public bool ShowBeak { get; set; }
        public bool Rounded { get; set; }
        public int RoundRadius { get; set; }
        public bool AutoHide { get; set; } = true;
        public ToolTipLocation ToolTipLocation { get; set; } = ToolTipLocation.Default;
    }

    /// <summary>Shows tool tips for controls, on a WinForms ToolTip.</summary>
    public class ToolTipController : Component
    {
        private readonly ToolTip tip = new ToolTip();
        private readonly Dictionary<Control, string> titles = new Dictionary<Control, string>();
        private readonly Dictionary<Control, ToolTipIconType> iconTypes = new Dictionary<Control, ToolTipIconType>();
        private Control shownOn;

        public ToolTipController()
        {
        }

        public ToolTipController(IContainer container) : this()
        {
            container?.Add(this);
        }

        public bool Active { get { return tip.Active; } set { tip.Active = value; } }
        public int AutoPopDelay { get { return tip.AutoPopDelay; } set { tip.AutoPopDelay = value; } }
        public bool Rounded { get; set; }
        public bool ShowBeak { get; set; }
        public bool ShowShadow { get; set; }
        public object ImageList { get; set; }
        public int ImageIndex { get; set; } = -1;

        public ToolTipControllerShowEventArgs CreateShowArgs()
        {
            return new ToolTipControllerShowEventArgs { AutoHide = true };
        }

        public void SetToolTip(Control control, string text)
        {
            tip.SetToolTip(control, text);
        }

        public void SetTitle(Control control, string title)
        {
            titles[control] = title;
            UpdateTitle(control);
        }

        public void SetToolTipIconType(Control control, ToolTipIconType type)
        {
            iconTypes[control] = type;
            UpdateTitle(control);
        }

        public void SetSuperTip(Control control, SuperToolTip superTip)
        {
            if (superTip == null)
            {
                tip.SetToolTip(control, null);
                return;
            }
            titles[control] = superTip.GetTitle();
            tip.SetToolTip(control, superTip.GetText());
        }

        /// <summary>Shows the hint of the arguments under the mouse, on the control it points at.</summary>
        public void ShowHint(ToolTipControllerShowEventArgs e)
        {
            var control = ControlUnderMouse();
            if (control == null) return;
            tip.ToolTipTitle = e.Title ?? string.Empty;
            tip.ToolTipIcon = ToIcon(e.IconType);
            var pos = control.PointToClient(Cursor.Position);
            Show(e.ToolTip, control, new Point(pos.X + 12, pos.Y + 18), e.AutoHide);
        }

        /// <summary>Shows the hint of the arguments beside the control, where they place it.</summary>
        public void ShowHint(ToolTipControllerShowEventArgs e, Control control)
        {
            if (control == null) return;
            tip.ToolTipTitle = e.Title ?? string.Empty;
            tip.ToolTipIcon = ToIcon(e.IconType);
            Show(e.ToolTip, control, LocationPoint(control, e.ToolTipLocation), e.AutoHide);
        }

        public void ShowHint(string toolTip, string title, Control control, ToolTipLocation location)
        {
            if (control == null) return;
            tip.ToolTipTitle = title ?? string.Empty;
            ToolTipIconType icon;
            tip.ToolTipIcon = iconTypes.TryGetValue(control, out icon) ? ToIcon(icon) : ToolTipIcon.None;
            Show(toolTip, control, LocationPoint(control, location), true);
        }

        public void HideHint()
        {
            if (shownOn != null && !shownOn.IsDisposed) tip.Hide(shownOn);
            shownOn = null;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) tip.Dispose();
            base.Dispose(disposing);
        }

        private void Show(string text, Control control, Point point, bool autoHide)
        {
            if (!tip.Active || control.IsDisposed) return;
            shownOn = control;
            if (autoHide) tip.Show(text ?? string.Empty, control, point, AutoPopDelay);
            else tip.Show(text ?? string.Empty, control, point);
        }

        private void UpdateTitle(Control control)
        {
            string title;
            if (titles.TryGetValue(control, out title)) tip.ToolTipTitle = title ?? string.Empty;
            ToolTipIconType icon;
            if (iconTypes.TryGetValue(control, out icon)) tip.ToolTipIcon = ToIcon(icon);
        }

        private static Point LocationPoint(Control control, ToolTipLocation location)
        {
            switch (location)
            {
                case ToolTipLocation.TopLeft:
                case ToolTipLocation.TopCenter:
                case ToolTipLocation.TopRight:
                    return new Point(0, -control.Height);
                case ToolTipLocation.RightTop:
                case ToolTipLocation.RightCenter:
                case ToolTipLocation.RightBottom:
                    return new Point(control.Width, control.Height / 2);
                case ToolTipLocation.LeftTop:
                case ToolTipLocation.LeftCenter:
                case ToolTipLocation.LeftBottom:
                    return new Point(-control.Width / 2, control.Height / 2);
                default:
                    return new Point(0, control.Height);
            }
        }

        private static Control ControlUnderMouse()
        {
            var form = Form.ActiveForm;
            if (form == null) return null;
            var pt = form.PointToClient(Cursor.Position);
            Control c = form;
            while (true)
            {
                var child = c.GetChildAtPoint(pt, GetChildAtPointSkip.Invisible);
                if (child == null) return c;
                pt = child.PointToClient(c.PointToScreen(pt));
                c = child;
            }
        }

        private static ToolTipIcon ToIcon(ToolTipIconType type)
        {
            switch (type)
            {
                case ToolTipIconType.Error:
                case ToolTipIconType.Hand:
                    return ToolTipIcon.Error;
                case ToolTipIconType.Exclamation:
                case ToolTipIconType.Warning:
                    return ToolTipIcon.Warning;
                case ToolTipIconType.None:
                    return ToolTipIcon.None;
                default:
                    return ToolTipIcon.Info;
            }
        }
    }

    // ---- Wait dialog ----

    /// <summary>A small window that shows a message while work goes on; it shows itself when made.</summary>
    public class WaitDialogForm : Form
    {
        public WaitDialogForm(string caption, string title)
        {
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            StartPosition = FormStartPosition.CenterScreen;
            ShowInTaskbar = false;
            TopMost = true;
            ControlBox = false;
            ClientSize = new Size(260, 60);
            Text = title ?? string.Empty;
            Controls.Add(new Label { Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter, Text = caption ?? string.Empty });
            Show();
            Refresh();
        }
    }

    // ---- Flyout panel ----

    public class PeekFormButton
    {
        public PeekFormButton(string caption, Image image)
        {
            Caption = caption;
            Image = image;
        }

        public string Caption { get; set; }
        public Image Image { get; set; }
    }

    public class FlyoutPanelButtonClickEventArgs : EventArgs
    {
        public FlyoutPanelButtonClickEventArgs(PeekFormButton button)
        {
            Button = button;
        }

        public PeekFormButton Button { get; private set; }
    }

    public delegate void FlyoutPanelButtonClickEventHandler(object sender, FlyoutPanelButtonClickEventArgs e);

    public class FlyoutPanelBeakOptions
    {
        public Color BackColor { get; set; } = SystemColors.Info;
        public bool CloseOnOuterClick { get; set; } = true;
    }

    public class FlyoutPanelButtonOptions
    {
        public ContentAlignment ButtonPanelContentAlignment { get; set; } = ContentAlignment.MiddleRight;
        public int ButtonPanelHeight { get; set; } = 20;
        public FlyoutPanelButtonPanelLocation ButtonPanelLocation { get; set; }
        public bool ShowButtonPanel { get; set; }
        public List<PeekFormButton> Buttons { get; } = new List<PeekFormButton>();
    }

    public class FlyoutPanelOptions
    {
        public Win.PopupToolWindowAnimation AnimationType { get; set; }
    }

    /// <summary>A panel shown as a pop-up beside its owner control, with an optional row of buttons.</summary>
    public class FlyoutPanel : Panel
    {
        private ToolStripDropDown dropDown;
        private FlowLayoutPanel buttonPanel;

        public event FlyoutPanelButtonClickEventHandler ButtonClick;

        public FlyoutPanel()
        {
            BorderStyle = BorderStyle.FixedSingle;
        }

        public Control OwnerControl { get; set; }
        public FlyoutPanelBeakOptions OptionsBeakPanel { get; } = new FlyoutPanelBeakOptions();
        public FlyoutPanelButtonOptions OptionsButtonPanel { get; } = new FlyoutPanelButtonOptions();
        public FlyoutPanelOptions Options { get; } = new FlyoutPanelOptions();

        /// <summary>Shows the panel under its owner control.</summary>
        public void ShowBeakForm()
        {
            if (OwnerControl == null) return;
            BackColor = OptionsBeakPanel.BackColor;
            EnsureButtonPanel();
            if (dropDown == null)
            {
                dropDown = new ToolStripDropDown { Padding = Padding.Empty };
                dropDown.Items.Add(new ToolStripControlHost(this) { Margin = Padding.Empty, Padding = Padding.Empty, AutoSize = false, Size = Size });
            }
            dropDown.AutoClose = OptionsBeakPanel.CloseOnOuterClick;
            dropDown.Show(OwnerControl, new Point(0, OwnerControl.Height));
        }

        public void HideBeakForm()
        {
            if (dropDown != null) dropDown.Close();
        }

        protected virtual void OnButtonClick(FlyoutPanelButtonClickEventArgs e)
        {
            ButtonClick?.Invoke(this, e);
        }

        private void EnsureButtonPanel()
        {
            if (!OptionsButtonPanel.ShowButtonPanel || buttonPanel != null) return;
            buttonPanel = new FlowLayoutPanel
            {
                Height = OptionsButtonPanel.ButtonPanelHeight + 4,
                Dock = OptionsButtonPanel.ButtonPanelLocation == FlyoutPanelButtonPanelLocation.Top ? DockStyle.Top : DockStyle.Bottom,
                FlowDirection = FlowDirection.RightToLeft
            };
            foreach (var b in OptionsButtonPanel.Buttons)
            {
                var peek = b;
                var button = new Button { Text = peek.Caption, Image = peek.Image, AutoSize = true, Height = OptionsButtonPanel.ButtonPanelHeight };
                button.Click += (s, e) => OnButtonClick(new FlyoutPanelButtonClickEventArgs(peek));
                buttonPanel.Controls.Add(button);
            }
            Controls.Add(buttonPanel);
        }
    }
}
