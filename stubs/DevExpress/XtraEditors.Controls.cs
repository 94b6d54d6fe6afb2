// Stand-in for DevExpress WinForms: namespace DevExpress.XtraEditors.Controls (editor buttons, item collections of
// the list editors, the editors' event arguments), as far as the program's files use it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraEditors.Controls
{
    public enum ButtonPredefines
    {
        Glyph, Close, Right, Left, Up, Down, Ellipsis, Combo, SpinUp, SpinDown, SpinRight, SpinLeft,
        OK, Delete, Undo, Redo, Search, Clear, DropDown, Plus, Minus
    }

    public enum TextEditStyles { Standard, DisableTextEditor, HideTextEditor }
    public enum BorderStyles { Default, NoBorder, Simple, Flat, HotFlat, UltraFlat, Style3D, Office2003 }
    public enum PictureSizeMode { Clip, Stretch, Zoom, StretchHorizontal, StretchVertical, Squeeze }
    public enum CameraMenuItemVisibility { Auto, Always, Never }
    public enum PopupBorderStyles { Default, NoBorder, Simple, Flat, Style3D }

    /// <summary>A button shown in a button editor; a click raises the editor's ButtonPressed and ButtonClick.</summary>
    public class EditorButton
    {
        private ButtonPredefines kind;
        private string caption = string.Empty;
        private int width = -1;
        private bool visible = true, enabled = true, isLeft;
        private Image image;
        private string toolTip = string.Empty;

        public event EventHandler Click;
        internal event EventHandler Changed;

        public EditorButton() : this(ButtonPredefines.Ellipsis)
        {
        }

        public EditorButton(ButtonPredefines kind)
        {
            this.kind = kind;
            Shortcut = KeyShortcut.Empty;
            Appearance = new AppearanceObject();
        }

        public EditorButton(ButtonPredefines kind, string caption, int width, bool enabled, bool visible, bool isLeft,
            ImageLocation imageLocation, Image image, KeyShortcut shortcut, AppearanceObject appearance, string toolTip,
            object tag, SuperToolTip superTip, bool enableImageTransparency) : this(kind)
        {
            this.caption = caption ?? string.Empty;
            this.width = width;
            this.enabled = enabled;
            this.visible = visible;
            this.isLeft = isLeft;
            ImageLocation = imageLocation;
            this.image = image;
            Shortcut = shortcut ?? KeyShortcut.Empty;
            if (appearance != null) Appearance.Assign(appearance);
            this.toolTip = toolTip ?? string.Empty;
            Tag = tag;
            SuperTip = superTip;
        }

        public ButtonPredefines Kind { get { return kind; } set { kind = value; OnChanged(); } }
        public string Caption { get { return caption; } set { caption = value ?? string.Empty; OnChanged(); } }
        public int Width { get { return width; } set { width = value; OnChanged(); } }
        public bool Enabled { get { return enabled; } set { enabled = value; OnChanged(); } }
        public bool Visible { get { return visible; } set { visible = value; OnChanged(); } }
        public bool IsLeft { get { return isLeft; } set { isLeft = value; OnChanged(); } }
        public Image Image { get { return image; } set { image = value; OnChanged(); } }
        public string ToolTip { get { return toolTip; } set { toolTip = value ?? string.Empty; OnChanged(); } }
        public ImageLocation ImageLocation { get; set; }
        public KeyShortcut Shortcut { get; set; }
        public AppearanceObject Appearance { get; private set; }
        public SuperToolTip SuperTip { get; set; }
        public object Tag { get; set; }

        /// <summary>The position of the button in its collection.</summary>
        public int Index { get { return Collection == null ? -1 : Collection.IndexOf(this); } }

        internal EditorButtonCollection Collection { get; set; }

        /// <summary>Whether the button opens the editor's popup (the combo arrow).</summary>
        public bool IsDefaultButton
        {
            get { return kind == ButtonPredefines.Combo || kind == ButtonPredefines.DropDown; }
        }

        public EditorButton Clone()
        {
            var b = (EditorButton)MemberwiseClone();
            b.Appearance = new AppearanceObject();
            b.Appearance.Assign(Appearance);
            b.Collection = null;
            b.Changed = null;
            return b;
        }

        protected internal virtual void RaiseClick(EventArgs e)
        {
            Click?.Invoke(this, e);
        }

        private void OnChanged()
        {
            Changed?.Invoke(this, EventArgs.Empty);
            Collection?.OnChanged();
        }
    }

    public class EditorButtonCollection : CollectionBase
    {
        public event CollectionChangeEventHandler CollectionChanged;

        public EditorButton this[int index] { get { return (EditorButton)List[index]; } }

        public int Add(EditorButton button)
        {
            return List.Add(button);
        }

        public void AddRange(EditorButton[] buttons)
        {
            foreach (var b in buttons) List.Add(b);
        }

        public void Insert(int index, EditorButton button)
        {
            List.Insert(index, button);
        }

        public void Remove(EditorButton button)
        {
            List.Remove(button);
        }

        public int IndexOf(EditorButton button)
        {
            return List.IndexOf(button);
        }

        public bool Contains(EditorButton button)
        {
            return List.Contains(button);
        }

        public void Assign(EditorButtonCollection source)
        {
            InnerList.Clear();
            foreach (EditorButton b in source)
            {
                var copy = b.Clone();
                copy.Collection = this;
                InnerList.Add(copy);
            }
            OnChanged();
        }

        protected override void OnInsertComplete(int index, object value)
        {
            ((EditorButton)value).Collection = this;
            OnChanged();
        }

        protected override void OnRemoveComplete(int index, object value)
        {
            ((EditorButton)value).Collection = null;
            OnChanged();
        }

        protected override void OnClearComplete()
        {
            OnChanged();
        }

        internal void OnChanged()
        {
            CollectionChanged?.Invoke(this, new CollectionChangeEventArgs(CollectionChangeAction.Refresh, null));
        }
    }

    public class ButtonPressedEventArgs : EventArgs
    {
        public ButtonPressedEventArgs(EditorButton button)
        {
            Button = button;
        }

        public EditorButton Button { get; private set; }
    }

    public delegate void ButtonPressedEventHandler(object sender, ButtonPressedEventArgs e);

    public class ChangingEventArgs : CancelEventArgs
    {
        public ChangingEventArgs(object oldValue, object newValue)
        {
            OldValue = oldValue;
            NewValue = newValue;
        }

        public object OldValue { get; private set; }
        public object NewValue { get; set; }
    }

    public delegate void ChangingEventHandler(object sender, ChangingEventArgs e);

    public class ConvertEditValueEventArgs : EventArgs
    {
        public ConvertEditValueEventArgs(object value)
        {
            Value = value;
        }

        public object Value { get; set; }
        public bool Handled { get; set; }
    }

    public delegate void ConvertEditValueEventHandler(object sender, ConvertEditValueEventArgs e);

    public class CustomDisplayTextEventArgs : EventArgs
    {
        public CustomDisplayTextEventArgs(object value, string displayText)
        {
            Value = value;
            DisplayText = displayText;
        }

        public object Value { get; private set; }
        public string DisplayText { get; set; }
    }

    public delegate void CustomDisplayTextEventHandler(object sender, CustomDisplayTextEventArgs e);

    public class OpenLinkEventArgs : EventArgs
    {
        public OpenLinkEventArgs(object editValue)
        {
            EditValue = editValue;
        }

        public object EditValue { get; set; }
        public bool Handled { get; set; }
    }

    public delegate void OpenLinkEventHandler(object sender, OpenLinkEventArgs e);

    public class CloseUpEventArgs : EventArgs
    {
        public CloseUpEventArgs(object value, bool acceptValue)
        {
            Value = value;
            AcceptValue = acceptValue;
        }

        public object Value { get; set; }
        public bool AcceptValue { get; set; }
    }

    public delegate void CloseUpEventHandler(object sender, CloseUpEventArgs e);

    /// <summary>The items of a combo box editor; a change is reported to the editors that show them.</summary>
    public class ComboBoxItemCollection : CollectionBase
    {
        private int updateCount;

        public event CollectionChangeEventHandler CollectionChanged;

        public object this[int index]
        {
            get { return List[index]; }
            set { List[index] = value; }
        }

        public int Add(object item)
        {
            return List.Add(item);
        }

        public void AddRange(ICollection items)
        {
            BeginUpdate();
            try
            {
                foreach (var item in items) List.Add(item);
            }
            finally
            {
                EndUpdate();
            }
        }

        public void AddRange(object[] items)
        {
            AddRange((ICollection)items);
        }

        public void Insert(int index, object item)
        {
            List.Insert(index, item);
        }

        public void Remove(object item)
        {
            List.Remove(item);
        }

        public int IndexOf(object item)
        {
            return List.IndexOf(item);
        }

        public bool Contains(object item)
        {
            return List.Contains(item);
        }

        public void BeginUpdate()
        {
            updateCount++;
        }

        public void EndUpdate()
        {
            if (--updateCount == 0) OnChanged();
        }

        public virtual void Assign(ComboBoxItemCollection source)
        {
            BeginUpdate();
            try
            {
                Clear();
                foreach (var item in source) List.Add(item);
            }
            finally
            {
                EndUpdate();
            }
        }

        protected override void OnInsertComplete(int index, object value)
        {
            OnChanged();
        }

        protected override void OnRemoveComplete(int index, object value)
        {
            OnChanged();
        }

        protected override void OnSetComplete(int index, object oldValue, object newValue)
        {
            OnChanged();
        }

        protected override void OnClearComplete()
        {
            OnChanged();
        }

        private void OnChanged()
        {
            if (updateCount == 0) CollectionChanged?.Invoke(this, new CollectionChangeEventArgs(CollectionChangeAction.Refresh, null));
        }
    }

    /// <summary>An item of an image combo box: a value shown by its description.</summary>
    public class ImageComboBoxItem
    {
        public ImageComboBoxItem()
        {
            ImageIndex = -1;
        }

        public ImageComboBoxItem(string description, object value, int imageIndex)
        {
            Description = description;
            Value = value;
            ImageIndex = imageIndex;
        }

        public ImageComboBoxItem(string description, object value) : this(description, value, -1)
        {
        }

        public ImageComboBoxItem(object value) : this(Convert.ToString(value), value, -1)
        {
        }

        public string Description { get; set; }
        public object Value { get; set; }
        public int ImageIndex { get; set; }

        public override string ToString()
        {
            return Description ?? string.Empty;
        }
    }

    public class ImageComboBoxItemCollection : ComboBoxItemCollection
    {
        public new ImageComboBoxItem this[int index] { get { return (ImageComboBoxItem)base[index]; } }

        public void Add(ImageComboBoxItem item)
        {
            base.Add(item);
        }

        public void AddRange(ImageComboBoxItem[] items)
        {
            base.AddRange(items);
        }

        public ImageComboBoxItem GetItem(object value)
        {
            foreach (ImageComboBoxItem item in this)
            {
                if (Equals(item.Value, value)) return item;
            }
            return null;
        }
    }

    public class RadioGroupItem
    {
        public RadioGroupItem()
        {
        }

        public RadioGroupItem(object value, string description)
        {
            Value = value;
            Description = description;
        }

        public object Value { get; set; }
        public string Description { get; set; }
        public bool Enabled { get; set; } = true;
        public object Tag { get; set; }

        public override string ToString()
        {
            return Description ?? string.Empty;
        }
    }

    public class RadioGroupItemCollection : CollectionBase
    {
        public event EventHandler Changed;

        public RadioGroupItem this[int index] { get { return (RadioGroupItem)List[index]; } }

        public int Add(RadioGroupItem item)
        {
            return List.Add(item);
        }

        public void AddRange(RadioGroupItem[] items)
        {
            foreach (var item in items) List.Add(item);
        }

        public int GetItemIndexByValue(object value)
        {
            for (int i = 0; i < Count; i++)
            {
                if (Equals(this[i].Value, value)) return i;
            }
            return -1;
        }

        public void Assign(RadioGroupItemCollection source)
        {
            InnerList.Clear();
            foreach (RadioGroupItem item in source) InnerList.Add(item);
            OnChanged();
        }

        protected override void OnInsertComplete(int index, object value)
        {
            OnChanged();
        }

        protected override void OnRemoveComplete(int index, object value)
        {
            OnChanged();
        }

        protected override void OnClearComplete()
        {
            OnChanged();
        }

        private void OnChanged()
        {
            Changed?.Invoke(this, EventArgs.Empty);
        }
    }

    /// <summary>An item of a checked list (the checked combo box's drop-down).</summary>
    public class CheckedListBoxItem
    {
        public CheckedListBoxItem()
        {
            Enabled = true;
        }

        public CheckedListBoxItem(object value) : this(value, null, CheckState.Unchecked, true)
        {
        }

        public CheckedListBoxItem(object value, string description) : this(value, description, CheckState.Unchecked, true)
        {
        }

        public CheckedListBoxItem(object value, bool isChecked) : this(value, null, isChecked ? CheckState.Checked : CheckState.Unchecked, true)
        {
        }

        public CheckedListBoxItem(object value, string description, CheckState checkState) : this(value, description, checkState, true)
        {
        }

        public CheckedListBoxItem(object value, string description, CheckState checkState, bool enabled)
        {
            Value = value;
            Description = description;
            CheckState = checkState;
            Enabled = enabled;
        }

        public object Value { get; set; }
        public string Description { get; set; }
        public CheckState CheckState { get; set; }
        public bool Enabled { get; set; }
        public object Tag { get; set; }

        public bool Checked
        {
            get { return CheckState == CheckState.Checked; }
            set { CheckState = value ? CheckState.Checked : CheckState.Unchecked; }
        }

        public override string ToString()
        {
            return Description ?? Convert.ToString(Value);
        }
    }

    public class CheckedListBoxItemCollection : CollectionBase
    {
        public event EventHandler Changed;

        public CheckedListBoxItem this[int index] { get { return (CheckedListBoxItem)List[index]; } }

        public int Add(CheckedListBoxItem item)
        {
            return List.Add(item);
        }

        public int Add(object value)
        {
            return List.Add(value as CheckedListBoxItem ?? new CheckedListBoxItem(value));
        }

        public int Add(object value, string description)
        {
            return List.Add(new CheckedListBoxItem(value, description));
        }

        public int Add(object value, bool isChecked)
        {
            return List.Add(new CheckedListBoxItem(value, isChecked));
        }

        public int Add(object value, string description, CheckState checkState, bool enabled)
        {
            return List.Add(new CheckedListBoxItem(value, description, checkState, enabled));
        }

        public void AddRange(CheckedListBoxItem[] items)
        {
            foreach (var item in items) List.Add(item);
        }

        public CheckedListBoxItem this[object value]
        {
            get
            {
                foreach (CheckedListBoxItem item in this)
                {
                    if (Equals(item.Value, value)) return item;
                }
                return null;
            }
        }

        public void Assign(CheckedListBoxItemCollection source)
        {
            InnerList.Clear();
            foreach (CheckedListBoxItem item in source) InnerList.Add(item);
            OnChanged();
        }

        protected override void OnInsertComplete(int index, object value)
        {
            OnChanged();
        }

        protected override void OnRemoveComplete(int index, object value)
        {
            OnChanged();
        }

        protected override void OnClearComplete()
        {
            OnChanged();
        }

        internal void OnChanged()
        {
            Changed?.Invoke(this, EventArgs.Empty);
        }
    }

    /// <summary>A column shown in the drop-down of a lookup editor.</summary>
    public class LookUpColumnInfo
    {
        public LookUpColumnInfo()
        {
            Visible = true;
            Width = 20;
        }

        public LookUpColumnInfo(string fieldName) : this(fieldName, fieldName)
        {
        }

        public LookUpColumnInfo(string fieldName, string caption) : this()
        {
            FieldName = fieldName;
            Caption = caption;
        }

        public LookUpColumnInfo(string fieldName, string caption, int width) : this(fieldName, caption)
        {
            Width = width;
        }

        public string FieldName { get; set; }
        public string Caption { get; set; }
        public int Width { get; set; }
        public bool Visible { get; set; }
        public FormatType FormatType { get; set; }
        public string FormatString { get; set; }
    }

    public class LookUpColumnInfoCollection : CollectionBase
    {
        public LookUpColumnInfo this[int index] { get { return (LookUpColumnInfo)List[index]; } }

        public LookUpColumnInfo this[string fieldName]
        {
            get
            {
                foreach (LookUpColumnInfo c in this)
                {
                    if (string.Equals(c.FieldName, fieldName, StringComparison.OrdinalIgnoreCase)) return c;
                }
                return null;
            }
        }

        public int Add(LookUpColumnInfo column)
        {
            return List.Add(column);
        }

        public void AddRange(LookUpColumnInfo[] columns)
        {
            foreach (var c in columns) List.Add(c);
        }

        public void Assign(LookUpColumnInfoCollection source)
        {
            InnerList.Clear();
            foreach (LookUpColumnInfo c in source) InnerList.Add(c);
        }
    }
}
