// Stand-in for DevExpress WinForms: namespaces DevExpress.XtraEditors.Repository and DevExpress.XtraEditors.Mask.
// A repository item is the settings object of an editor: each editor owns one (its Properties); a grid cell or a bar
// item may hold one and call CreateEditor() for a live editor, GetDisplayText() to show a value. The item's events
// are raised by the editor that uses it (the editor is the sender). Assign copies settings and event handlers.
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;

namespace DevExpress.XtraEditors.Mask
{
    public enum MaskType { None, DateTime, DateTimeAdvancingCaret, Numeric, RegEx, Regular, Simple, Custom }

    public class MaskProperties
    {
        internal event EventHandler Changed;
        private string editMask = string.Empty;
        private MaskType maskType;

        public string EditMask { get { return editMask; } set { editMask = value ?? string.Empty; OnChanged(); } }
        public MaskType MaskType { get { return maskType; } set { maskType = value; OnChanged(); } }
        public bool UseMaskAsDisplayFormat { get; set; }
        public bool IgnoreMaskBlank { get; set; } = true;
        public char PlaceHolder { get; set; } = '_';

        public void Assign(MaskProperties source)
        {
            editMask = source.editMask;
            maskType = source.maskType;
            UseMaskAsDisplayFormat = source.UseMaskAsDisplayFormat;
            IgnoreMaskBlank = source.IgnoreMaskBlank;
            PlaceHolder = source.PlaceHolder;
            OnChanged();
        }

        private void OnChanged()
        {
            Changed?.Invoke(this, EventArgs.Empty);
        }
    }
}

namespace DevExpress.XtraEditors.Repository
{
    /// <summary>The settings and events shared by all editors.</summary>
    [ToolboxItem(false)]
    public class RepositoryItem : Component, ISupportInitialize, ICloneable
    {
        private static readonly object editValueChanged = new object(), editValueChanging = new object(),
            parseEditValue = new object(), formatEditValue = new object(), customDisplayText = new object(),
            keyDown = new object(), keyUp = new object(), keyPress = new object(), click = new object(),
            doubleClick = new object(), enter = new object(), leave = new object(), validating = new object(),
            mouseDown = new object(), mouseUp = new object(), mouseMove = new object();

        private bool readOnly, enabled = true;
        private int initCount, updateCount;
        private readonly AppearanceObject appearance = new AppearanceObject();
        private readonly FormatInfo displayFormat = new FormatInfo(), editFormat = new FormatInfo();

        /// <summary>Raised when a setting that an editor shows changes.</summary>
        public event EventHandler PropertiesChanged;

        public RepositoryItem()
        {
            appearance.Changed += (s, e) => OnPropertiesChanged();
            displayFormat.Changed += (s, e) => OnPropertiesChanged();
            editFormat.Changed += (s, e) => OnPropertiesChanged();
            AppearanceReadOnly = new AppearanceObject();
            AppearanceDisabled = new AppearanceObject();
            AppearanceFocused = new AppearanceObject();
            AutoHeight = true;
            NullText = string.Empty;
        }

        public string Name { get; set; } = string.Empty;
        public object Tag { get; set; }
        public bool AutoHeight { get; set; }
        public string NullText { get; set; }
        public BorderStyles BorderStyle { get; set; }
        public AppearanceObject Appearance { get { return appearance; } }
        public AppearanceObject AppearanceReadOnly { get; private set; }
        public AppearanceObject AppearanceDisabled { get; private set; }
        public AppearanceObject AppearanceFocused { get; private set; }
        public FormatInfo DisplayFormat { get { return displayFormat; } }
        public FormatInfo EditFormat { get { return editFormat; } }
        public DefaultBoolean AllowFocused { get; set; } = DefaultBoolean.Default;

        public bool ReadOnly
        {
            get { return readOnly; }
            set { readOnly = value; OnPropertiesChanged(); }
        }

        public bool Enabled
        {
            get { return enabled; }
            set { enabled = value; OnPropertiesChanged(); }
        }

        /// <summary>The editor that owns these settings (null for an item held by a grid or a bar).</summary>
        public BaseEdit OwnerEdit { get; internal set; }

        public virtual string EditorTypeName { get { return "TextEdit"; } }
        public bool IsLoading { get { return initCount > 0; } }
        protected bool IsLockUpdate { get { return initCount > 0 || updateCount > 0; } }

        public event EventHandler EditValueChanged { add { Events.AddHandler(editValueChanged, value); } remove { Events.RemoveHandler(editValueChanged, value); } }
        public event ChangingEventHandler EditValueChanging { add { Events.AddHandler(editValueChanging, value); } remove { Events.RemoveHandler(editValueChanging, value); } }
        public event ConvertEditValueEventHandler ParseEditValue { add { Events.AddHandler(parseEditValue, value); } remove { Events.RemoveHandler(parseEditValue, value); } }
        public event ConvertEditValueEventHandler FormatEditValue { add { Events.AddHandler(formatEditValue, value); } remove { Events.RemoveHandler(formatEditValue, value); } }
        public event CustomDisplayTextEventHandler CustomDisplayText { add { Events.AddHandler(customDisplayText, value); } remove { Events.RemoveHandler(customDisplayText, value); } }
        public event KeyEventHandler KeyDown { add { Events.AddHandler(keyDown, value); } remove { Events.RemoveHandler(keyDown, value); } }
        public event KeyEventHandler KeyUp { add { Events.AddHandler(keyUp, value); } remove { Events.RemoveHandler(keyUp, value); } }
        public event KeyPressEventHandler KeyPress { add { Events.AddHandler(keyPress, value); } remove { Events.RemoveHandler(keyPress, value); } }
        public event EventHandler Click { add { Events.AddHandler(click, value); } remove { Events.RemoveHandler(click, value); } }
        public event EventHandler DoubleClick { add { Events.AddHandler(doubleClick, value); } remove { Events.RemoveHandler(doubleClick, value); } }
        public event EventHandler Enter { add { Events.AddHandler(enter, value); } remove { Events.RemoveHandler(enter, value); } }
        public event EventHandler Leave { add { Events.AddHandler(leave, value); } remove { Events.RemoveHandler(leave, value); } }
        public event CancelEventHandler Validating { add { Events.AddHandler(validating, value); } remove { Events.RemoveHandler(validating, value); } }
        public event MouseEventHandler MouseDown { add { Events.AddHandler(mouseDown, value); } remove { Events.RemoveHandler(mouseDown, value); } }
        public event MouseEventHandler MouseUp { add { Events.AddHandler(mouseUp, value); } remove { Events.RemoveHandler(mouseUp, value); } }
        public event MouseEventHandler MouseMove { add { Events.AddHandler(mouseMove, value); } remove { Events.RemoveHandler(mouseMove, value); } }

        /// <summary>A new editor with a copy of these settings and handlers (for an in-place editor).</summary>
        public virtual BaseEdit CreateEditor()
        {
            var editor = CreateEditorInstance();
            editor.Properties.Assign(this);
            return editor;
        }

        protected virtual BaseEdit CreateEditorInstance()
        {
            return new TextEdit();
        }

        /// <summary>The text an editor with these settings shows for a value.</summary>
        public virtual string GetDisplayText(object editValue)
        {
            return GetDisplayText(displayFormat, editValue);
        }

        public virtual string GetDisplayText(FormatInfo format, object editValue)
        {
            var fe = new ConvertEditValueEventArgs(editValue);
            RaiseFormatEditValue(OwnerEdit ?? (object)this, fe);
            if (fe.Handled) editValue = fe.Value;
            string text = editValue == null || editValue is DBNull ? NullText : format.GetDisplayText(editValue);
            var handler = (CustomDisplayTextEventHandler)Events[customDisplayText];
            if (handler != null)
            {
                var e = new CustomDisplayTextEventArgs(editValue, text);
                handler(OwnerEdit ?? (object)this, e);
                text = e.DisplayText;
            }
            return text ?? string.Empty;
        }

        public virtual void Assign(RepositoryItem item)
        {
            if (item == null || item == this) return;
            BeginUpdate();
            try
            {
                Name = item.Name;
                Tag = item.Tag;
                readOnly = item.readOnly;
                enabled = item.enabled;
                AutoHeight = item.AutoHeight;
                NullText = item.NullText;
                BorderStyle = item.BorderStyle;
                AllowFocused = item.AllowFocused;
                appearance.Assign(item.appearance);
                AppearanceReadOnly.Assign(item.AppearanceReadOnly);
                AppearanceDisabled.Assign(item.AppearanceDisabled);
                AppearanceFocused.Assign(item.AppearanceFocused);
                displayFormat.Assign(item.displayFormat);
                editFormat.Assign(item.editFormat);
                Events.AddHandlers(item.Events);
            }
            finally
            {
                EndUpdate();
            }
        }

        public virtual object Clone()
        {
            var item = (RepositoryItem)Activator.CreateInstance(GetType());
            item.Assign(this);
            return item;
        }

        public virtual void BeginInit()
        {
            initCount++;
        }

        public virtual void EndInit()
        {
            if (initCount > 0 && --initCount == 0) OnPropertiesChanged();
        }

        public void BeginUpdate()
        {
            updateCount++;
        }

        public void EndUpdate()
        {
            if (updateCount > 0 && --updateCount == 0) OnPropertiesChanged();
        }

        protected internal virtual void OnPropertiesChanged()
        {
            if (!IsLockUpdate) PropertiesChanged?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>Lets ParseEditValue handlers turn what was typed into the value.</summary>
        public virtual object ParseValue(object sender, object value)
        {
            var e = new ConvertEditValueEventArgs(value);
            RaiseParseEditValue(sender, e);
            return e.Handled ? e.Value : value;
        }

        protected internal void RaiseEditValueChanged(object sender, EventArgs e) { ((EventHandler)Events[editValueChanged])?.Invoke(sender, e); }
        protected internal void RaiseEditValueChanging(object sender, ChangingEventArgs e) { ((ChangingEventHandler)Events[editValueChanging])?.Invoke(sender, e); }
        protected internal void RaiseParseEditValue(object sender, ConvertEditValueEventArgs e) { ((ConvertEditValueEventHandler)Events[parseEditValue])?.Invoke(sender, e); }
        protected internal void RaiseFormatEditValue(object sender, ConvertEditValueEventArgs e) { ((ConvertEditValueEventHandler)Events[formatEditValue])?.Invoke(sender, e); }
        protected internal void RaiseKeyDown(object sender, KeyEventArgs e) { ((KeyEventHandler)Events[keyDown])?.Invoke(sender, e); }
        protected internal void RaiseKeyUp(object sender, KeyEventArgs e) { ((KeyEventHandler)Events[keyUp])?.Invoke(sender, e); }
        protected internal void RaiseKeyPress(object sender, KeyPressEventArgs e) { ((KeyPressEventHandler)Events[keyPress])?.Invoke(sender, e); }
        protected internal void RaiseClick(object sender, EventArgs e) { ((EventHandler)Events[click])?.Invoke(sender, e); }
        protected internal void RaiseDoubleClick(object sender, EventArgs e) { ((EventHandler)Events[doubleClick])?.Invoke(sender, e); }
        protected internal void RaiseEnter(object sender, EventArgs e) { ((EventHandler)Events[enter])?.Invoke(sender, e); }
        protected internal void RaiseLeave(object sender, EventArgs e) { ((EventHandler)Events[leave])?.Invoke(sender, e); }
        protected internal void RaiseValidating(object sender, CancelEventArgs e) { ((CancelEventHandler)Events[validating])?.Invoke(sender, e); }
        protected internal void RaiseMouseDown(object sender, MouseEventArgs e) { ((MouseEventHandler)Events[mouseDown])?.Invoke(sender, e); }
        protected internal void RaiseMouseUp(object sender, MouseEventArgs e) { ((MouseEventHandler)Events[mouseUp])?.Invoke(sender, e); }
        protected internal void RaiseMouseMove(object sender, MouseEventArgs e) { ((MouseEventHandler)Events[mouseMove])?.Invoke(sender, e); }

        /// <summary>The value of a named member (column or property) of a data row or object.</summary>
        internal static object GetMemberValue(object row, string member)
        {
            if (row == null) return null;
            if (string.IsNullOrEmpty(member)) return row;
            var prop = TypeDescriptor.GetProperties(row).Find(member, true);
            return prop == null ? null : prop.GetValue(row);
        }
    }

    public class RepositoryItemTextEdit : RepositoryItem
    {
        private int maxLength;
        private char passwordChar;
        private bool useSystemPasswordChar;
        private CharacterCasing characterCasing = CharacterCasing.Normal;
        private readonly MaskProperties mask = new MaskProperties();

        public RepositoryItemTextEdit()
        {
            mask.Changed += (s, e) => OnPropertiesChanged();
        }

        public override string EditorTypeName { get { return "TextEdit"; } }

        public int MaxLength { get { return maxLength; } set { maxLength = Math.Max(0, value); OnPropertiesChanged(); } }
        public char PasswordChar { get { return passwordChar; } set { passwordChar = value; OnPropertiesChanged(); } }
        public bool UseSystemPasswordChar { get { return useSystemPasswordChar; } set { useSystemPasswordChar = value; OnPropertiesChanged(); } }
        public CharacterCasing CharacterCasing { get { return characterCasing; } set { characterCasing = value; OnPropertiesChanged(); } }
        public MaskProperties Mask { get { return mask; } }
        public string NullValuePrompt { get; set; } = string.Empty;
        public bool NullValuePromptShowForEmptyValue { get; set; }
        public bool HideSelection { get; set; } = true;
        public bool ValidateOnEnterKey { get; set; }
        public DefaultBoolean AllowNullInput { get; set; } = DefaultBoolean.Default;

        protected override BaseEdit CreateEditorInstance()
        {
            return new TextEdit();
        }

        public override void Assign(RepositoryItem item)
        {
            BeginUpdate();
            try
            {
                base.Assign(item);
                var source = item as RepositoryItemTextEdit;
                if (source == null) return;
                maxLength = source.maxLength;
                passwordChar = source.passwordChar;
                useSystemPasswordChar = source.useSystemPasswordChar;
                characterCasing = source.characterCasing;
                mask.Assign(source.mask);
                NullValuePrompt = source.NullValuePrompt;
                NullValuePromptShowForEmptyValue = source.NullValuePromptShowForEmptyValue;
                HideSelection = source.HideSelection;
                ValidateOnEnterKey = source.ValidateOnEnterKey;
                AllowNullInput = source.AllowNullInput;
            }
            finally
            {
                EndUpdate();
            }
        }
    }

    public class RepositoryItemMemoEdit : RepositoryItemTextEdit
    {
        private ScrollBars scrollBars = ScrollBars.Vertical;
        private bool wordWrap = true;

        public override string EditorTypeName { get { return "MemoEdit"; } }
        public ScrollBars ScrollBars { get { return scrollBars; } set { scrollBars = value; OnPropertiesChanged(); } }
        public bool WordWrap { get { return wordWrap; } set { wordWrap = value; OnPropertiesChanged(); } }
        public bool AcceptsReturn { get; set; } = true;
        public bool AcceptsTab { get; set; }
        public int LinesCount { get; set; }

        protected override BaseEdit CreateEditorInstance()
        {
            return new MemoEdit();
        }

        public override void Assign(RepositoryItem item)
        {
            BeginUpdate();
            try
            {
                base.Assign(item);
                var source = item as RepositoryItemMemoEdit;
                if (source == null) return;
                scrollBars = source.scrollBars;
                wordWrap = source.wordWrap;
                AcceptsReturn = source.AcceptsReturn;
                AcceptsTab = source.AcceptsTab;
                LinesCount = source.LinesCount;
            }
            finally
            {
                EndUpdate();
            }
        }
    }

    public class RepositoryItemButtonEdit : RepositoryItemTextEdit
    {
        private static readonly object buttonClick = new object(), buttonPressed = new object();
        private readonly EditorButtonCollection buttons = new EditorButtonCollection();
        private TextEditStyles textEditStyle = TextEditStyles.Standard;
        private bool buttonsAreDefault;

        public RepositoryItemButtonEdit()
        {
            CreateDefaultButton();
            buttons.CollectionChanged += (s, e) => OnPropertiesChanged();
        }

        public override string EditorTypeName { get { return "ButtonEdit"; } }
        public EditorButtonCollection Buttons { get { return PrepareButtons(); } }
        public TextEditStyles TextEditStyle { get { return textEditStyle; } set { textEditStyle = value; OnPropertiesChanged(); } }
        public BorderStyles ButtonsStyle { get; set; }

        /// <summary>The buttons as they are now (what an editor shows), without the designer's replacement rule.</summary>
        internal EditorButtonCollection CurrentButtons { get { return buttons; } }

        public event ButtonPressedEventHandler ButtonClick { add { Events.AddHandler(buttonClick, value); } remove { Events.RemoveHandler(buttonClick, value); } }
        public event ButtonPressedEventHandler ButtonPressed { add { Events.AddHandler(buttonPressed, value); } remove { Events.RemoveHandler(buttonPressed, value); } }

        protected virtual ButtonPredefines DefaultButtonKind { get { return ButtonPredefines.Ellipsis; } }

        protected override BaseEdit CreateEditorInstance()
        {
            return new ButtonEdit();
        }

        public override void Assign(RepositoryItem item)
        {
            BeginUpdate();
            try
            {
                base.Assign(item);
                var source = item as RepositoryItemButtonEdit;
                if (source == null) return;
                buttons.Assign(source.buttons);
                buttonsAreDefault = false;
                textEditStyle = source.textEditStyle;
                ButtonsStyle = source.ButtonsStyle;
            }
            finally
            {
                EndUpdate();
            }
        }

        protected internal void RaiseButtonClick(object sender, ButtonPressedEventArgs e) { ((ButtonPressedEventHandler)Events[buttonClick])?.Invoke(sender, e); }
        protected internal void RaiseButtonPressed(object sender, ButtonPressedEventArgs e) { ((ButtonPressedEventHandler)Events[buttonPressed])?.Invoke(sender, e); }

        private void CreateDefaultButton()
        {
            buttons.Add(new EditorButton(DefaultButtonKind));
            buttonsAreDefault = true;
        }

        /// <summary>Designer code lists all the buttons: while it loads, its list replaces the default button.</summary>
        private EditorButtonCollection PrepareButtons()
        {
            if (buttonsAreDefault && IsLoading) buttons.Clear();
            buttonsAreDefault = false;
            return buttons;
        }
    }

    public class RepositoryItemHyperLinkEdit : RepositoryItemButtonEdit
    {
        private static readonly object openLink = new object();

        public RepositoryItemHyperLinkEdit()
        {
            Buttons.Clear();
        }

        public override string EditorTypeName { get { return "HyperLinkEdit"; } }
        public Color LinkColor { get; set; } = Color.Blue;
        public bool SingleClick { get; set; }
        public string Caption { get; set; } = string.Empty;

        public event OpenLinkEventHandler OpenLink { add { Events.AddHandler(openLink, value); } remove { Events.RemoveHandler(openLink, value); } }

        protected override BaseEdit CreateEditorInstance()
        {
            return new HyperLinkEdit();
        }

        public override void Assign(RepositoryItem item)
        {
            BeginUpdate();
            try
            {
                base.Assign(item);
                var source = item as RepositoryItemHyperLinkEdit;
                if (source == null) return;
                LinkColor = source.LinkColor;
                SingleClick = source.SingleClick;
                Caption = source.Caption;
            }
            finally
            {
                EndUpdate();
            }
        }

        protected internal void RaiseOpenLink(object sender, OpenLinkEventArgs e) { ((OpenLinkEventHandler)Events[openLink])?.Invoke(sender, e); }
    }

    /// <summary>Settings of the editors with a drop-down (combo box, date, lookup ...).</summary>
    public class RepositoryItemPopupBase : RepositoryItemButtonEdit
    {
        private static readonly object popup = new object(), queryPopUp = new object(), closeUp = new object(), closed = new object();

        public override string EditorTypeName { get { return "PopupBaseEdit"; } }
        protected override ButtonPredefines DefaultButtonKind { get { return ButtonPredefines.Combo; } }
        public Size PopupFormSize { get; set; }
        public Size PopupFormMinSize { get; set; }
        public bool ShowPopupCloseButton { get; set; } = true;
        public PopupBorderStyles PopupBorderStyle { get; set; }
        public KeyShortcut CloseUpKey { get; set; } = KeyShortcut.Empty;

        public event EventHandler Popup { add { Events.AddHandler(popup, value); } remove { Events.RemoveHandler(popup, value); } }
        public event CancelEventHandler QueryPopUp { add { Events.AddHandler(queryPopUp, value); } remove { Events.RemoveHandler(queryPopUp, value); } }
        public event CloseUpEventHandler CloseUp { add { Events.AddHandler(closeUp, value); } remove { Events.RemoveHandler(closeUp, value); } }
        public event EventHandler Closed { add { Events.AddHandler(closed, value); } remove { Events.RemoveHandler(closed, value); } }

        public override void Assign(RepositoryItem item)
        {
            BeginUpdate();
            try
            {
                base.Assign(item);
                var source = item as RepositoryItemPopupBase;
                if (source == null) return;
                PopupFormSize = source.PopupFormSize;
                PopupFormMinSize = source.PopupFormMinSize;
                ShowPopupCloseButton = source.ShowPopupCloseButton;
                PopupBorderStyle = source.PopupBorderStyle;
                CloseUpKey = source.CloseUpKey;
            }
            finally
            {
                EndUpdate();
            }
        }

        protected internal void RaisePopup(object sender, EventArgs e) { ((EventHandler)Events[popup])?.Invoke(sender, e); }
        protected internal void RaiseQueryPopUp(object sender, CancelEventArgs e) { ((CancelEventHandler)Events[queryPopUp])?.Invoke(sender, e); }
        protected internal void RaiseCloseUp(object sender, CloseUpEventArgs e) { ((CloseUpEventHandler)Events[closeUp])?.Invoke(sender, e); }
        protected internal void RaiseClosed(object sender, EventArgs e) { ((EventHandler)Events[closed])?.Invoke(sender, e); }
    }

    public class RepositoryItemComboBox : RepositoryItemPopupBase
    {
        private static readonly object selectedIndexChanged = new object(), selectedValueChanged = new object();
        private readonly ComboBoxItemCollection items;

        public RepositoryItemComboBox()
        {
            items = CreateItemCollection();
            items.CollectionChanged += (s, e) => OnPropertiesChanged();
        }

        public override string EditorTypeName { get { return "ComboBoxEdit"; } }
        public ComboBoxItemCollection Items { get { return items; } }
        public int DropDownRows { get; set; } = 7;
        public int DropDownItemHeight { get; set; }
        public bool Sorted { get; set; }
        public bool CaseSensitiveSearch { get; set; }
        public bool ImmediatePopup { get; set; }
        public bool AutoComplete { get; set; } = true;
        public bool UseCtrlScroll { get; set; }
        public DefaultBoolean ShowToolTipForTrimmedText { get; set; } = DefaultBoolean.Default;

        public event EventHandler SelectedIndexChanged { add { Events.AddHandler(selectedIndexChanged, value); } remove { Events.RemoveHandler(selectedIndexChanged, value); } }
        public event EventHandler SelectedValueChanged { add { Events.AddHandler(selectedValueChanged, value); } remove { Events.RemoveHandler(selectedValueChanged, value); } }

        protected virtual ComboBoxItemCollection CreateItemCollection()
        {
            return new ComboBoxItemCollection();
        }

        protected override BaseEdit CreateEditorInstance()
        {
            return new ComboBoxEdit();
        }

        public override void Assign(RepositoryItem item)
        {
            BeginUpdate();
            try
            {
                base.Assign(item);
                var source = item as RepositoryItemComboBox;
                if (source == null) return;
                items.Assign(source.items);
                DropDownRows = source.DropDownRows;
                DropDownItemHeight = source.DropDownItemHeight;
                Sorted = source.Sorted;
                CaseSensitiveSearch = source.CaseSensitiveSearch;
                ImmediatePopup = source.ImmediatePopup;
                AutoComplete = source.AutoComplete;
                UseCtrlScroll = source.UseCtrlScroll;
                ShowToolTipForTrimmedText = source.ShowToolTipForTrimmedText;
            }
            finally
            {
                EndUpdate();
            }
        }

        protected internal void RaiseSelectedIndexChanged(object sender, EventArgs e) { ((EventHandler)Events[selectedIndexChanged])?.Invoke(sender, e); }
        protected internal void RaiseSelectedValueChanged(object sender, EventArgs e) { ((EventHandler)Events[selectedValueChanged])?.Invoke(sender, e); }
    }

    public class RepositoryItemImageComboBox : RepositoryItemComboBox
    {
        public override string EditorTypeName { get { return "ImageComboBoxEdit"; } }
        public new ImageComboBoxItemCollection Items { get { return (ImageComboBoxItemCollection)base.Items; } }
        public object SmallImages { get; set; }
        public object LargeImages { get; set; }
        public HorzAlignment GlyphAlignment { get; set; }

        protected override ComboBoxItemCollection CreateItemCollection()
        {
            return new ImageComboBoxItemCollection();
        }

        protected override BaseEdit CreateEditorInstance()
        {
            return new ImageComboBoxEdit();
        }

        /// <summary>Shows the description of the item that holds the value.</summary>
        public override string GetDisplayText(FormatInfo format, object editValue)
        {
            var item = Items.GetItem(editValue);
            return item != null ? item.Description : base.GetDisplayText(format, editValue);
        }

        public override void Assign(RepositoryItem item)
        {
            BeginUpdate();
            try
            {
                base.Assign(item);
                var source = item as RepositoryItemImageComboBox;
                if (source == null) return;
                SmallImages = source.SmallImages;
                LargeImages = source.LargeImages;
                GlyphAlignment = source.GlyphAlignment;
            }
            finally
            {
                EndUpdate();
            }
        }
    }

    public class RepositoryItemCheckedComboBoxEdit : RepositoryItemPopupBase
    {
        private readonly CheckedListBoxItemCollection items = new CheckedListBoxItemCollection();
        private char separatorChar = ',';

        public RepositoryItemCheckedComboBoxEdit()
        {
            items.Changed += (s, e) => OnPropertiesChanged();
        }

        public override string EditorTypeName { get { return "CheckedComboBoxEdit"; } }
        public CheckedListBoxItemCollection Items { get { return items; } }
        public char SeparatorChar { get { return separatorChar; } set { separatorChar = value; OnPropertiesChanged(); } }
        public bool SelectAllItemVisible { get; set; } = true;
        public string SelectAllItemCaption { get; set; } = "(全选)";
        public object DataSource { get; set; }
        public string DisplayMember { get; set; } = string.Empty;
        public string ValueMember { get; set; } = string.Empty;
        public int DropDownRows { get; set; } = 7;

        protected override BaseEdit CreateEditorInstance()
        {
            return new CheckedComboBoxEdit();
        }

        /// <summary>Fills the items from DataSource (DisplayMember/ValueMember) when one is set.</summary>
        public void SynchronizeItems()
        {
            if (DataSource == null) return;
            var list = ListBindingHelper.GetList(DataSource) as IEnumerable;
            if (list == null) return;
            items.Clear();
            foreach (var row in list)
            {
                var value = GetMemberValue(row, ValueMember);
                items.Add(new CheckedListBoxItem(value, Convert.ToString(GetMemberValue(row, DisplayMember))));
            }
        }

        /// <summary>The values of the checked items, joined by the separator (the editor's value).</summary>
        public string GetCheckedItemsValue()
        {
            var parts = new System.Collections.Generic.List<string>();
            foreach (CheckedListBoxItem item in items)
            {
                if (item.Checked) parts.Add(Convert.ToString(item.Value, CultureInfo.CurrentCulture));
            }
            return string.Join(separatorChar + " ", parts);
        }

        public override string GetDisplayText(FormatInfo format, object editValue)
        {
            var text = Convert.ToString(editValue);
            if (string.IsNullOrEmpty(text)) return NullText;
            var parts = new System.Collections.Generic.List<string>();
            foreach (var v in text.Split(separatorChar))
            {
                var value = v.Trim();
                CheckedListBoxItem found = null;
                foreach (CheckedListBoxItem item in items)
                {
                    if (Convert.ToString(item.Value, CultureInfo.CurrentCulture) == value) found = item;
                }
                parts.Add(found != null ? found.ToString() : value);
            }
            return string.Join(separatorChar + " ", parts);
        }

        public override void Assign(RepositoryItem item)
        {
            BeginUpdate();
            try
            {
                base.Assign(item);
                var source = item as RepositoryItemCheckedComboBoxEdit;
                if (source == null) return;
                items.Assign(source.items);
                separatorChar = source.separatorChar;
                SelectAllItemVisible = source.SelectAllItemVisible;
                SelectAllItemCaption = source.SelectAllItemCaption;
                DataSource = source.DataSource;
                DisplayMember = source.DisplayMember;
                ValueMember = source.ValueMember;
                DropDownRows = source.DropDownRows;
            }
            finally
            {
                EndUpdate();
            }
        }
    }

    public class RepositoryItemDateEdit : RepositoryItemPopupBase
    {
        private RepositoryItemTimeEdit calendarTimeProperties;

        public RepositoryItemDateEdit()
        {
            MinValue = DateTime.MinValue;
            MaxValue = DateTime.MaxValue;
            NullDate = DateTime.MinValue;
        }

        public override string EditorTypeName { get { return "DateEdit"; } }
        public RepositoryItemTimeEdit CalendarTimeProperties { get { return calendarTimeProperties ?? (calendarTimeProperties = new RepositoryItemTimeEdit()); } }
        public DateTime MinValue { get; set; }
        public DateTime MaxValue { get; set; }
        public object NullDate { get; set; }
        public DefaultBoolean CalendarTimeEditing { get; set; } = DefaultBoolean.Default;
        public DefaultBoolean VistaDisplayMode { get; set; } = DefaultBoolean.Default;
        public bool VistaEditTime { get; set; }
        public bool ShowClear { get; set; } = true;
        public bool ShowToday { get; set; } = true;

        /// <summary>The mask that edits the date (the format the date is typed and shown in).</summary>
        public string EditMask
        {
            get { return Mask.EditMask; }
            set { Mask.EditMask = value; }
        }

        /// <summary>The date format in effect: display format, else the edit mask, else the short date pattern.</summary>
        public string GetFormatString()
        {
            if (!string.IsNullOrEmpty(DisplayFormat.FormatString) && !DisplayFormat.FormatString.Contains("{")) return DisplayFormat.FormatString;
            if (!string.IsNullOrEmpty(Mask.EditMask)) return Mask.EditMask;
            if (!string.IsNullOrEmpty(EditFormat.FormatString) && !EditFormat.FormatString.Contains("{")) return EditFormat.FormatString;
            return CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern;
        }

        public override string GetDisplayText(FormatInfo format, object editValue)
        {
            if (editValue is DateTime && format.IsEmpty)
            {
                var date = (DateTime)editValue;
                return date == DateTime.MinValue && Equals(NullDate, DateTime.MinValue) ? NullText : date.ToString(GetFormatString(), CultureInfo.CurrentCulture);
            }
            return base.GetDisplayText(format, editValue);
        }

        protected override BaseEdit CreateEditorInstance()
        {
            return new DateEdit();
        }

        public override void Assign(RepositoryItem item)
        {
            BeginUpdate();
            try
            {
                base.Assign(item);
                var source = item as RepositoryItemDateEdit;
                if (source == null) return;
                MinValue = source.MinValue;
                MaxValue = source.MaxValue;
                NullDate = source.NullDate;
                CalendarTimeEditing = source.CalendarTimeEditing;
                VistaDisplayMode = source.VistaDisplayMode;
                VistaEditTime = source.VistaEditTime;
                ShowClear = source.ShowClear;
                ShowToday = source.ShowToday;
                if (source.calendarTimeProperties != null) CalendarTimeProperties.Assign(source.calendarTimeProperties);
            }
            finally
            {
                EndUpdate();
            }
        }
    }

    public class RepositoryItemBaseSpinEdit : RepositoryItemButtonEdit
    {
        public override string EditorTypeName { get { return "BaseSpinEdit"; } }
        protected override ButtonPredefines DefaultButtonKind { get { return ButtonPredefines.SpinUp; } }
    }

    public class RepositoryItemSpinEdit : RepositoryItemBaseSpinEdit
    {
        private decimal minValue, maxValue, increment = 1m;
        private bool isFloatValue = true;

        public override string EditorTypeName { get { return "SpinEdit"; } }
        public decimal MinValue { get { return minValue; } set { minValue = value; OnPropertiesChanged(); } }
        public decimal MaxValue { get { return maxValue; } set { maxValue = value; OnPropertiesChanged(); } }
        public decimal Increment { get { return increment; } set { increment = value; OnPropertiesChanged(); } }
        public bool IsFloatValue { get { return isFloatValue; } set { isFloatValue = value; OnPropertiesChanged(); } }
        public bool AllowNullInputValue { get; set; }

        /// <summary>The value kept within MinValue..MaxValue (no limit when both are 0), whole unless IsFloatValue.</summary>
        public decimal Limit(decimal value)
        {
            if (!isFloatValue) value = Math.Round(value, 0, MidpointRounding.AwayFromZero);
            if (minValue == 0m && maxValue == 0m) return value;
            return Math.Min(Math.Max(value, minValue), maxValue);
        }

        protected override BaseEdit CreateEditorInstance()
        {
            return new SpinEdit();
        }

        public override void Assign(RepositoryItem item)
        {
            BeginUpdate();
            try
            {
                base.Assign(item);
                var source = item as RepositoryItemSpinEdit;
                if (source == null) return;
                minValue = source.minValue;
                maxValue = source.maxValue;
                increment = source.increment;
                isFloatValue = source.isFloatValue;
                AllowNullInputValue = source.AllowNullInputValue;
            }
            finally
            {
                EndUpdate();
            }
        }
    }

    /// <summary>Settings of a time editor (also the time part of a date editor's calendar).</summary>
    public class RepositoryItemTimeEdit : RepositoryItemBaseSpinEdit
    {
        public override string EditorTypeName { get { return "TimeEdit"; } }

        public RepositoryItemTimeEdit()
        {
            EditFormat.FormatType = FormatType.DateTime;
            EditFormat.FormatString = CultureInfo.CurrentCulture.DateTimeFormat.LongTimePattern;
        }

        protected override BaseEdit CreateEditorInstance()
        {
            return new TimeEdit();
        }

        public override string GetDisplayText(FormatInfo format, object editValue)
        {
            if (editValue is DateTime && format.IsEmpty) return ((DateTime)editValue).ToString(EditFormat.FormatString, CultureInfo.CurrentCulture);
            return base.GetDisplayText(format, editValue);
        }
    }

    public class BaseRepositoryItemCheckEdit : RepositoryItem
    {
        private static readonly object checkedChanged = new object();
        private string caption = string.Empty;

        public string Caption { get { return caption; } set { caption = value ?? string.Empty; OnPropertiesChanged(); } }
        public HorzAlignment GlyphAlignment { get; set; }

        public event EventHandler CheckedChanged { add { Events.AddHandler(checkedChanged, value); } remove { Events.RemoveHandler(checkedChanged, value); } }

        public override void Assign(RepositoryItem item)
        {
            BeginUpdate();
            try
            {
                base.Assign(item);
                var source = item as BaseRepositoryItemCheckEdit;
                if (source == null) return;
                caption = source.caption;
                GlyphAlignment = source.GlyphAlignment;
            }
            finally
            {
                EndUpdate();
            }
        }

        protected internal void RaiseCheckedChanged(object sender, EventArgs e) { ((EventHandler)Events[checkedChanged])?.Invoke(sender, e); }
    }

    public class RepositoryItemCheckEdit : BaseRepositoryItemCheckEdit
    {
        public RepositoryItemCheckEdit()
        {
            ValueChecked = true;
            ValueUnchecked = false;
        }

        public override string EditorTypeName { get { return "CheckEdit"; } }
        public object ValueChecked { get; set; }
        public object ValueUnchecked { get; set; }
        public object ValueGrayed { get; set; }
        public bool AllowGrayed { get; set; }

        /// <summary>The check state that a value stands for.</summary>
        public CheckState GetCheckState(object value)
        {
            if (Equals(value, ValueChecked) || (value is bool && (bool)value && ValueChecked is bool)) return CheckState.Checked;
            if (Equals(value, ValueUnchecked) || value == null || value is DBNull && !AllowGrayed) return CheckState.Unchecked;
            if (AllowGrayed && Equals(value, ValueGrayed)) return CheckState.Indeterminate;
            if (value is bool) return (bool)value ? CheckState.Checked : CheckState.Unchecked;
            if (value is int || value is short || value is long || value is byte) return Convert.ToInt64(value) != 0 ? CheckState.Checked : CheckState.Unchecked;
            return CheckState.Unchecked;
        }

        public object GetValue(CheckState state)
        {
            return state == CheckState.Checked ? ValueChecked : state == CheckState.Indeterminate ? ValueGrayed : ValueUnchecked;
        }

        public override string GetDisplayText(FormatInfo format, object editValue)
        {
            return GetCheckState(editValue) == CheckState.Checked ? "是" : "否";
        }

        protected override BaseEdit CreateEditorInstance()
        {
            return new CheckEdit();
        }

        public override void Assign(RepositoryItem item)
        {
            BeginUpdate();
            try
            {
                base.Assign(item);
                var source = item as RepositoryItemCheckEdit;
                if (source == null) return;
                ValueChecked = source.ValueChecked;
                ValueUnchecked = source.ValueUnchecked;
                ValueGrayed = source.ValueGrayed;
                AllowGrayed = source.AllowGrayed;
            }
            finally
            {
                EndUpdate();
            }
        }
    }

    public class RepositoryItemRadioGroup : RepositoryItem
    {
        private static readonly object selectedIndexChanged = new object();
        private readonly RadioGroupItemCollection items = new RadioGroupItemCollection();
        private int columns;

        public RepositoryItemRadioGroup()
        {
            items.Changed += (s, e) => OnPropertiesChanged();
        }

        public override string EditorTypeName { get { return "RadioGroup"; } }
        public RadioGroupItemCollection Items { get { return items; } }
        public int Columns { get { return columns; } set { columns = value; OnPropertiesChanged(); } }

        public event EventHandler SelectedIndexChanged { add { Events.AddHandler(selectedIndexChanged, value); } remove { Events.RemoveHandler(selectedIndexChanged, value); } }

        public override string GetDisplayText(FormatInfo format, object editValue)
        {
            int i = items.GetItemIndexByValue(editValue);
            return i >= 0 ? items[i].Description : base.GetDisplayText(format, editValue);
        }

        protected override BaseEdit CreateEditorInstance()
        {
            return new RadioGroup();
        }

        public override void Assign(RepositoryItem item)
        {
            BeginUpdate();
            try
            {
                base.Assign(item);
                var source = item as RepositoryItemRadioGroup;
                if (source == null) return;
                items.Assign(source.items);
                columns = source.columns;
            }
            finally
            {
                EndUpdate();
            }
        }

        protected internal void RaiseSelectedIndexChanged(object sender, EventArgs e) { ((EventHandler)Events[selectedIndexChanged])?.Invoke(sender, e); }
    }

    public class RepositoryItemPictureEdit : RepositoryItem
    {
        private PictureSizeMode sizeMode = PictureSizeMode.Clip;

        public override string EditorTypeName { get { return "PictureEdit"; } }
        public PictureSizeMode SizeMode { get { return sizeMode; } set { sizeMode = value; OnPropertiesChanged(); } }
        public CameraMenuItemVisibility ShowCameraMenuItem { get; set; }
        public bool ShowMenu { get; set; } = true;
        public ContentAlignment PictureAlignment { get; set; } = ContentAlignment.MiddleCenter;

        public override string GetDisplayText(FormatInfo format, object editValue)
        {
            return string.Empty;
        }

        protected override BaseEdit CreateEditorInstance()
        {
            return new PictureEdit();
        }

        public override void Assign(RepositoryItem item)
        {
            BeginUpdate();
            try
            {
                base.Assign(item);
                var source = item as RepositoryItemPictureEdit;
                if (source == null) return;
                sizeMode = source.sizeMode;
                ShowCameraMenuItem = source.ShowCameraMenuItem;
                ShowMenu = source.ShowMenu;
                PictureAlignment = source.PictureAlignment;
            }
            finally
            {
                EndUpdate();
            }
        }
    }

    /// <summary>Settings of a lookup: the value is a ValueMember of a DataSource row, shown by its DisplayMember.</summary>
    public class RepositoryItemLookUpEditBase : RepositoryItemPopupBase
    {
        private object dataSource;
        private string displayMember = string.Empty, valueMember = string.Empty;

        public object DataSource { get { return dataSource; } set { dataSource = value; OnPropertiesChanged(); } }
        public string DisplayMember { get { return displayMember; } set { displayMember = value ?? string.Empty; OnPropertiesChanged(); } }
        public string ValueMember { get { return valueMember; } set { valueMember = value ?? string.Empty; OnPropertiesChanged(); } }

        /// <summary>The rows of the data source.</summary>
        public IList GetRows()
        {
            return dataSource == null ? new object[0] : ListBindingHelper.GetList(dataSource) as IList ?? new object[0];
        }

        public object GetDataSourceRowByKeyValue(object keyValue)
        {
            foreach (var row in GetRows())
            {
                if (ValuesEqual(GetMemberValue(row, valueMember), keyValue)) return row;
            }
            return null;
        }

        public object GetDisplayValueByKeyValue(object keyValue)
        {
            var row = GetDataSourceRowByKeyValue(keyValue);
            return row == null ? null : GetMemberValue(row, displayMember);
        }

        public object GetKeyValueByDisplayText(string displayText)
        {
            foreach (var row in GetRows())
            {
                if (Convert.ToString(GetMemberValue(row, displayMember)) == displayText) return GetMemberValue(row, valueMember);
            }
            return null;
        }

        public override string GetDisplayText(FormatInfo format, object editValue)
        {
            if (editValue == null || editValue is DBNull) return NullText;
            var row = GetDataSourceRowByKeyValue(editValue);
            return row != null ? Convert.ToString(GetMemberValue(row, displayMember)) : base.GetDisplayText(format, editValue);
        }

        public override void Assign(RepositoryItem item)
        {
            BeginUpdate();
            try
            {
                base.Assign(item);
                var source = item as RepositoryItemLookUpEditBase;
                if (source == null) return;
                dataSource = source.dataSource;
                displayMember = source.displayMember;
                valueMember = source.valueMember;
            }
            finally
            {
                EndUpdate();
            }
        }

        /// <summary>Key values compare by value across numeric types (an int key finds a long column value).</summary>
        internal static bool ValuesEqual(object a, object b)
        {
            if (Equals(a, b)) return true;
            if (a == null || b == null || a is DBNull || b is DBNull) return false;
            if (a is IConvertible && b is IConvertible && !(a is string) && !(b is string))
            {
                try { return Convert.ToDecimal(a) == Convert.ToDecimal(b); }
                catch (Exception) { return false; }
            }
            return Convert.ToString(a, CultureInfo.InvariantCulture) == Convert.ToString(b, CultureInfo.InvariantCulture);
        }
    }

    public class RepositoryItemLookUpEdit : RepositoryItemLookUpEditBase
    {
        private readonly LookUpColumnInfoCollection columns = new LookUpColumnInfoCollection();

        public override string EditorTypeName { get { return "LookUpEdit"; } }
        public LookUpColumnInfoCollection Columns { get { return columns; } }
        public bool ShowHeader { get; set; } = true;
        public bool ShowFooter { get; set; } = true;
        public int DropDownRows { get; set; } = 7;
        public int PopupWidth { get; set; }

        protected override BaseEdit CreateEditorInstance()
        {
            return new LookUpEdit();
        }

        public override void Assign(RepositoryItem item)
        {
            BeginUpdate();
            try
            {
                base.Assign(item);
                var source = item as RepositoryItemLookUpEdit;
                if (source == null) return;
                columns.Assign(source.columns);
                ShowHeader = source.ShowHeader;
                ShowFooter = source.ShowFooter;
                DropDownRows = source.DropDownRows;
                PopupWidth = source.PopupWidth;
            }
            finally
            {
                EndUpdate();
            }
        }
    }

    /// <summary>Settings of a lookup that searches its rows (edited here like a lookup).</summary>
    public class RepositoryItemSearchLookUpEdit : RepositoryItemLookUpEditBase
    {
        public override string EditorTypeName { get { return "SearchLookUpEdit"; } }

        protected override BaseEdit CreateEditorInstance()
        {
            return new LookUpEdit();
        }
    }

    /// <summary>The repository items of a container (grid, bar manager) that its columns and items may use.</summary>
    public class RepositoryItemCollection : CollectionBase
    {
        public RepositoryItem this[int index] { get { return (RepositoryItem)List[index]; } }

        public RepositoryItem this[string name]
        {
            get
            {
                foreach (RepositoryItem item in this)
                {
                    if (item.Name == name) return item;
                }
                return null;
            }
        }

        public int Add(RepositoryItem item)
        {
            int i = List.IndexOf(item);
            return i >= 0 ? i : List.Add(item);
        }

        public void AddRange(RepositoryItem[] items)
        {
            foreach (var item in items) Add(item);
        }

        public void Remove(RepositoryItem item)
        {
            List.Remove(item);
        }

        public bool Contains(RepositoryItem item)
        {
            return List.Contains(item);
        }

        public int IndexOf(RepositoryItem item)
        {
            return List.IndexOf(item);
        }
    }
}
