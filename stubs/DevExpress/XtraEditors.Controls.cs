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

    /// <summary>A button shown in a button editor; a click raises the editor's ButtonPressed, the button's Click and ButtonClick.</summary>
    public class EditorButton
    {
        private ButtonPredefines kind;
        private string caption = string.Empty, toolTip = string.Empty;
        private int width = -1;
        private bool visible = true, enabled = true, isLeft;
        private Image image;

        public event EventHandler Click;

        public EditorButton() : this(ButtonPredefines.Ellipsis)
        {
        }

        public EditorButton(ButtonPredefines kind)
        {
            this.kind = kind;
            Shortcut = KeyShortcut.Empty;
        }

        /// <summary>The designer's form; the image location, appearance and super tip are looks and are not kept.</summary>
        public EditorButton(ButtonPredefines kind, string caption, int width, bool enabled, bool visible, bool isLeft,
            ImageLocation imageLocation, Image image, KeyShortcut shortcut, AppearanceObject appearance, string toolTip,
            object tag, SuperToolTip superTip, bool enableImageTransparency) : this(kind)
        {
            this.caption = caption ?? string.Empty;
            this.width = width;
            this.enabled = enabled;
            this.visible = visible;
            this.isLeft = isLeft;
            this.image = image;
            Shortcut = shortcut ?? KeyShortcut.Empty;
            this.toolTip = toolTip ?? string.Empty;
            Tag = tag;
        }

        public ButtonPredefines Kind { get { return kind; } set { kind = value; OnChanged(); } }
        public string Caption { get { return caption; } set { caption = value ?? string.Empty; OnChanged(); } }
        public int Width { get { return width; } set { width = value; OnChanged(); } }
        public bool Enabled { get { return enabled; } set { enabled = value; OnChanged(); } }
        public bool Visible { get { return visible; } set { visible = value; OnChanged(); } }
        public bool IsLeft { get { return isLeft; } set { isLeft = value; OnChanged(); } }
        public Image Image { get { return image; } set { image = value; OnChanged(); } }
        public string ToolTip { get { return toolTip; } set { toolTip = value ?? string.Empty; OnChanged(); } }
        public KeyShortcut Shortcut { get; set; }
        public object Tag { get; set; }

        internal EditorButtonCollection Collection { get; set; }

        /// <summary>Whether the button opens the editor's drop-down (the combo arrow, or the first button: ActionButtonIndex 0).</summary>
        internal bool IsDefaultButton
        {
            get { return kind == ButtonPredefines.Combo || kind == ButtonPredefines.DropDown || (Collection != null && Collection[0] == this); }
        }

        internal EditorButton Clone()
        {
            var b = (EditorButton)MemberwiseClone();
            b.Collection = null;
            return b;
        }

        internal void RaiseClick(EventArgs e)
        {
            Click?.Invoke(this, e);
        }

        private void OnChanged()
        {
            Collection?.OnChanged();
        }
    }

    public class EditorButtonCollection : CollectionBase
    {
        internal event CollectionChangeEventHandler CollectionChanged;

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

        internal void Assign(EditorButtonCollection source)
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

    /// <summary>The items of a combo box editor; a change is reported to the editors that show them.</summary>
    public class ComboBoxItemCollection : CollectionBase
    {
        private int updateCount;

        internal event CollectionChangeEventHandler CollectionChanged;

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

        public int IndexOf(object item)
        {
            return List.IndexOf(item);
        }

        public void BeginUpdate()
        {
            updateCount++;
        }

        public void EndUpdate()
        {
            if (--updateCount == 0) OnChanged();
        }

        internal void Assign(ComboBoxItemCollection source)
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
        public ImageComboBoxItem(string description, object value, int imageIndex)
        {
            Description = description;
            Value = value;
            ImageIndex = imageIndex;
        }

        public ImageComboBoxItem(string description, object value) : this(description, value, -1)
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

        internal ImageComboBoxItem GetItem(object value)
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
        public RadioGroupItem(object value, string description)
        {
            Value = value;
            Description = description;
        }

        public object Value { get; set; }
        public string Description { get; set; }
        public object Tag { get; set; }

        public override string ToString()
        {
            return Description ?? string.Empty;
        }
    }

    /// <summary>The typed items of an editor (radio group, checked list); every change is reported to the editor (Changed).</summary>
    public abstract class EditorItemCollection<T> : CollectionBase
    {
        internal event EventHandler Changed;

        public T this[int index] { get { return (T)List[index]; } }

        public int Add(T item)
        {
            return List.Add(item);
        }

        internal void Assign(EditorItemCollection<T> source)
        {
            InnerList.Clear();
            foreach (T item in source) InnerList.Add(item);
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

    public class RadioGroupItemCollection : EditorItemCollection<RadioGroupItem>
    {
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

    }

    /// <summary>An item of a checked list (the checked combo box's drop-down).</summary>
    public class CheckedListBoxItem
    {
        public CheckedListBoxItem(object value, string description)
        {
            Value = value;
            Description = description;
        }

        public object Value { get; set; }
        public string Description { get; set; }
        public CheckState CheckState { get; set; }

        public override string ToString()
        {
            return Description ?? Convert.ToString(Value);
        }
    }

    public class CheckedListBoxItemCollection : EditorItemCollection<CheckedListBoxItem>
    {
        public int Add(object value, string description)
        {
            return List.Add(new CheckedListBoxItem(value, description));
        }

    }

    /// <summary>A column shown in the drop-down of a lookup editor.</summary>
    public class LookUpColumnInfo
    {
        public LookUpColumnInfo(string fieldName, string caption)
        {
            FieldName = fieldName;
            Caption = caption;
            Visible = true;
        }

        public string FieldName { get; set; }
        public string Caption { get; set; }
        public bool Visible { get; set; }
    }

    public class LookUpColumnInfoCollection : CollectionBase
    {
        public LookUpColumnInfo this[int index] { get { return (LookUpColumnInfo)List[index]; } }

        public int Add(LookUpColumnInfo column)
        {
            return List.Add(column);
        }

        internal void Assign(LookUpColumnInfoCollection source)
        {
            InnerList.Clear();
            foreach (LookUpColumnInfo c in source) InnerList.Add(c);
        }
    }
}
