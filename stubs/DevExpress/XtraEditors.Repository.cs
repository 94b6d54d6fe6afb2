// Stand-in for DevExpress WinForms: namespaces DevExpress.XtraEditors.Repository and DevExpress.XtraEditors.Mask.
// A repository item is the settings object of an editor: each editor owns one (its Properties); a grid cell or a bar
// item may hold one and call CreateEditor() for a live editor, GetDisplayText() to show a value. The item's events
// are raised by the editor that uses it (the editor is the sender). Assign copies settings and event handlers.
using System;
using System.Collections;
using System.ComponentModel;
using System.Globalization;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;

namespace DevExpress.XtraEditors.Mask
{
    public class MaskProperties
    {
        private string editMask = string.Empty;

        internal event EventHandler Changed;

        public string EditMask
        {
            get { return editMask; }
            set
            {
                editMask = value ?? string.Empty;
                Changed?.Invoke(this, EventArgs.Empty);
            }
        }
    }
}

namespace DevExpress.XtraEditors.Repository
{
    /// <summary>The settings and events shared by all editors.</summary>
    [ToolboxItem(false)]
    public class RepositoryItem : Component, ISupportInitialize
    {
        private static readonly object editValueChanged = new object(), parseEditValue = new object(),
            keyDown = new object(), click = new object();

        private bool readOnly;
        private BorderStyles borderStyle;
        private int initCount, updateCount;
        private readonly AppearanceObject appearance = new AppearanceObject();
        private readonly FormatInfo displayFormat = new FormatInfo(), editFormat = new FormatInfo();

        /// <summary>Raised when a setting that an editor shows changes.</summary>
        internal event EventHandler PropertiesChanged;

        public RepositoryItem()
        {
            appearance.Changed += (s, e) => OnPropertiesChanged();
            displayFormat.Changed += (s, e) => OnPropertiesChanged();
            editFormat.Changed += (s, e) => OnPropertiesChanged();
        }

        public string Name { get; set; } = string.Empty;
        public bool AutoHeight { get; set; } = true;
        public string NullText { get; set; } = string.Empty;
        public AppearanceObject Appearance { get { return appearance; } }
        public FormatInfo DisplayFormat { get { return displayFormat; } }
        public FormatInfo EditFormat { get { return editFormat; } }

        public bool ReadOnly
        {
            get { return readOnly; }
            set { readOnly = value; OnPropertiesChanged(); }
        }

        public BorderStyles BorderStyle
        {
            get { return borderStyle; }
            set { borderStyle = value; OnPropertiesChanged(); }
        }

        /// <summary>The editor that owns these settings (null for an item held by a grid or a bar).</summary>
        public BaseEdit OwnerEdit { get; internal set; }

        public bool IsLoading { get { return initCount > 0; } }

        public event EventHandler EditValueChanged { add { Events.AddHandler(editValueChanged, value); } remove { Events.RemoveHandler(editValueChanged, value); } }
        public event ConvertEditValueEventHandler ParseEditValue { add { Events.AddHandler(parseEditValue, value); } remove { Events.RemoveHandler(parseEditValue, value); } }
        public event KeyEventHandler KeyDown { add { Events.AddHandler(keyDown, value); } remove { Events.RemoveHandler(keyDown, value); } }
        public event EventHandler Click { add { Events.AddHandler(click, value); } remove { Events.RemoveHandler(click, value); } }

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
            return editValue == null || editValue is DBNull ? NullText : displayFormat.GetDisplayText(editValue);
        }

        /// <summary>Copies the settings and the event handlers of another item.</summary>
        public virtual void Assign(RepositoryItem item)
        {
            if (item == null || item == this) return;
            BeginUpdate();
            try
            {
                Name = item.Name;
                readOnly = item.readOnly;
                borderStyle = item.borderStyle;
                AutoHeight = item.AutoHeight;
                NullText = item.NullText;
                appearance.Assign(item.appearance);
                displayFormat.Assign(item.displayFormat);
                editFormat.Assign(item.editFormat);
                Events.AddHandlers(item.Events);
            }
            finally
            {
                EndUpdate();
            }
        }

        public void BeginInit()
        {
            initCount++;
        }

        public void EndInit()
        {
            if (initCount > 0 && --initCount == 0) OnPropertiesChanged();
        }

        protected void BeginUpdate()
        {
            updateCount++;
        }

        protected void EndUpdate()
        {
            if (updateCount > 0 && --updateCount == 0) OnPropertiesChanged();
        }

        protected void OnPropertiesChanged()
        {
            if (initCount == 0 && updateCount == 0) PropertiesChanged?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>Lets ParseEditValue handlers turn what was typed into the value.</summary>
        internal object ParseValue(object sender, object value)
        {
            var e = new ConvertEditValueEventArgs(value);
            ((ConvertEditValueEventHandler)Events[parseEditValue])?.Invoke(sender, e);
            return e.Handled ? e.Value : value;
        }

        internal void RaiseEditValueChanged(object sender, EventArgs e) { ((EventHandler)Events[editValueChanged])?.Invoke(sender, e); }
        internal void RaiseKeyDown(object sender, KeyEventArgs e) { ((KeyEventHandler)Events[keyDown])?.Invoke(sender, e); }
        internal void RaiseClick(object sender, EventArgs e) { ((EventHandler)Events[click])?.Invoke(sender, e); }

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
        private readonly MaskProperties mask = new MaskProperties();

        public RepositoryItemTextEdit()
        {
            mask.Changed += (s, e) => OnPropertiesChanged();
        }

        public int MaxLength { get { return maxLength; } set { maxLength = Math.Max(0, value); OnPropertiesChanged(); } }
        public char PasswordChar { get { return passwordChar; } set { passwordChar = value; OnPropertiesChanged(); } }
        public bool UseSystemPasswordChar { get { return useSystemPasswordChar; } set { useSystemPasswordChar = value; OnPropertiesChanged(); } }
        public MaskProperties Mask { get { return mask; } }
        public string NullValuePrompt { get; set; } = string.Empty;

        protected override BaseEdit CreateEditorInstance()
        {
            return new TextEdit();
        }

        public override void Assign(RepositoryItem item)
        {
            BeginUpdate();
            base.Assign(item);
            var source = item as RepositoryItemTextEdit;
            if (source != null)
            {
                maxLength = source.maxLength;
                passwordChar = source.passwordChar;
                useSystemPasswordChar = source.useSystemPasswordChar;
                mask.EditMask = source.mask.EditMask;
                NullValuePrompt = source.NullValuePrompt;
            }
            EndUpdate();
        }
    }

    public class RepositoryItemMemoEdit : RepositoryItemTextEdit
    {
        private ScrollBars scrollBars = ScrollBars.Vertical;
        private bool wordWrap = true;

        public ScrollBars ScrollBars { get { return scrollBars; } set { scrollBars = value; OnPropertiesChanged(); } }
        public bool WordWrap { get { return wordWrap; } set { wordWrap = value; OnPropertiesChanged(); } }

        protected override BaseEdit CreateEditorInstance()
        {
            return new MemoEdit();
        }

        public override void Assign(RepositoryItem item)
        {
            BeginUpdate();
            base.Assign(item);
            var source = item as RepositoryItemMemoEdit;
            if (source != null)
            {
                scrollBars = source.scrollBars;
                wordWrap = source.wordWrap;
            }
            EndUpdate();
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
            buttons.Add(new EditorButton(DefaultButtonKind));
            buttonsAreDefault = true;
            buttons.CollectionChanged += (s, e) => OnPropertiesChanged();
        }

        /// <summary>The buttons; designer code that lists them while loading replaces the default button.</summary>
        public EditorButtonCollection Buttons
        {
            get
            {
                if (buttonsAreDefault && IsLoading) buttons.Clear();
                buttonsAreDefault = false;
                return buttons;
            }
        }

        public TextEditStyles TextEditStyle { get { return textEditStyle; } set { textEditStyle = value; OnPropertiesChanged(); } }
        public BorderStyles ButtonsStyle { get; set; }

        /// <summary>The buttons as they are now (what an editor shows).</summary>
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
            base.Assign(item);
            var source = item as RepositoryItemButtonEdit;
            if (source != null)
            {
                buttons.Assign(source.buttons);
                buttonsAreDefault = false;
                textEditStyle = source.textEditStyle;
                ButtonsStyle = source.ButtonsStyle;
            }
            EndUpdate();
        }

        internal void RaiseButtonClick(object sender, ButtonPressedEventArgs e) { ((ButtonPressedEventHandler)Events[buttonClick])?.Invoke(sender, e); }
        internal void RaiseButtonPressed(object sender, ButtonPressedEventArgs e) { ((ButtonPressedEventHandler)Events[buttonPressed])?.Invoke(sender, e); }
    }

    public class RepositoryItemHyperLinkEdit : RepositoryItemButtonEdit
    {
        private static readonly object openLink = new object();

        public RepositoryItemHyperLinkEdit()
        {
            Buttons.Clear();
        }

        public event OpenLinkEventHandler OpenLink { add { Events.AddHandler(openLink, value); } remove { Events.RemoveHandler(openLink, value); } }

        protected override BaseEdit CreateEditorInstance()
        {
            return new HyperLinkEdit();
        }

        internal void RaiseOpenLink(object sender, OpenLinkEventArgs e) { ((OpenLinkEventHandler)Events[openLink])?.Invoke(sender, e); }
    }

    /// <summary>Settings of the editors with a drop-down (combo box, date, lookup ...); the default button opens it.</summary>
    public class RepositoryItemPopupBase : RepositoryItemButtonEdit
    {
        protected override ButtonPredefines DefaultButtonKind { get { return ButtonPredefines.Combo; } }
    }

    public class RepositoryItemComboBox : RepositoryItemPopupBase
    {
        private static readonly object selectedIndexChanged = new object();
        private readonly ComboBoxItemCollection items;

        public RepositoryItemComboBox()
        {
            items = CreateItemCollection();
            items.CollectionChanged += (s, e) => OnPropertiesChanged();
        }

        public ComboBoxItemCollection Items { get { return items; } }
        public int DropDownRows { get; set; } = 7;
        public DefaultBoolean ShowToolTipForTrimmedText { get; set; } = DefaultBoolean.Default;

        public event EventHandler SelectedIndexChanged { add { Events.AddHandler(selectedIndexChanged, value); } remove { Events.RemoveHandler(selectedIndexChanged, value); } }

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
            base.Assign(item);
            var source = item as RepositoryItemComboBox;
            if (source != null)
            {
                items.Assign(source.items);
                DropDownRows = source.DropDownRows;
            }
            EndUpdate();
        }

        internal void RaiseSelectedIndexChanged(object sender, EventArgs e) { ((EventHandler)Events[selectedIndexChanged])?.Invoke(sender, e); }
    }

    public class RepositoryItemImageComboBox : RepositoryItemComboBox
    {
        public new ImageComboBoxItemCollection Items { get { return (ImageComboBoxItemCollection)base.Items; } }

        protected override ComboBoxItemCollection CreateItemCollection()
        {
            return new ImageComboBoxItemCollection();
        }

        protected override BaseEdit CreateEditorInstance()
        {
            return new ImageComboBoxEdit();
        }

        /// <summary>Shows the description of the item that holds the value.</summary>
        public override string GetDisplayText(object editValue)
        {
            var item = Items.GetItem(editValue);
            return item != null ? item.Description : base.GetDisplayText(editValue);
        }
    }

    /// <summary>Settings of a checked combo box: its value is the checked items' values joined by ", ".</summary>
    public class RepositoryItemCheckedComboBoxEdit : RepositoryItemPopupBase
    {
        internal const char SeparatorChar = ',';
        private readonly CheckedListBoxItemCollection items = new CheckedListBoxItemCollection();

        public RepositoryItemCheckedComboBoxEdit()
        {
            items.Changed += (s, e) => OnPropertiesChanged();
        }

        public CheckedListBoxItemCollection Items { get { return items; } }

        protected override BaseEdit CreateEditorInstance()
        {
            return new CheckedComboBoxEdit();
        }

        /// <summary>The values of the checked items, joined by the separator.</summary>
        internal string GetCheckedItemsValue()
        {
            var parts = new System.Collections.Generic.List<string>();
            foreach (CheckedListBoxItem item in items)
            {
                if (item.CheckState == CheckState.Checked) parts.Add(Convert.ToString(item.Value, CultureInfo.CurrentCulture));
            }
            return string.Join(SeparatorChar + " ", parts);
        }

        /// <summary>The descriptions of the items whose values the value lists.</summary>
        public override string GetDisplayText(object editValue)
        {
            var text = Convert.ToString(editValue);
            if (string.IsNullOrEmpty(text)) return NullText;
            var parts = new System.Collections.Generic.List<string>();
            foreach (var v in text.Split(SeparatorChar))
            {
                var value = v.Trim();
                string shown = value;
                foreach (CheckedListBoxItem item in items)
                {
                    if (Convert.ToString(item.Value, CultureInfo.CurrentCulture) == value) shown = item.ToString();
                }
                parts.Add(shown);
            }
            return string.Join(SeparatorChar + " ", parts);
        }

        public override void Assign(RepositoryItem item)
        {
            BeginUpdate();
            base.Assign(item);
            var source = item as RepositoryItemCheckedComboBoxEdit;
            if (source != null) items.Assign(source.items);
            EndUpdate();
        }
    }

    public class RepositoryItemDateEdit : RepositoryItemPopupBase
    {
        private RepositoryItemTimeEdit calendarTimeProperties;

        public RepositoryItemTimeEdit CalendarTimeProperties { get { return calendarTimeProperties ?? (calendarTimeProperties = new RepositoryItemTimeEdit()); } }

        /// <summary>The mask that edits the date (the format the date is typed and shown in).</summary>
        public string EditMask
        {
            get { return Mask.EditMask; }
            set { Mask.EditMask = value; }
        }

        /// <summary>The date format in effect: display format, else the edit mask, else the short date pattern.</summary>
        internal string GetFormatString()
        {
            foreach (var format in new[] { DisplayFormat.FormatString, Mask.EditMask, EditFormat.FormatString })
            {
                if (!string.IsNullOrEmpty(format) && !format.Contains("{")) return format;
            }
            return CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern;
        }

        public override string GetDisplayText(object editValue)
        {
            if (editValue is DateTime) return ((DateTime)editValue).ToString(GetFormatString(), CultureInfo.CurrentCulture);
            return base.GetDisplayText(editValue);
        }

        protected override BaseEdit CreateEditorInstance()
        {
            return new DateEdit();
        }
    }

    public class RepositoryItemBaseSpinEdit : RepositoryItemButtonEdit
    {
        protected override ButtonPredefines DefaultButtonKind { get { return ButtonPredefines.SpinUp; } }
    }

    public class RepositoryItemSpinEdit : RepositoryItemBaseSpinEdit
    {
        private decimal minValue, maxValue;

        public decimal MinValue { get { return minValue; } set { minValue = value; OnPropertiesChanged(); } }
        public decimal MaxValue { get { return maxValue; } set { maxValue = value; OnPropertiesChanged(); } }
        public decimal Increment { get; set; } = 1m;

        /// <summary>The value kept within MinValue..MaxValue (no limit when both are 0).</summary>
        internal decimal Limit(decimal value)
        {
            if (minValue == 0m && maxValue == 0m) return value;
            return Math.Min(Math.Max(value, minValue), maxValue);
        }

        public override string GetDisplayText(object editValue)
        {
            if (editValue is decimal && DisplayFormat.FormatString.Length == 0) return ((decimal)editValue).ToString("0.############", CultureInfo.CurrentCulture);
            return base.GetDisplayText(editValue);
        }

        protected override BaseEdit CreateEditorInstance()
        {
            return new SpinEdit();
        }

        public override void Assign(RepositoryItem item)
        {
            BeginUpdate();
            base.Assign(item);
            var source = item as RepositoryItemSpinEdit;
            if (source != null)
            {
                minValue = source.minValue;
                maxValue = source.maxValue;
                Increment = source.Increment;
            }
            EndUpdate();
        }
    }

    /// <summary>Settings of a time editor (also the time part of a date editor's calendar).</summary>
    public class RepositoryItemTimeEdit : RepositoryItemBaseSpinEdit
    {
        public override string GetDisplayText(object editValue)
        {
            if (editValue is DateTime && DisplayFormat.FormatString.Length == 0) return ((DateTime)editValue).ToLongTimeString();
            return base.GetDisplayText(editValue);
        }

        protected override BaseEdit CreateEditorInstance()
        {
            return new TimeEdit();
        }
    }

    public class BaseRepositoryItemCheckEdit : RepositoryItem
    {
        private static readonly object checkedChanged = new object();
        private string caption = string.Empty;

        public string Caption { get { return caption; } set { caption = value ?? string.Empty; OnPropertiesChanged(); } }

        public event EventHandler CheckedChanged { add { Events.AddHandler(checkedChanged, value); } remove { Events.RemoveHandler(checkedChanged, value); } }

        /// <summary>Whether a value stands for checked: true, or a non-zero number, or "1"/"true".</summary>
        internal static bool IsChecked(object value)
        {
            if (value == null || value is DBNull) return false;
            if (value is bool) return (bool)value;
            var text = Convert.ToString(value, CultureInfo.InvariantCulture).Trim();
            decimal d;
            if (decimal.TryParse(text, NumberStyles.Number, CultureInfo.InvariantCulture, out d)) return d != 0m;
            return string.Equals(text, "true", StringComparison.OrdinalIgnoreCase);
        }

        public override string GetDisplayText(object editValue)
        {
            return IsChecked(editValue) ? "是" : "否";
        }

        public override void Assign(RepositoryItem item)
        {
            BeginUpdate();
            base.Assign(item);
            var source = item as BaseRepositoryItemCheckEdit;
            if (source != null) caption = source.caption;
            EndUpdate();
        }

        internal void RaiseCheckedChanged(object sender, EventArgs e) { ((EventHandler)Events[checkedChanged])?.Invoke(sender, e); }
    }

    public class RepositoryItemCheckEdit : BaseRepositoryItemCheckEdit
    {
        protected override BaseEdit CreateEditorInstance()
        {
            return new CheckEdit();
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

        public RadioGroupItemCollection Items { get { return items; } }
        public int Columns { get { return columns; } set { columns = value; OnPropertiesChanged(); } }

        public event EventHandler SelectedIndexChanged { add { Events.AddHandler(selectedIndexChanged, value); } remove { Events.RemoveHandler(selectedIndexChanged, value); } }

        public override string GetDisplayText(object editValue)
        {
            int i = items.GetItemIndexByValue(editValue);
            return i >= 0 ? items[i].Description : base.GetDisplayText(editValue);
        }

        protected override BaseEdit CreateEditorInstance()
        {
            return new RadioGroup();
        }

        public override void Assign(RepositoryItem item)
        {
            BeginUpdate();
            base.Assign(item);
            var source = item as RepositoryItemRadioGroup;
            if (source != null)
            {
                items.Assign(source.items);
                columns = source.columns;
            }
            EndUpdate();
        }

        internal void RaiseSelectedIndexChanged(object sender, EventArgs e) { ((EventHandler)Events[selectedIndexChanged])?.Invoke(sender, e); }
    }

    public class RepositoryItemPictureEdit : RepositoryItem
    {
        private PictureSizeMode sizeMode = PictureSizeMode.Clip;

        public PictureSizeMode SizeMode { get { return sizeMode; } set { sizeMode = value; OnPropertiesChanged(); } }
        public CameraMenuItemVisibility ShowCameraMenuItem { get; set; }

        public override string GetDisplayText(object editValue)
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
            base.Assign(item);
            var source = item as RepositoryItemPictureEdit;
            if (source != null) sizeMode = source.sizeMode;
            EndUpdate();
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
        internal IList GetRows()
        {
            return dataSource == null ? new object[0] : ListBindingHelper.GetList(dataSource) as IList ?? new object[0];
        }

        internal object GetRowByKeyValue(object keyValue)
        {
            foreach (var row in GetRows())
            {
                if (ValuesEqual(GetMemberValue(row, valueMember), keyValue)) return row;
            }
            return null;
        }

        internal object GetKeyValueByDisplayText(string displayText)
        {
            foreach (var row in GetRows())
            {
                if (Convert.ToString(GetMemberValue(row, displayMember)) == displayText) return GetMemberValue(row, valueMember);
            }
            return null;
        }

        public override string GetDisplayText(object editValue)
        {
            if (editValue == null || editValue is DBNull) return NullText;
            var row = GetRowByKeyValue(editValue);
            return row != null ? Convert.ToString(GetMemberValue(row, displayMember)) : base.GetDisplayText(editValue);
        }

        protected override BaseEdit CreateEditorInstance()
        {
            return new LookUpEdit();
        }

        public override void Assign(RepositoryItem item)
        {
            BeginUpdate();
            base.Assign(item);
            var source = item as RepositoryItemLookUpEditBase;
            if (source != null)
            {
                dataSource = source.dataSource;
                displayMember = source.displayMember;
                valueMember = source.valueMember;
            }
            EndUpdate();
        }

        /// <summary>Key values compare by value across numeric types (an int key finds a long column value).</summary>
        internal static bool ValuesEqual(object a, object b)
        {
            if (Equals(a, b)) return true;
            if (a == null || b == null || a is DBNull || b is DBNull) return false;
            return Convert.ToString(a, CultureInfo.InvariantCulture) == Convert.ToString(b, CultureInfo.InvariantCulture);
        }
    }

    public class RepositoryItemLookUpEdit : RepositoryItemLookUpEditBase
    {
        private readonly LookUpColumnInfoCollection columns = new LookUpColumnInfoCollection();

        public LookUpColumnInfoCollection Columns { get { return columns; } }
        public bool ShowHeader { get; set; } = true;

        public override void Assign(RepositoryItem item)
        {
            BeginUpdate();
            base.Assign(item);
            var source = item as RepositoryItemLookUpEdit;
            if (source != null)
            {
                columns.Assign(source.columns);
                ShowHeader = source.ShowHeader;
            }
            EndUpdate();
        }
    }

    /// <summary>Settings of a lookup that searches its rows (edited here like a lookup).</summary>
    public class RepositoryItemSearchLookUpEdit : RepositoryItemLookUpEditBase
    {
    }

    /// <summary>The repository items of a container (grid, bar manager) that its columns and items may use.</summary>
    public class RepositoryItemCollection : UniqueCollection<RepositoryItem>
    {
    }
}
