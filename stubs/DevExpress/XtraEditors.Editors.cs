// Stand-in for DevExpress WinForms: the editors of namespace DevExpress.XtraEditors (BaseControl, BaseEdit, TextEdit,
// MemoEdit, ButtonEdit, the popup editors ComboBoxEdit/ImageComboBoxEdit/CheckedComboBoxEdit/LookUpEdit/DateEdit,
// SpinEdit/TimeEdit, HyperLinkEdit, CheckEdit, RadioGroup, PictureEdit), as far as the program's files use them.
// The program treats every editor as a BaseControl/BaseEdit and every text editor as a TextEdit (it casts a
// ComboBoxEdit's Properties to RepositoryItemButtonEdit and replaces its buttons), so the editors keep that family
// tree: each is a Control that hosts the natural WinForms control (a TextBox with editor buttons beside it and a
// ListBox / MonthCalendar / CheckedListBox / ListView in its drop-down; a CheckBox; RadioButtons; a PictureBox).
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.Utils.Menu;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    /// <summary>A settings source for several editors (the layout control is one).</summary>
    public interface IStyleController
    {
        AppearanceObject Appearance { get; }
    }

    /// <summary>The base of the DevExpress controls: tool tips, look and feel, and (for editors) a hosted inner control
    /// that takes the focus and whose keyboard and mouse events are raised as the control's own.</summary>
    public class BaseControl : Control
    {
        private static ToolTip sharedToolTip;
        private string toolTip = string.Empty;
        private SuperToolTip superTip;
        private Control innerControl;

        public BaseControl()
        {
            SetStyle(ControlStyles.Selectable, false);
            SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw
                | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint, true);
        }

        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
        public IStyleController StyleController { get; set; }
        public bool ShowToolTips { get; set; } = true;

        public string ToolTip
        {
            get { return toolTip; }
            set
            {
                toolTip = value ?? string.Empty;
                UpdateToolTip(toolTip);
            }
        }

        public SuperToolTip SuperTip
        {
            get { return superTip; }
            set
            {
                superTip = value;
                UpdateToolTip(value == null ? toolTip : (value.GetTitle() + Environment.NewLine + value.GetText()).Trim());
            }
        }

        /// <summary>Whether the control or its inner control has the focus.</summary>
        public new bool Focused { get { return ContainsFocus; } }

        public new bool Focus()
        {
            return innerControl != null && innerControl.CanFocus ? innerControl.Focus() : base.Focus();
        }

        protected Control InnerControl { get { return innerControl; } }

        /// <summary>Hosts the control that does the editing: it gets the focus and the tab stop, its events are raised here.</summary>
        protected void SetInnerControl(Control control)
        {
            innerControl = control;
            control.TabStop = TabStop;
            control.KeyDown += (s, e) => OnKeyDown(e);
            control.KeyUp += (s, e) => OnKeyUp(e);
            control.KeyPress += (s, e) => OnKeyPress(e);
            control.MouseDown += (s, e) => OnMouseDown(ToOuter(control, e));
            control.MouseUp += (s, e) => OnMouseUp(ToOuter(control, e));
            control.MouseMove += (s, e) => OnMouseMove(ToOuter(control, e));
            control.MouseWheel += (s, e) => OnMouseWheel(ToOuter(control, e));
            control.MouseEnter += (s, e) => OnMouseEnter(e);
            control.MouseLeave += (s, e) => OnMouseLeave(e);
            control.Click += (s, e) => OnClick(e);
            control.DoubleClick += (s, e) => OnDoubleClick(e);
            Controls.Add(control);
            if (toolTip.Length > 0) UpdateToolTip(toolTip);
        }

        protected override void OnTabStopChanged(EventArgs e)
        {
            base.OnTabStopChanged(e);
            if (innerControl != null) innerControl.TabStop = TabStop;
        }

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            if (innerControl != null && innerControl.CanFocus) innerControl.Focus();
        }

        protected override void Select(bool directed, bool forward)
        {
            if (innerControl != null) innerControl.Select();
            else base.Select(directed, forward);
        }

        private void UpdateToolTip(string text)
        {
            if (sharedToolTip == null) sharedToolTip = new ToolTip();
            string shown = ShowToolTips ? text : string.Empty;
            sharedToolTip.SetToolTip(this, shown);
            if (innerControl != null) sharedToolTip.SetToolTip(innerControl, shown);
        }

        private static MouseEventArgs ToOuter(Control inner, MouseEventArgs e)
        {
            return new MouseEventArgs(e.Button, e.Clicks, e.X + inner.Left, e.Y + inner.Top, e.Delta);
        }
    }

    /// <summary>A control that shows with an appearance (labels, buttons).</summary>
    public class BaseStyleControl : BaseControl
    {
        private readonly AppearanceObject appearance = new AppearanceObject();

        public BaseStyleControl()
        {
            appearance.Changed += (s, e) => OnAppearanceChanged();
        }

        public AppearanceObject Appearance { get { return appearance; } }

        protected virtual void OnAppearanceChanged()
        {
            Invalidate();
        }
    }

    /// <summary>An editor: holds an EditValue, its settings are in Properties (a repository item).</summary>
    public class BaseEdit : BaseControl
    {
        private readonly RepositoryItem properties;
        private object editValue;

        public BaseEdit()
        {
            properties = CreateRepositoryItem();
            properties.OwnerEdit = this;
            properties.PropertiesChanged += (s, e) => OnPropertiesChanged();
        }

        public RepositoryItem Properties { get { return properties; } }
        public IDXMenuManager MenuManager { get; set; }

        /// <summary>Set by a container (a grid) that shows the editor in a cell.</summary>
        public bool InplaceType { get; set; }

        /// <summary>Whether the editor has the focus (an in-place editor is active while it is shown).</summary>
        public bool IsEditorActive { get { return ContainsFocus || (InplaceType && Visible); } }

        public bool ReadOnly
        {
            get { return properties.ReadOnly; }
            set { properties.ReadOnly = value; }
        }

        public virtual object EditValue
        {
            get { return editValue; }
            set { SetEditValueCore(value, true); }
        }

        public event EventHandler EditValueChanged { add { properties.EditValueChanged += value; } remove { properties.EditValueChanged -= value; } }

        public virtual void SelectAll()
        {
        }

        /// <summary>Clears the value.</summary>
        public virtual void Reset()
        {
            EditValue = null;
        }

        /// <summary>Takes what was typed as the value and runs the validation.</summary>
        public virtual bool DoValidate()
        {
            var e = new CancelEventArgs();
            OnValidating(e);
            if (!e.Cancel) OnValidated(EventArgs.Empty);
            return !e.Cancel;
        }

        protected virtual RepositoryItem CreateRepositoryItem()
        {
            return new RepositoryItem();
        }

        /// <summary>Sets the value (raising EditValueChanged when it changes); updateDisplay shows it.</summary>
        protected void SetEditValueCore(object value, bool updateDisplay)
        {
            value = NormalizeValue(value);
            bool changed = !Equals(editValue, value);
            editValue = value;
            if (updateDisplay) UpdateDisplay();
            if (changed) OnEditValueChanged();
        }

        /// <summary>Turns a value put into the editor into the kind of value it holds.</summary>
        protected virtual object NormalizeValue(object value)
        {
            return value is DBNull ? null : value;
        }

        protected virtual void UpdateDisplay()
        {
            Invalidate();
        }

        protected virtual void OnEditValueChanged()
        {
            properties.RaiseEditValueChanged(this, EventArgs.Empty);
        }

        /// <summary>Applies the settings of Properties after a change.</summary>
        protected virtual void OnPropertiesChanged()
        {
            UpdateDisplay();
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            properties.RaiseKeyDown(this, e);
            if (!e.Handled) base.OnKeyDown(e);
        }

        protected override void OnClick(EventArgs e)
        {
            properties.RaiseClick(this, e);
            base.OnClick(e);
        }

        protected override void OnEnabledChanged(EventArgs e)
        {
            base.OnEnabledChanged(e);
            OnPropertiesChanged();
        }
    }

    /// <summary>A text editor: a TextBox inside a border; typing sets EditValue.</summary>
    public class TextEdit : BaseEdit
    {
        private readonly TextBox textBox;
        private int lockText;
        private bool textDirty;

        public TextEdit()
        {
            textBox = new TextBox { BorderStyle = System.Windows.Forms.BorderStyle.None };
            textBox.TextChanged += OnTextBoxTextChanged;
            SetInnerControl(textBox);
            BackColor = SystemColors.Window;
            ApplyProperties();
        }

        public new RepositoryItemTextEdit Properties { get { return (RepositoryItemTextEdit)base.Properties; } }

        /// <summary>The TextBox that edits the text.</summary>
        internal TextBox MaskBox { get { return textBox; } }

        public override string Text
        {
            get { return textBox == null ? string.Empty : textBox.Text; }
            set
            {
                if (textBox == null) return;
                object parsed;
                if (TryParseText(value ?? string.Empty, out parsed)) SetEditValueCore(parsed, true);
                else SetText(value ?? string.Empty);
            }
        }

        public override object EditValue
        {
            get
            {
                if (textDirty) CommitText();
                return base.EditValue;
            }
            set { base.EditValue = value; }
        }

        public int SelectionStart { get { return textBox.SelectionStart; } set { textBox.SelectionStart = value; } }
        public int SelectionLength { get { return textBox.SelectionLength; } set { textBox.SelectionLength = value; } }

        public override void SelectAll()
        {
            textBox.SelectAll();
        }

        protected override RepositoryItem CreateRepositoryItem()
        {
            return new RepositoryItemTextEdit();
        }

        protected override Size DefaultSize { get { return new Size(100, 20); } }

        /// <summary>Whether typed text becomes the value at once (else when the editor is left or Enter pressed).</summary>
        protected virtual bool ParseWhileTyping { get { return true; } }

        /// <summary>Whether the text may be typed (else it only shows the value).</summary>
        protected virtual bool TextEditable { get { return true; } }

        /// <summary>Turns typed text into a value; false when the text is no valid value.</summary>
        protected virtual bool TryParseText(string text, out object value)
        {
            value = Properties.ParseValue(this, text);
            return true;
        }

        /// <summary>Takes the typed text as the value.</summary>
        protected void CommitText()
        {
            bool deferred = textDirty;
            textDirty = false;
            object value;
            if (TryParseText(textBox.Text, out value)) SetEditValueCore(value, deferred);
            else UpdateDisplay();
        }

        public override bool DoValidate()
        {
            if (textDirty) CommitText();
            return base.DoValidate();
        }

        protected override void UpdateDisplay()
        {
            if (textBox == null) return;
            textDirty = false;
            SetText(Properties.GetDisplayText(base.EditValue));
            Invalidate();
        }

        protected void SetText(string text)
        {
            if (textBox.Text == text) return;
            lockText++;
            try { textBox.Text = text; }
            finally { lockText--; }
        }

        protected override void OnPropertiesChanged()
        {
            if (textBox == null || Properties.IsLoading) return;
            ApplyProperties();
            base.OnPropertiesChanged();
            PerformLayout();
        }

        /// <summary>Puts the settings of Properties on the TextBox.</summary>
        protected virtual void ApplyProperties()
        {
            var p = Properties;
            textBox.ReadOnly = p.ReadOnly || !TextEditable;
            textBox.MaxLength = p.MaxLength > 0 ? p.MaxLength : 32767;
            textBox.UseSystemPasswordChar = p.UseSystemPasswordChar;
            textBox.PasswordChar = p.PasswordChar;
            var appearance = p.Appearance;
            textBox.BackColor = appearance.GetBackColor(BackColor);
            textBox.ForeColor = appearance.GetForeColor(ForeColor);
            var font = appearance.GetFont(null);
            if (font != null) textBox.Font = font;
            var h = appearance.GetHAlignment(HorzAlignment.Near);
            textBox.TextAlign = h == HorzAlignment.Center ? HorizontalAlignment.Center : h == HorzAlignment.Far ? HorizontalAlignment.Right : HorizontalAlignment.Left;
        }

        protected override void OnBackColorChanged(EventArgs e)
        {
            base.OnBackColorChanged(e);
            if (textBox != null) textBox.BackColor = Properties.Appearance.GetBackColor(BackColor);
        }

        protected override void OnLeave(EventArgs e)
        {
            if (textDirty) CommitText();
            base.OnLeave(e);
            Invalidate();
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (!e.Handled && e.KeyCode == Keys.Enter && textDirty) CommitText();
        }

        private void OnTextBoxTextChanged(object sender, EventArgs e)
        {
            if (lockText == 0)
            {
                if (ParseWhileTyping) CommitText();
                else textDirty = true;
            }
            OnTextChanged(EventArgs.Empty);
        }

        /// <summary>The area inside the border.</summary>
        protected Rectangle ContentBounds
        {
            get
            {
                var r = ClientRectangle;
                if (Properties.BorderStyle != BorderStyles.NoBorder) r.Inflate(-1, -1);
                return r;
            }
        }

        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            if (textBox == null) return;
            var r = ContentBounds;
            LayoutButtons(ref r);
            LayoutTextBox(r);
        }

        /// <summary>Places the editor's buttons and leaves the rest of the area to the text.</summary>
        protected virtual void LayoutButtons(ref Rectangle area)
        {
        }

        protected virtual void LayoutTextBox(Rectangle area)
        {
            int h = Math.Min(textBox.PreferredHeight, area.Height);
            textBox.SetBounds(area.X + 2, area.Y + Math.Max(0, (area.Height - h) / 2), Math.Max(0, area.Width - 3), h);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            using (var brush = new SolidBrush(textBox.BackColor)) e.Graphics.FillRectangle(brush, ClientRectangle);
            if (Properties.BorderStyle != BorderStyles.NoBorder)
            {
                ControlPaint.DrawBorder(e.Graphics, ClientRectangle, ContainsFocus ? SystemColors.Highlight : SystemColors.ControlDark, ButtonBorderStyle.Solid);
            }
            base.OnPaint(e);
        }

        protected override void OnEnter(EventArgs e)
        {
            base.OnEnter(e);
            Invalidate();
        }
    }

    /// <summary>A text editor of several lines.</summary>
    public class MemoEdit : TextEdit
    {
        public MemoEdit()
        {
            MaskBox.Multiline = true;
            MaskBox.AcceptsReturn = true;
            ApplyProperties();
        }

        public new RepositoryItemMemoEdit Properties { get { return (RepositoryItemMemoEdit)base.Properties; } }

        public bool UseOptimizedRendering { get; set; }

        protected override RepositoryItem CreateRepositoryItem()
        {
            return new RepositoryItemMemoEdit();
        }

        protected override Size DefaultSize { get { return new Size(100, 96); } }

        protected override void ApplyProperties()
        {
            base.ApplyProperties();
            if (!MaskBox.Multiline) return;
            MaskBox.ScrollBars = Properties.ScrollBars;
            MaskBox.WordWrap = Properties.WordWrap;
        }

        protected override void LayoutTextBox(Rectangle area)
        {
            area.Inflate(-1, -1);
            MaskBox.Bounds = area;
        }
    }

    /// <summary>A button beside the text of a button editor.</summary>
    internal sealed class EditorButtonControl : Control
    {
        private bool pressed, hot;

        public EditorButtonControl(EditorButton button, bool spin)
        {
            Button = button;
            IsSpin = spin;
            SetStyle(ControlStyles.Selectable, false);
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint, true);
            Cursor = Cursors.Default;
        }

        public EditorButton Button { get; private set; }
        public bool IsSpin { get; private set; }

        /// <summary>Raised with true for the upper half of a spin button.</summary>
        public event Action<EditorButtonControl, bool> Pressed;

        public int PreferredWidth()
        {
            if (Button.Width > 0) return Button.Width;
            if (Button.Kind == ButtonPredefines.Glyph && Button.Image == null && Button.Caption.Length > 0)
            {
                return TextRenderer.MeasureText(Button.Caption, Font).Width + 8;
            }
            if (Button.Kind == ButtonPredefines.Glyph && Button.Image != null) return Math.Max(Button.Image.Width + 4, 18);
            return 18;
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (e.Button != MouseButtons.Left || !Enabled) return;
            pressed = true;
            Invalidate();
            Pressed?.Invoke(this, e.Y < Height / 2);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            pressed = false;
            Invalidate();
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            base.OnMouseEnter(e);
            hot = true;
            Invalidate();
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            hot = false;
            pressed = false;
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            var g = e.Graphics;
            var r = ClientRectangle;
            var color = !Enabled ? SystemColors.GrayText : SystemColors.ControlText;
            using (var back = new SolidBrush(pressed ? SystemColors.ControlDark : hot ? SystemColors.ControlLight : SystemColors.Control)) g.FillRectangle(back, r);
            ControlPaint.DrawBorder(g, r, SystemColors.ControlDark, ButtonBorderStyle.Solid);
            if (IsSpin)
            {
                int mid = r.Height / 2;
                g.DrawLine(SystemPens.ControlDark, 0, mid, r.Width, mid);
                DrawTriangle(g, new Rectangle(0, 0, r.Width, mid), true, color);
                DrawTriangle(g, new Rectangle(0, mid, r.Width, r.Height - mid), false, color);
                return;
            }
            switch (Button.Kind)
            {
                case ButtonPredefines.Combo:
                case ButtonPredefines.DropDown:
                case ButtonPredefines.Down:
                    DrawTriangle(g, r, false, color);
                    break;
                case ButtonPredefines.Up:
                    DrawTriangle(g, r, true, color);
                    break;
                case ButtonPredefines.Glyph:
                    if (Button.Image != null)
                    {
                        var img = Button.Image;
                        g.DrawImage(img, new Rectangle((r.Width - img.Width) / 2, (r.Height - img.Height) / 2, img.Width, img.Height));
                    }
                    else DrawText(g, r, Button.Caption, color);
                    break;
                default:
                    DrawText(g, r, GlyphText(Button.Kind), color);
                    break;
            }
        }

        private void DrawText(Graphics g, Rectangle r, string text, Color color)
        {
            TextRenderer.DrawText(g, text, Font, r, color, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine | TextFormatFlags.NoPrefix);
        }

        private static string GlyphText(ButtonPredefines kind)
        {
            switch (kind)
            {
                case ButtonPredefines.Plus: return "+";
                case ButtonPredefines.Minus: return "-";
                case ButtonPredefines.Delete:
                case ButtonPredefines.Close:
                case ButtonPredefines.Clear: return "×";
                case ButtonPredefines.OK: return "✓";
                case ButtonPredefines.Undo: return "↶";
                case ButtonPredefines.Redo: return "↷";
                case ButtonPredefines.Left:
                case ButtonPredefines.SpinLeft: return "<";
                case ButtonPredefines.Right:
                case ButtonPredefines.SpinRight: return ">";
                case ButtonPredefines.SpinUp: return "▲";
                case ButtonPredefines.SpinDown: return "▼";
                case ButtonPredefines.Search: return "?";
                default: return "...";
            }
        }

        private static void DrawTriangle(Graphics g, Rectangle r, bool up, Color color)
        {
            int cx = r.X + r.Width / 2, cy = r.Y + r.Height / 2;
            int w = Math.Max(2, Math.Min(4, r.Height / 3));
            var pts = up
                ? new[] { new Point(cx - w, cy + w / 2), new Point(cx + w, cy + w / 2), new Point(cx, cy - w / 2 - 1) }
                : new[] { new Point(cx - w, cy - w / 2), new Point(cx + w, cy - w / 2), new Point(cx, cy + w / 2 + 1) };
            using (var brush = new SolidBrush(color)) g.FillPolygon(brush, pts);
        }
    }

    /// <summary>A text editor with buttons; a button click raises ButtonPressed, the button's Click and ButtonClick.</summary>
    public class ButtonEdit : TextEdit
    {
        private readonly List<EditorButtonControl> buttonControls = new List<EditorButtonControl>();
        private ToolTip buttonToolTip;

        public new RepositoryItemButtonEdit Properties { get { return (RepositoryItemButtonEdit)base.Properties; } }

        public event ButtonPressedEventHandler ButtonClick { add { Properties.ButtonClick += value; } remove { Properties.ButtonClick -= value; } }
        public event ButtonPressedEventHandler ButtonPressed { add { Properties.ButtonPressed += value; } remove { Properties.ButtonPressed -= value; } }

        protected override RepositoryItem CreateRepositoryItem()
        {
            return new RepositoryItemButtonEdit();
        }

        protected override bool TextEditable
        {
            get { return Properties.TextEditStyle == TextEditStyles.Standard; }
        }

        protected virtual void OnEditorButtonClick(EditorButton button)
        {
            var e = new ButtonPressedEventArgs(button);
            Properties.RaiseButtonPressed(this, e);
            button.RaiseClick(EventArgs.Empty);
            Properties.RaiseButtonClick(this, e);
        }

        /// <summary>A spin button was pressed (spin editors).</summary>
        protected virtual void OnSpinButton(bool up)
        {
        }

        /// <summary>Whether the button shows as the up/down pair of a spin editor.</summary>
        protected virtual bool IsSpinButton(EditorButton button)
        {
            return false;
        }

        protected override void ApplyProperties()
        {
            base.ApplyProperties();
            RebuildButtons();
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (e.Handled) return;
            foreach (EditorButton b in Properties.CurrentButtons)
            {
                if (b.Visible && b.Enabled && b.Shortcut != null && b.Shortcut.IsExist && b.Shortcut.Key == e.KeyData)
                {
                    OnEditorButtonClick(b);
                    e.Handled = true;
                    return;
                }
            }
        }

        protected override void LayoutButtons(ref Rectangle area)
        {
            int right = area.Right, left = area.Left;
            foreach (var c in buttonControls)
            {
                if (!c.Button.Visible) continue;
                int w = Math.Min(c.PreferredWidth(), Math.Max(0, right - left));
                if (c.Button.IsLeft)
                {
                    c.SetBounds(left, area.Top, w, area.Height);
                    left += w;
                }
                else
                {
                    right -= w;
                    c.SetBounds(right, area.Top, w, area.Height);
                }
            }
            area = Rectangle.FromLTRB(left, area.Top, Math.Max(left, right), area.Bottom);
        }

        private void RebuildButtons()
        {
            if (buttonControls == null) return;
            foreach (var c in buttonControls)
            {
                Controls.Remove(c);
                c.Dispose();
            }
            buttonControls.Clear();
            foreach (EditorButton b in Properties.CurrentButtons)
            {
                var c = new EditorButtonControl(b, IsSpinButton(b)) { Visible = b.Visible, Enabled = b.Enabled };
                if (b.ToolTip.Length > 0) (buttonToolTip ?? (buttonToolTip = new ToolTip())).SetToolTip(c, b.ToolTip);
                c.Pressed += OnButtonControlPressed;
                buttonControls.Add(c);
                Controls.Add(c);
            }
            PerformLayout();
        }

        private void OnButtonControlPressed(EditorButtonControl control, bool upperHalf)
        {
            if (control.IsSpin) OnSpinButton(upperHalf);
            else OnEditorButtonClick(control.Button);
        }
    }

    /// <summary>A hyperlink: the text shown as a link that opens on a click.</summary>
    public class HyperLinkEdit : ButtonEdit
    {
        public HyperLinkEdit()
        {
            MaskBox.Cursor = Cursors.Hand;
        }

        public new RepositoryItemHyperLinkEdit Properties { get { return (RepositoryItemHyperLinkEdit)base.Properties; } }

        public event OpenLinkEventHandler OpenLink { add { Properties.OpenLink += value; } remove { Properties.OpenLink -= value; } }

        protected override RepositoryItem CreateRepositoryItem()
        {
            return new RepositoryItemHyperLinkEdit();
        }

        /// <summary>Raises OpenLink; unless a handler took it, opens the link with the system.</summary>
        private void ShowBrowser()
        {
            var e = new OpenLinkEventArgs(EditValue);
            Properties.RaiseOpenLink(this, e);
            var link = Convert.ToString(e.EditValue);
            if (e.Handled || string.IsNullOrWhiteSpace(link)) return;
            try
            {
                Process.Start(link);
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(ex.Message);
            }
        }

        protected override void ApplyProperties()
        {
            base.ApplyProperties();
            if (!Properties.Appearance.Options.UseForeColor) MaskBox.ForeColor = Color.Blue;
            if (!MaskBox.Font.Underline) MaskBox.Font = new Font(MaskBox.Font, MaskBox.Font.Style | FontStyle.Underline);
        }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            ShowBrowser();
        }
    }

    /// <summary>The drop-down window of a popup editor (one per editor, its content made anew each time).</summary>
    internal sealed class EditorPopup : ToolStripDropDown
    {
        private ToolStripControlHost host;

        public EditorPopup()
        {
            AutoSize = false;
            Padding = Padding.Empty;
            DropShadowEnabled = false;
        }

        public Control Content { get { return host == null ? null : host.Control; } }

        public void ShowUnder(Control owner, Control content, Size size)
        {
            var old = host;
            if (old != null)
            {
                Items.Remove(old);
                old.Control.Dispose();
                old.Dispose();
            }
            host = new ToolStripControlHost(content) { AutoSize = false, Margin = Padding.Empty, Padding = Padding.Empty, Size = size };
            Items.Add(host);
            Size = new Size(size.Width + 2, size.Height + 2);
            Show(owner, new Point(0, owner.Height));
            content.Focus();
        }

        /// <summary>
        /// Mono keeps a drop-down that Close() hid as the target of the keyboard and mouse until a click outside it, and
        /// fails on the next click once the editor has disposed it: Escape lets them go, as a click outside does.
        /// </summary>
        protected override void OnClosed(ToolStripDropDownClosedEventArgs e)
        {
            ProcessDialogKey(Keys.Escape);
            base.OnClosed(e);
        }
    }

    /// <summary>An editor with a drop-down, opened by its combo button, Alt+Down or F4.</summary>
    public class PopupBaseEdit : ButtonEdit
    {
        private EditorPopup popup;
        private bool popupAccepted;
        private object popupValue;

        public new RepositoryItemPopupBase Properties { get { return (RepositoryItemPopupBase)base.Properties; } }

        internal bool IsPopupOpen { get { return popup != null && popup.Visible; } }

        protected override RepositoryItem CreateRepositoryItem()
        {
            return new RepositoryItemPopupBase();
        }

        public virtual void ShowPopup()
        {
            if (IsPopupOpen || Properties.ReadOnly || !Enabled) return;
            var content = CreatePopupControl();
            if (content == null) return;
            popupAccepted = false;
            if (popup == null)
            {
                popup = new EditorPopup();
                popup.Closed += OnPopupClosed;
            }
            popup.ShowUnder(this, content, GetPopupSize(content));
        }

        internal void ClosePopup()
        {
            if (IsPopupOpen) popup.Close(ToolStripDropDownCloseReason.CloseCalled);
        }

        internal void CancelPopup()
        {
            popupAccepted = false;
            ClosePopup();
        }

        /// <summary>Closes the drop-down taking the value picked in it.</summary>
        protected void AcceptPopupValue(object value)
        {
            popupAccepted = true;
            popupValue = value;
            ClosePopup();
        }

        /// <summary>The control shown in the drop-down, made anew each time.</summary>
        protected virtual Control CreatePopupControl()
        {
            return null;
        }

        protected virtual Size GetPopupSize(Control content)
        {
            return new Size(Width, content.PreferredSize.Height);
        }

        /// <summary>The value when the drop-down closes without a pick (a checked list takes its checks).</summary>
        protected virtual bool GetPopupValueOnClose(Control content, out object value)
        {
            value = null;
            return false;
        }

        protected override void OnEditorButtonClick(EditorButton button)
        {
            if (button.IsDefaultButton)
            {
                var e = new ButtonPressedEventArgs(button);
                Properties.RaiseButtonPressed(this, e);
                button.RaiseClick(EventArgs.Empty);
                if (IsPopupOpen) ClosePopup();
                else
                {
                    Properties.RaiseButtonClick(this, e);
                    ShowPopup();
                }
                return;
            }
            base.OnEditorButtonClick(button);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (e.Handled) return;
            if (e.KeyData == (Keys.Alt | Keys.Down) || e.KeyCode == Keys.F4)
            {
                ShowPopup();
                e.Handled = true;
            }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (e.Button == MouseButtons.Left && Properties.TextEditStyle != TextEditStyles.Standard && MaskBox.Bounds.Contains(e.Location)) ShowPopup();
        }

        private void OnPopupClosed(object sender, ToolStripDropDownClosedEventArgs e)
        {
            object value = popupValue;
            bool accept = popupAccepted;
            if (!accept && GetPopupValueOnClose(popup.Content, out value)) accept = true;
            popupAccepted = false;
            popupValue = null;
            if (accept) EditValue = value;
            if (!IsDisposed && Visible) MaskBox.Focus();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && popup != null) popup.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>A list of texts for a drop-down, picking with a click or Enter.</summary>
        internal ListBox CreatePopupList(IEnumerable items, int selectedIndex, int rows, Action<int> pick)
        {
            var list = new ListBox { IntegralHeight = false, BorderStyle = System.Windows.Forms.BorderStyle.None, Font = Font };
            foreach (var item in items) list.Items.Add(Properties.GetDisplayText(EditValueOfItem(item)) is string s && s.Length > 0 ? s : Convert.ToString(item));
            if (selectedIndex >= 0 && selectedIndex < list.Items.Count) list.SelectedIndex = selectedIndex;
            int visible = Math.Max(1, Math.Min(rows, list.Items.Count));
            list.Height = visible * list.ItemHeight + 4;
            list.MouseUp += (s, e) =>
            {
                int i = list.IndexFromPoint(e.Location);
                if (i >= 0) pick(i);
            };
            list.KeyDown += (s, e) =>
            {
                if (e.KeyCode == Keys.Enter && list.SelectedIndex >= 0) pick(list.SelectedIndex);
                else if (e.KeyCode == Keys.Escape) CancelPopup();
            };
            return list;
        }

        /// <summary>The value that an item of the drop-down list stands for.</summary>
        internal virtual object EditValueOfItem(object item)
        {
            return item;
        }
    }

    /// <summary>A combo box: the value is one of Properties.Items (or typed text); SelectedIndex follows the value.</summary>
    public class ComboBoxEdit : PopupBaseEdit
    {
        private int lastIndex = -1;

        public new RepositoryItemComboBox Properties { get { return (RepositoryItemComboBox)base.Properties; } }

        public event EventHandler SelectedIndexChanged { add { Properties.SelectedIndexChanged += value; } remove { Properties.SelectedIndexChanged -= value; } }

        public virtual int SelectedIndex
        {
            get { return IndexOfValue(EditValue); }
            set
            {
                if (value < -1 || value >= Properties.Items.Count) throw new ArgumentOutOfRangeException("value");
                EditValue = value < 0 ? null : EditValueOfItem(Properties.Items[value]);
            }
        }

        /// <summary>The item shown: the item of the list that holds the value, else a value that is not typed text.</summary>
        public virtual object SelectedItem
        {
            get
            {
                int i = SelectedIndex;
                if (i >= 0) return Properties.Items[i];
                var value = EditValue;
                return value is string ? null : value;
            }
            set
            {
                int i = Properties.Items.IndexOf(value);
                EditValue = i >= 0 ? EditValueOfItem(Properties.Items[i]) : value;
            }
        }

        protected override RepositoryItem CreateRepositoryItem()
        {
            return new RepositoryItemComboBox();
        }

        internal virtual int IndexOfValue(object value)
        {
            return value == null ? -1 : Properties.Items.IndexOf(value);
        }

        protected override bool TryParseText(string text, out object value)
        {
            var items = Properties.Items;
            for (int i = 0; i < items.Count; i++)
            {
                var itemValue = EditValueOfItem(items[i]);
                if (Properties.GetDisplayText(itemValue) == text)
                {
                    value = itemValue;
                    return true;
                }
            }
            value = text.Length == 0 ? null : Properties.ParseValue(this, text);
            return true;
        }

        protected override void OnEditValueChanged()
        {
            base.OnEditValueChanged();
            int index = SelectedIndex;
            if (index != lastIndex)
            {
                lastIndex = index;
                Properties.RaiseSelectedIndexChanged(this, EventArgs.Empty);
            }
        }

        protected override Control CreatePopupControl()
        {
            if (Properties.Items.Count == 0) return null; // an empty list does not open
            return CreatePopupList(Properties.Items, SelectedIndex, Properties.DropDownRows, i => AcceptPopupValue(EditValueOfItem(Properties.Items[i])));
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (e.Handled || IsPopupOpen || Properties.ReadOnly || e.Modifiers != Keys.None) return;
            if (e.KeyCode == Keys.Up || e.KeyCode == Keys.Down)
            {
                int i = SelectedIndex + (e.KeyCode == Keys.Up ? -1 : 1);
                if (i >= 0 && i < Properties.Items.Count) SelectedIndex = i;
                e.Handled = true;
            }
        }
    }

    /// <summary>A combo box of ImageComboBoxItems: the value is the item's Value, the item's Description shows.</summary>
    public class ImageComboBoxEdit : ComboBoxEdit
    {
        public new RepositoryItemImageComboBox Properties { get { return (RepositoryItemImageComboBox)base.Properties; } }

        protected override RepositoryItem CreateRepositoryItem()
        {
            return new RepositoryItemImageComboBox();
        }

        internal override object EditValueOfItem(object item)
        {
            var imageItem = item as ImageComboBoxItem;
            return imageItem != null ? imageItem.Value : item;
        }

        internal override int IndexOfValue(object value)
        {
            var items = Properties.Items;
            for (int i = 0; i < items.Count; i++)
            {
                if (Equals(EditValueOfItem(items[i]), value)) return i;
            }
            return -1;
        }
    }

    /// <summary>A drop-down of check boxes: the value is the checked items' values joined by ", ".</summary>
    public class CheckedComboBoxEdit : PopupBaseEdit
    {
        public new RepositoryItemCheckedComboBoxEdit Properties { get { return (RepositoryItemCheckedComboBoxEdit)base.Properties; } }

        protected override RepositoryItem CreateRepositoryItem()
        {
            return new RepositoryItemCheckedComboBoxEdit();
        }

        protected override bool TextEditable { get { return false; } }

        protected override bool TryParseText(string text, out object value)
        {
            value = EditValue;
            return false;
        }

        /// <summary>Checks the items whose values the value lists.</summary>
        protected override void OnEditValueChanged()
        {
            var values = new HashSet<string>();
            foreach (var v in Convert.ToString(base.EditValue).Split(RepositoryItemCheckedComboBoxEdit.SeparatorChar)) values.Add(v.Trim());
            foreach (CheckedListBoxItem item in Properties.Items)
            {
                item.CheckState = values.Contains(Convert.ToString(item.Value, CultureInfo.CurrentCulture)) ? CheckState.Checked : CheckState.Unchecked;
            }
            base.OnEditValueChanged();
        }

        protected override Control CreatePopupControl()
        {
            var list = new CheckedListBox { CheckOnClick = true, IntegralHeight = false, BorderStyle = System.Windows.Forms.BorderStyle.None, Font = Font };
            foreach (CheckedListBoxItem item in Properties.Items) list.Items.Add(item.ToString(), item.CheckState);
            list.Height = Math.Max(1, Math.Min(7, list.Items.Count)) * list.ItemHeight + 6;
            list.KeyDown += (s, e) =>
            {
                if (e.KeyCode == Keys.Enter) ClosePopup();
                else if (e.KeyCode == Keys.Escape) CancelPopup();
            };
            return list;
        }

        /// <summary>Closing the drop-down takes its checks as the value.</summary>
        protected override bool GetPopupValueOnClose(Control content, out object value)
        {
            var list = (CheckedListBox)content;
            for (int i = 0; i < list.Items.Count && i < Properties.Items.Count; i++)
            {
                Properties.Items[i].CheckState = list.GetItemCheckState(i);
            }
            value = Properties.GetCheckedItemsValue();
            return true;
        }
    }

    /// <summary>A lookup: the value is the ValueMember of a DataSource row, the row's DisplayMember shows.</summary>
    public class LookUpEdit : PopupBaseEdit
    {
        public new RepositoryItemLookUpEdit Properties { get { return (RepositoryItemLookUpEdit)base.Properties; } }

        protected override RepositoryItem CreateRepositoryItem()
        {
            return new RepositoryItemLookUpEdit();
        }

        protected override bool ParseWhileTyping { get { return false; } }

        protected override bool TryParseText(string text, out object value)
        {
            if (text.Length == 0)
            {
                value = null;
                return true;
            }
            value = Properties.GetKeyValueByDisplayText(text);
            return value != null;
        }

        protected override Control CreatePopupControl()
        {
            var rows = Properties.GetRows();
            var view = new ListView { View = View.Details, FullRowSelect = true, MultiSelect = false, HideSelection = false, Font = Font, BorderStyle = System.Windows.Forms.BorderStyle.None };
            view.HeaderStyle = Properties.ShowHeader ? ColumnHeaderStyle.Nonclickable : ColumnHeaderStyle.None;
            var fields = new List<string>();
            foreach (LookUpColumnInfo c in Properties.Columns)
            {
                if (!c.Visible) continue;
                fields.Add(c.FieldName);
                view.Columns.Add(c.Caption ?? c.FieldName, -2);
            }
            if (fields.Count == 0)
            {
                fields.Add(Properties.DisplayMember);
                view.Columns.Add(Properties.DisplayMember, -2);
            }
            int selected = -1;
            var current = EditValue;
            for (int r = 0; r < rows.Count; r++)
            {
                var row = rows[r];
                var item = new ListViewItem(Convert.ToString(RepositoryItem.GetMemberValue(row, fields[0]))) { Tag = row };
                for (int f = 1; f < fields.Count; f++) item.SubItems.Add(Convert.ToString(RepositoryItem.GetMemberValue(row, fields[f])));
                view.Items.Add(item);
                if (RepositoryItemLookUpEditBase.ValuesEqual(RepositoryItem.GetMemberValue(row, Properties.ValueMember), current)) selected = r;
            }
            if (selected >= 0) view.Items[selected].Selected = true;
            int visible = Math.Max(1, Math.Min(7, rows.Count));
            view.Height = (visible + (Properties.ShowHeader ? 1 : 0)) * (Font.Height + 6) + 4;
            Action pick = () =>
            {
                if (view.SelectedItems.Count > 0) AcceptPopupValue(RepositoryItem.GetMemberValue(view.SelectedItems[0].Tag, Properties.ValueMember));
            };
            view.MouseUp += (s, e) => pick();
            view.KeyDown += (s, e) =>
            {
                if (e.KeyCode == Keys.Enter) pick();
                else if (e.KeyCode == Keys.Escape) CancelPopup();
            };
            return view;
        }

        protected override Size GetPopupSize(Control content)
        {
            return new Size(Width, content.Height);
        }
    }

    /// <summary>A date editor: the value is a DateTime or null; the drop-down is a month calendar.</summary>
    public class DateEdit : PopupBaseEdit
    {
        public new RepositoryItemDateEdit Properties { get { return (RepositoryItemDateEdit)base.Properties; } }

        /// <summary>The date (DateTime.MinValue when there is none).</summary>
        public DateTime DateTime
        {
            get
            {
                var value = EditValue;
                return value is DateTime ? (DateTime)value : DateTime.MinValue;
            }
            set { EditValue = value; }
        }

        protected override RepositoryItem CreateRepositoryItem()
        {
            return new RepositoryItemDateEdit();
        }

        protected override bool ParseWhileTyping { get { return false; } }

        protected override object NormalizeValue(object value)
        {
            value = base.NormalizeValue(value);
            if (value is string)
            {
                object parsed;
                return TryParseText((string)value, out parsed) ? parsed : null;
            }
            if (value is DateTimeOffset) return ((DateTimeOffset)value).DateTime;
            return value;
        }

        protected override bool TryParseText(string text, out object value)
        {
            text = text.Trim();
            if (text.Length == 0)
            {
                value = null;
                return true;
            }
            DateTime date;
            if (DateTime.TryParseExact(text, Properties.GetFormatString(), CultureInfo.CurrentCulture, DateTimeStyles.AllowWhiteSpaces, out date)
                || DateTime.TryParse(text, CultureInfo.CurrentCulture, DateTimeStyles.AllowWhiteSpaces, out date))
            {
                value = Properties.ParseValue(this, date);
                return true;
            }
            value = null;
            return false;
        }

        protected override Control CreatePopupControl()
        {
            var panel = new Panel { BackColor = SystemColors.Window };
            var calendar = new MonthCalendar { MaxSelectionCount = 1, Location = new Point(0, 0) };
            if (EditValue is DateTime) calendar.SetDate(DateTime);
            var current = EditValue is DateTime ? DateTime : DateTime.MinValue;
            calendar.DateSelected += (s, e) => AcceptPopupValue(e.Start.Date + current.TimeOfDay);
            calendar.KeyDown += (s, e) =>
            {
                if (e.KeyCode == Keys.Enter) AcceptPopupValue(calendar.SelectionStart.Date + current.TimeOfDay);
                else if (e.KeyCode == Keys.Escape) CancelPopup();
            };
            var size = calendar.Size;
            var today = new Button { Text = "今天", Location = new Point(4, size.Height + 3), Size = new Size(60, 22) };
            today.Click += (s, e) => AcceptPopupValue(System.DateTime.Today + current.TimeOfDay);
            var clear = new Button { Text = "清除", Location = new Point(size.Width - 64, size.Height + 3), Size = new Size(60, 22) };
            clear.Click += (s, e) => AcceptPopupValue(null);
            panel.Controls.Add(calendar);
            panel.Controls.Add(today);
            panel.Controls.Add(clear);
            panel.Size = new Size(size.Width, size.Height + 28);
            return panel;
        }

        protected override Size GetPopupSize(Control content)
        {
            return content.Size;
        }
    }

    /// <summary>An editor whose first button is an up/down pair; Up/Down keys and the mouse wheel spin too.</summary>
    public class BaseSpinEdit : ButtonEdit
    {
        protected override RepositoryItem CreateRepositoryItem()
        {
            return new RepositoryItemBaseSpinEdit();
        }

        protected override bool ParseWhileTyping { get { return false; } }

        protected override bool IsSpinButton(EditorButton button)
        {
            return Properties.CurrentButtons.Count > 0 && Properties.CurrentButtons[0] == button;
        }

        protected override void OnSpinButton(bool up)
        {
            if (Properties.ReadOnly || !Enabled) return;
            if (!MaskBox.Focused) MaskBox.Focus();
            DoValidate();
            OnSpin(up);
        }

        /// <summary>Changes the value by one step.</summary>
        protected virtual void OnSpin(bool up)
        {
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (e.Handled || e.Modifiers != Keys.None) return;
            if (e.KeyCode == Keys.Up || e.KeyCode == Keys.Down)
            {
                OnSpinButton(e.KeyCode == Keys.Up);
                e.Handled = true;
            }
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            if (ContainsFocus && e.Delta != 0) OnSpinButton(e.Delta > 0);
        }
    }

    /// <summary>A number editor: the value is a decimal kept within MinValue..MaxValue.</summary>
    public class SpinEdit : BaseSpinEdit
    {
        public SpinEdit()
        {
            EditValue = 0m;
        }

        public new RepositoryItemSpinEdit Properties { get { return (RepositoryItemSpinEdit)base.Properties; } }

        public event EventHandler ValueChanged;

        public decimal Value
        {
            get
            {
                var value = EditValue;
                return value == null ? 0m : Convert.ToDecimal(value, CultureInfo.CurrentCulture);
            }
            set { EditValue = value; }
        }

        protected override RepositoryItem CreateRepositoryItem()
        {
            return new RepositoryItemSpinEdit();
        }

        protected override object NormalizeValue(object value)
        {
            value = base.NormalizeValue(value);
            if (value == null) return null;
            if (value is string)
            {
                object parsed;
                return TryParseText((string)value, out parsed) ? parsed : null;
            }
            try
            {
                return Properties.Limit(Convert.ToDecimal(value, CultureInfo.CurrentCulture));
            }
            catch (Exception)
            {
                return null;
            }
        }

        protected override bool TryParseText(string text, out object value)
        {
            text = text.Trim();
            value = null;
            if (text.Length == 0) return true;
            decimal d;
            if (!decimal.TryParse(text, NumberStyles.Number, CultureInfo.CurrentCulture, out d)
                && !decimal.TryParse(text, NumberStyles.Number, CultureInfo.InvariantCulture, out d)) return false;
            value = Properties.ParseValue(this, Properties.Limit(d));
            return true;
        }

        protected override void OnEditValueChanged()
        {
            base.OnEditValueChanged();
            ValueChanged?.Invoke(this, EventArgs.Empty);
        }

        protected override void OnSpin(bool up)
        {
            var step = Properties.Increment == 0m ? 1m : Properties.Increment;
            Value = Properties.Limit(Value + (up ? step : -step));
        }

        protected override void OnPropertiesChanged()
        {
            base.OnPropertiesChanged();
            if (!Properties.IsLoading && base.EditValue is decimal)
            {
                var limited = Properties.Limit((decimal)base.EditValue);
                if (limited != (decimal)base.EditValue) EditValue = limited;
            }
        }
    }

    /// <summary>A time editor: the value is a DateTime; spinning changes it by a minute.</summary>
    public class TimeEdit : BaseSpinEdit
    {
        public TimeEdit()
        {
            EditValue = System.DateTime.Today;
        }

        public new RepositoryItemTimeEdit Properties { get { return (RepositoryItemTimeEdit)base.Properties; } }

        protected override RepositoryItem CreateRepositoryItem()
        {
            return new RepositoryItemTimeEdit();
        }

        protected override bool TryParseText(string text, out object value)
        {
            DateTime time;
            value = null;
            if (text.Trim().Length == 0) return true;
            if (!System.DateTime.TryParse(text, CultureInfo.CurrentCulture, DateTimeStyles.NoCurrentDateDefault, out time)) return false;
            value = Properties.ParseValue(this, time);
            return true;
        }

        protected override void OnSpin(bool up)
        {
            var time = EditValue is DateTime ? (DateTime)EditValue : System.DateTime.Today;
            EditValue = time.AddMinutes(up ? 1 : -1);
        }
    }

    /// <summary>A check box: Checked follows EditValue (true/false, or a number: non-zero is checked).</summary>
    public class CheckEdit : BaseEdit
    {
        private readonly CheckBox checkBox;
        private int lockCheck;
        private bool lastChecked;

        public CheckEdit()
        {
            checkBox = new CheckBox { Dock = DockStyle.Fill, AutoSize = false, UseVisualStyleBackColor = true };
            checkBox.CheckedChanged += (s, e) =>
            {
                if (lockCheck == 0) Checked = checkBox.Checked;
            };
            SetInnerControl(checkBox);
            BackColor = Color.Transparent;
            EditValue = false;
            ApplyProperties();
        }

        public new RepositoryItemCheckEdit Properties { get { return (RepositoryItemCheckEdit)base.Properties; } }

        public event EventHandler CheckedChanged { add { Properties.CheckedChanged += value; } remove { Properties.CheckedChanged -= value; } }

        public bool Checked
        {
            get { return BaseRepositoryItemCheckEdit.IsChecked(EditValue); }
            set { EditValue = value; }
        }

        public override string Text
        {
            get { return Properties.Caption; }
            set { Properties.Caption = value; }
        }

        protected override RepositoryItem CreateRepositoryItem()
        {
            return new RepositoryItemCheckEdit();
        }

        protected override Size DefaultSize { get { return new Size(75, 19); } }

        protected override void UpdateDisplay()
        {
            if (checkBox == null) return;
            lockCheck++;
            try { checkBox.Checked = Checked; }
            finally { lockCheck--; }
        }

        protected override void OnEditValueChanged()
        {
            base.OnEditValueChanged();
            bool state = Checked;
            if (state == lastChecked) return;
            lastChecked = state;
            Properties.RaiseCheckedChanged(this, EventArgs.Empty);
        }

        protected override void OnPropertiesChanged()
        {
            if (checkBox == null || Properties.IsLoading) return;
            ApplyProperties();
            base.OnPropertiesChanged();
        }

        private void ApplyProperties()
        {
            checkBox.Text = Properties.Caption;
            checkBox.AutoCheck = !Properties.ReadOnly;
            checkBox.ForeColor = Properties.Appearance.GetForeColor(ForeColor);
            var font = Properties.Appearance.GetFont(null);
            if (font != null) checkBox.Font = font;
            UpdateDisplay();
        }
    }

    /// <summary>A group of radio buttons made from Properties.Items; the value is the chosen item's Value.</summary>
    public class RadioGroup : BaseEdit
    {
        private readonly Panel panel;
        private readonly List<RadioButton> buttons = new List<RadioButton>();
        private int lockCheck, lastIndex = -1;

        public RadioGroup()
        {
            panel = new Panel { Dock = DockStyle.Fill };
            panel.Layout += (s, e) => LayoutButtons();
            SetInnerControl(panel);
            BuildButtons();
        }

        public new RepositoryItemRadioGroup Properties { get { return (RepositoryItemRadioGroup)base.Properties; } }

        public event EventHandler SelectedIndexChanged { add { Properties.SelectedIndexChanged += value; } remove { Properties.SelectedIndexChanged -= value; } }

        public int SelectedIndex
        {
            get { return Properties.Items.GetItemIndexByValue(EditValue); }
            set { EditValue = value >= 0 && value < Properties.Items.Count ? Properties.Items[value].Value : null; }
        }

        protected override RepositoryItem CreateRepositoryItem()
        {
            return new RepositoryItemRadioGroup();
        }

        protected override Size DefaultSize { get { return new Size(100, 96); } }

        protected override void UpdateDisplay()
        {
            if (panel == null) return;
            int index = SelectedIndex;
            lockCheck++;
            try
            {
                for (int i = 0; i < buttons.Count; i++) buttons[i].Checked = i == index;
            }
            finally { lockCheck--; }
        }

        protected override void OnEditValueChanged()
        {
            base.OnEditValueChanged();
            int index = SelectedIndex;
            if (index == lastIndex) return;
            lastIndex = index;
            Properties.RaiseSelectedIndexChanged(this, EventArgs.Empty);
        }

        protected override void OnPropertiesChanged()
        {
            if (panel == null || Properties.IsLoading) return;
            BuildButtons();
            base.OnPropertiesChanged();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (Properties.BorderStyle != BorderStyles.NoBorder) ControlPaint.DrawBorder(e.Graphics, ClientRectangle, SystemColors.ControlDark, ButtonBorderStyle.Solid);
        }

        private void BuildButtons()
        {
            panel.SuspendLayout();
            foreach (var b in buttons)
            {
                panel.Controls.Remove(b);
                b.Dispose();
            }
            buttons.Clear();
            for (int i = 0; i < Properties.Items.Count; i++)
            {
                var item = Properties.Items[i];
                int index = i;
                var b = new RadioButton { Text = item.Description, Enabled = !Properties.ReadOnly, AutoCheck = false, TabStop = i == 0 };
                b.Click += (s, e) =>
                {
                    if (lockCheck == 0 && !Properties.ReadOnly) SelectedIndex = index;
                };
                buttons.Add(b);
                panel.Controls.Add(b);
            }
            panel.Padding = Properties.BorderStyle != BorderStyles.NoBorder ? new Padding(2) : Padding.Empty;
            panel.ResumeLayout();
            UpdateDisplay();
        }

        private void LayoutButtons()
        {
            int n = buttons.Count;
            if (n == 0) return;
            int cols = Properties.Columns > 0 ? Math.Min(Properties.Columns, n) : n;
            int rows = (n + cols - 1) / cols;
            var r = panel.DisplayRectangle;
            int w = r.Width / cols, h = Math.Max(1, r.Height / rows);
            for (int i = 0; i < n; i++)
            {
                buttons[i].SetBounds(r.X + (i % cols) * w + 2, r.Y + (i / cols) * h, Math.Max(0, w - 4), h);
            }
        }
    }

    /// <summary>A picture: the value is an Image (or the bytes of one).</summary>
    public class PictureEdit : BaseEdit
    {
        private readonly PictureBox pictureBox;

        public PictureEdit()
        {
            pictureBox = new PictureBox { Dock = DockStyle.Fill };
            SetInnerControl(pictureBox);
            ApplyProperties();
        }

        public new RepositoryItemPictureEdit Properties { get { return (RepositoryItemPictureEdit)base.Properties; } }

        public Image Image
        {
            get { return pictureBox.Image; }
            set { EditValue = value; }
        }

        protected override RepositoryItem CreateRepositoryItem()
        {
            return new RepositoryItemPictureEdit();
        }

        protected override object NormalizeValue(object value)
        {
            value = base.NormalizeValue(value);
            var bytes = value as byte[];
            if (bytes == null || bytes.Length == 0) return value is byte[] ? null : value;
            try
            {
                return Image.FromStream(new System.IO.MemoryStream(bytes));
            }
            catch (ArgumentException)
            {
                return null;
            }
        }

        protected override void UpdateDisplay()
        {
            if (pictureBox != null) pictureBox.Image = EditValue as Image;
        }

        protected override void OnPropertiesChanged()
        {
            if (pictureBox == null || Properties.IsLoading) return;
            ApplyProperties();
            base.OnPropertiesChanged();
        }

        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            if (pictureBox != null && Properties.SizeMode == PictureSizeMode.Squeeze) ApplyProperties();
        }

        private void ApplyProperties()
        {
            var image = pictureBox.Image;
            switch (Properties.SizeMode)
            {
                case PictureSizeMode.Stretch:
                case PictureSizeMode.StretchHorizontal:
                case PictureSizeMode.StretchVertical:
                    pictureBox.SizeMode = PictureBoxSizeMode.StretchImage;
                    break;
                case PictureSizeMode.Zoom:
                    pictureBox.SizeMode = PictureBoxSizeMode.Zoom;
                    break;
                case PictureSizeMode.Squeeze:
                    bool larger = image != null && (image.Width > pictureBox.Width || image.Height > pictureBox.Height);
                    pictureBox.SizeMode = larger ? PictureBoxSizeMode.Zoom : PictureBoxSizeMode.CenterImage;
                    break;
                default:
                    pictureBox.SizeMode = PictureBoxSizeMode.Normal;
                    break;
            }
            pictureBox.BorderStyle = Properties.BorderStyle == BorderStyles.NoBorder ? System.Windows.Forms.BorderStyle.None : System.Windows.Forms.BorderStyle.FixedSingle;
            pictureBox.BackColor = Properties.Appearance.GetBackColor(BackColor);
        }
    }
}
