// Stand-in for DevExpress WinForms: namespaces DevExpress.XtraGrid and DevExpress.XtraGrid.Columns (the grid control,
// its columns, summaries and format conditions), as far as the program's files use them.
// The grid control hosts a DataGridView (virtual mode) that its main view (a GridView) fills from the DataSource.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Container;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraGrid
{
    public enum ColumnSortMode { Default, Value, DisplayText, Custom }

    public enum FormatConditionEnum { None, Equal, NotEqual, Between, NotBetween, Less, Greater, GreaterOrEqual, LessOrEqual, Expression }

    /// <summary>Shows the data of its DataSource through its main view in a DataGridView.</summary>
    public class GridControl : EditorContainer, ISupportInitialize
    {
        public const int InvalidRowHandle = int.MinValue;
        public const int NewItemRowHandle = int.MinValue + 1;
        public const int AutoFilterRowHandle = int.MinValue + 2;

        private readonly ViewRepositoryCollection viewCollection;
        private readonly ControlNavigator embeddedNavigator = new ControlNavigator();
        private object dataSource;
        private string dataMember = string.Empty;
        private BaseView mainView;
        private int initCount, updateCount;

        public GridControl()
        {
            viewCollection = new ViewRepositoryCollection(this);
            Grid = new GridDataGridView { Dock = DockStyle.Fill };
            Footer = new Panel { Dock = DockStyle.Bottom, Height = 22, Visible = false };
            Controls.Add(Grid);
            Controls.Add(Footer);
            Size = new Size(400, 200);
        }

        /// <summary>The DataGridView that shows the main view.</summary>
        internal DataGridView Grid { get; private set; }

        /// <summary>The strip under the rows that shows the column summaries.</summary>
        internal Panel Footer { get; private set; }

        public object DataSource
        {
            get { return dataSource; }
            set
            {
                if (ReferenceEquals(dataSource, value)) { RefreshDataSource(); return; }
                dataSource = value;
                OnDataSourceChanged();
            }
        }

        public string DataMember
        {
            get { return dataMember; }
            set { dataMember = value ?? string.Empty; OnDataSourceChanged(); }
        }

        /// <summary>The view that shows the data (a GridView is made when none is set).</summary>
        public BaseView MainView
        {
            get { return mainView; }
            set
            {
                if (mainView == value) return;
                if (mainView != null) mainView.Detach();
                mainView = value;
                if (mainView != null)
                {
                    if (!viewCollection.Contains(mainView)) viewCollection.Add(mainView);
                    mainView.GridControl = this;
                    mainView.Attach();
                }
            }
        }

        public BaseView DefaultView { get { return MainView; } }
        public BaseView FocusedView { get { return MainView; } set { } }
        public ViewRepositoryCollection ViewCollection { get { return viewCollection; } }
        public ViewRepositoryCollection Views { get { return viewCollection; } }
        public bool UseEmbeddedNavigator { get; set; }
        public ControlNavigator EmbeddedNavigator { get { return embeddedNavigator; } }
        public bool IsLoading { get { return initCount > 0; } }

        /// <summary>Reads the data source again and shows it.</summary>
        public void RefreshDataSource()
        {
            var view = mainView as ColumnView;
            if (view != null) view.OnDataSourceChanged();
        }

        public void BeginUpdate()
        {
            updateCount++;
            if (mainView != null) mainView.BeginUpdate();
        }

        public void EndUpdate()
        {
            if (updateCount == 0) return;
            updateCount--;
            if (mainView != null) mainView.EndUpdate();
        }

        public void BeginInit()
        {
            initCount++;
        }

        public void EndInit()
        {
            if (initCount > 0 && --initCount == 0 && dataSource != null) OnDataSourceChanged();
        }

        /// <summary>The data source's rows as a list (a DataTable gives its default view).</summary>
        internal IList GetDataList()
        {
            if (dataSource == null) return null;
            var list = ListBindingHelper.GetList(dataSource, dataMember);
            if (list is IList) return (IList)list;
            var items = new ArrayList();
            var enumerable = list as IEnumerable;
            if (enumerable != null) foreach (var item in enumerable) items.Add(item);
            else if (list != null) items.Add(list);
            return items;
        }

        /// <summary>The properties of a list's rows (the fields the columns show).</summary>
        internal static PropertyDescriptorCollection GetItemProperties(IList list)
        {
            var typed = list as ITypedList;
            if (typed != null) return typed.GetItemProperties(null);
            Type itemType = null;
            if (list != null)
            {
                foreach (var type in list.GetType().GetInterfaces())
                    if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(IList<>)) itemType = type.GetGenericArguments()[0];
            }
            if (itemType != null && itemType != typeof(object)) return TypeDescriptor.GetProperties(itemType);
            if (list != null && list.Count > 0 && list[0] != null) return TypeDescriptor.GetProperties(list[0]);
            return new PropertyDescriptorCollection(new PropertyDescriptor[0]);
        }

        private void OnDataSourceChanged()
        {
            if (initCount > 0) return;
            if (mainView == null) MainView = new GridView(this);
            RefreshDataSource();
        }

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            Grid.Focus();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                foreach (BaseView view in viewCollection.ToArray()) view.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>Mouse and key events of the DataGridView are events of the grid control too.</summary>
        internal void RaiseMouseDown(MouseEventArgs e) { OnMouseDown(e); }
        internal void RaiseMouseUp(MouseEventArgs e) { OnMouseUp(e); }
        internal void RaiseMouseMove(MouseEventArgs e) { OnMouseMove(e); }
        internal void RaiseMouseClick(MouseEventArgs e) { OnClick(e); OnMouseClick(e); }
        internal void RaiseMouseDoubleClick(MouseEventArgs e) { OnDoubleClick(e); OnMouseDoubleClick(e); }
        internal void RaiseKeyDown(KeyEventArgs e) { OnKeyDown(e); }
        internal void RaiseKeyUp(KeyEventArgs e) { OnKeyUp(e); }
        internal void RaiseKeyPress(KeyPressEventArgs e) { OnKeyPress(e); }

        /// <summary>The DataGridView of the grid: double buffered, keys handled by the view first.</summary>
        internal sealed class GridDataGridView : DataGridView
        {
            internal Func<Keys, bool> DialogKey;

            public GridDataGridView()
            {
                DoubleBuffered = true;
                VirtualMode = true;
                ReadOnly = true;
                AllowUserToAddRows = false;
                AllowUserToDeleteRows = false;
                AllowUserToResizeRows = false;
                RowHeadersWidth = 22;
                BackgroundColor = SystemColors.Window;
                SelectionMode = DataGridViewSelectionMode.FullRowSelect;
                MultiSelect = false;
                EditMode = DataGridViewEditMode.EditProgrammatically;
                ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
                ColumnHeadersHeight = 24;
                RowTemplate.Height = 22;
            }

            protected override bool ProcessDialogKey(Keys keyData)
            {
                if (DialogKey != null && DialogKey(keyData)) return true;
                return base.ProcessDialogKey(keyData);
            }
        }
    }

    /// <summary>The navigator bar of a grid (not shown here).</summary>
    [ToolboxItem(false)]
    public class ControlNavigator : Control
    {
    }

    /// <summary>The views of a grid control.</summary>
    public class ViewRepositoryCollection : CollectionBase
    {
        private readonly GridControl owner;

        internal ViewRepositoryCollection(GridControl owner)
        {
            this.owner = owner;
        }

        public BaseView this[int index] { get { return (BaseView)List[index]; } }

        public int Add(BaseView view)
        {
            int i = List.IndexOf(view);
            if (i >= 0) return i;
            i = List.Add(view);
            if (view.GridControl == null) view.GridControl = owner;
            return i;
        }

        public void AddRange(BaseView[] views)
        {
            foreach (var view in views) Add(view);
        }

        public bool Contains(BaseView view)
        {
            return List.Contains(view);
        }

        public void Remove(BaseView view)
        {
            if (List.Contains(view)) List.Remove(view);
        }

        internal BaseView[] ToArray()
        {
            var views = new BaseView[Count];
            List.CopyTo(views, 0);
            return views;
        }
    }

    /// <summary>A summary: what it computes (SummaryType) of which field, shown through DisplayFormat.</summary>
    public class GridSummaryItem
    {
        private SummaryItemType summaryType = SummaryItemType.None;
        private string fieldName = string.Empty, displayFormat = string.Empty;

        public GridSummaryItem()
        {
        }

        public GridSummaryItem(SummaryItemType summaryType, string fieldName, string displayFormat)
        {
            this.summaryType = summaryType;
            this.fieldName = fieldName ?? string.Empty;
            this.displayFormat = displayFormat ?? string.Empty;
        }

        internal event EventHandler Changed;

        public SummaryItemType SummaryType { get { return summaryType; } set { summaryType = value; OnChanged(); } }
        public string FieldName { get { return fieldName; } set { fieldName = value ?? string.Empty; OnChanged(); } }
        public string DisplayFormat { get { return displayFormat; } set { displayFormat = value ?? string.Empty; OnChanged(); } }
        public object Tag { get; set; }

        /// <summary>The value computed at the last refresh of the view.</summary>
        public object SummaryValue { get; internal set; }

        /// <summary>The summary value as the footer shows it.</summary>
        public string SummaryText
        {
            get
            {
                if (summaryType == SummaryItemType.None) return string.Empty;
                var value = SummaryValue;
                if (displayFormat.Length == 0)
                    return value is IFormattable && summaryType != SummaryItemType.Count ? ((IFormattable)value).ToString("0.##", CultureInfo.CurrentCulture) : Convert.ToString(value, CultureInfo.CurrentCulture);
                try
                {
                    return displayFormat.Contains("{") ? string.Format(CultureInfo.CurrentCulture, displayFormat, value)
                        : value is IFormattable ? ((IFormattable)value).ToString(displayFormat, CultureInfo.CurrentCulture) : displayFormat + value;
                }
                catch (FormatException)
                {
                    return Convert.ToString(value, CultureInfo.CurrentCulture);
                }
            }
        }

        /// <summary>Computes the summary of the values of a column.</summary>
        internal void Calculate(IEnumerable<object> values)
        {
            decimal sum = 0m;
            int count = 0, numbers = 0;
            object min = null, max = null;
            foreach (var value in values)
            {
                if (value == null || value is DBNull) continue;
                count++;
                decimal d;
                if (TryGetDecimal(value, out d)) { sum += d; numbers++; }
                if (min == null || Compare(value, min) < 0) min = value;
                if (max == null || Compare(value, max) > 0) max = value;
            }
            switch (summaryType)
            {
                case SummaryItemType.Sum: SummaryValue = sum; break;
                case SummaryItemType.Count: SummaryValue = count; break;
                case SummaryItemType.Average: SummaryValue = numbers == 0 ? (object)null : sum / numbers; break;
                case SummaryItemType.Min: SummaryValue = min; break;
                case SummaryItemType.Max: SummaryValue = max; break;
                default: SummaryValue = null; break;
            }
        }

        internal static bool TryGetDecimal(object value, out decimal d)
        {
            d = 0m;
            if (value is string || value is bool || value is DateTime || !(value is IConvertible)) return false;
            try { d = Convert.ToDecimal(value, CultureInfo.InvariantCulture); return true; }
            catch (FormatException) { return false; }
            catch (InvalidCastException) { return false; }
            catch (OverflowException) { return false; }
        }

        /// <summary>Compares two cell values: numbers by value, the rest by their IComparable, nulls first.</summary>
        internal static int Compare(object a, object b)
        {
            bool an = a == null || a is DBNull, bn = b == null || b is DBNull;
            if (an || bn) return an == bn ? 0 : an ? -1 : 1;
            decimal da, db;
            if (TryGetDecimal(a, out da) && TryGetDecimal(b, out db)) return da.CompareTo(db);
            if (a.GetType() == b.GetType() && a is IComparable) return ((IComparable)a).CompareTo(b);
            return string.Compare(Convert.ToString(a, CultureInfo.CurrentCulture), Convert.ToString(b, CultureInfo.CurrentCulture), StringComparison.CurrentCulture);
        }

        private void OnChanged()
        {
            Changed?.Invoke(this, EventArgs.Empty);
        }
    }

    /// <summary>A summary shown in a column's footer cell (of that column's field unless FieldName names another).</summary>
    public class GridColumnSummaryItem : GridSummaryItem
    {
        public GridColumnSummaryItem()
        {
        }

        public GridColumnSummaryItem(SummaryItemType summaryType)
            : base(summaryType, string.Empty, string.Empty)
        {
        }

        public GridColumnSummaryItem(SummaryItemType summaryType, string fieldName, string displayFormat)
            : base(summaryType, fieldName, displayFormat)
        {
        }
    }

    public class GridColumnSummaryItemCollection : CollectionBase
    {
        internal event EventHandler Changed;

        public GridColumnSummaryItem this[int index] { get { return (GridColumnSummaryItem)List[index]; } }

        public int Add(GridColumnSummaryItem item)
        {
            item.Changed += (s, e) => Changed?.Invoke(this, EventArgs.Empty);
            return List.Add(item);
        }

        public GridColumnSummaryItem Add(SummaryItemType summaryType, string fieldName, string displayFormat)
        {
            var item = new GridColumnSummaryItem(summaryType, fieldName, displayFormat);
            Add(item);
            return item;
        }

        public void AddRange(GridSummaryItem[] items)
        {
            foreach (var item in items)
            {
                var columnItem = item as GridColumnSummaryItem ?? new GridColumnSummaryItem(item.SummaryType, item.FieldName, item.DisplayFormat);
                Add(columnItem);
            }
        }

        protected override void OnInsertComplete(int index, object value) { Changed?.Invoke(this, EventArgs.Empty); }
        protected override void OnRemoveComplete(int index, object value) { Changed?.Invoke(this, EventArgs.Empty); }
        protected override void OnClearComplete() { Changed?.Invoke(this, EventArgs.Empty); }
    }

    /// <summary>Gives the cells of a column (or their rows) an appearance when their value meets the condition.</summary>
    public class StyleFormatCondition
    {
        private readonly AppearanceObject appearance = new AppearanceObject();

        public StyleFormatCondition()
        {
        }

        public StyleFormatCondition(FormatConditionEnum condition, GridColumn column, object tag, object value1)
        {
            Condition = condition;
            Column = column;
            Tag = tag;
            Value1 = value1;
        }

        public AppearanceObject Appearance { get { return appearance; } }
        public GridColumn Column { get; set; }
        public FormatConditionEnum Condition { get; set; }
        public object Value1 { get; set; }
        public object Value2 { get; set; }
        public bool ApplyToRow { get; set; }
        public bool Enabled { get; set; } = true;
        public object Tag { get; set; }

        /// <summary>Whether a value meets the condition.</summary>
        internal bool Check(object value)
        {
            if (!Enabled) return false;
            int c1 = GridSummaryItem.Compare(value, Value1);
            switch (Condition)
            {
                case FormatConditionEnum.Equal: return IsNull(value) && IsNull(Value1) || c1 == 0;
                case FormatConditionEnum.NotEqual: return c1 != 0;
                case FormatConditionEnum.Less: return c1 < 0;
                case FormatConditionEnum.Greater: return c1 > 0;
                case FormatConditionEnum.LessOrEqual: return c1 <= 0;
                case FormatConditionEnum.GreaterOrEqual: return c1 >= 0;
                case FormatConditionEnum.Between: return c1 >= 0 && GridSummaryItem.Compare(value, Value2) <= 0;
                case FormatConditionEnum.NotBetween: return c1 < 0 || GridSummaryItem.Compare(value, Value2) > 0;
                default: return false;
            }
        }

        private static bool IsNull(object value)
        {
            return value == null || value is DBNull;
        }
    }

    public class StyleFormatConditionCollection : CollectionBase
    {
        public StyleFormatCondition this[int index] { get { return (StyleFormatCondition)List[index]; } }

        public int Add(StyleFormatCondition condition)
        {
            return List.Add(condition);
        }

        public void AddRange(StyleFormatCondition[] conditions)
        {
            foreach (var condition in conditions) Add(condition);
        }
    }
}

namespace DevExpress.XtraGrid.Columns
{
    public enum FixedStyle { None, Left, Right }

    /// <summary>What may be done with a column's cells and header.</summary>
    public class OptionsColumn
    {
        internal event EventHandler Changed;
        private bool allowEdit = true, readOnly, allowFocus = true, allowMove = true, allowSize = true, fixedWidth, showCaption = true;
        private DefaultBoolean allowSort = DefaultBoolean.Default;

        public bool AllowEdit { get { return allowEdit; } set { allowEdit = value; OnChanged(); } }
        public bool ReadOnly { get { return readOnly; } set { readOnly = value; OnChanged(); } }
        public bool AllowFocus { get { return allowFocus; } set { allowFocus = value; OnChanged(); } }
        public DefaultBoolean AllowSort { get { return allowSort; } set { allowSort = value; OnChanged(); } }
        public DefaultBoolean AllowGroup { get; set; } = DefaultBoolean.Default;
        public bool AllowMove { get { return allowMove; } set { allowMove = value; OnChanged(); } }
        public bool AllowSize { get { return allowSize; } set { allowSize = value; OnChanged(); } }
        public bool FixedWidth { get { return fixedWidth; } set { fixedWidth = value; OnChanged(); } }
        public bool ShowCaption { get { return showCaption; } set { showCaption = value; OnChanged(); } }
        public bool AllowShowHide { get; set; } = true;
        public bool ShowInCustomizationForm { get; set; } = true;

        private void OnChanged()
        {
            Changed?.Invoke(this, EventArgs.Empty);
        }
    }

    /// <summary>A column of a view: shows the field FieldName of the rows under Caption.</summary>
    [ToolboxItem(false), DesignTimeVisible(false)]
    public class GridColumn : Component
    {
        private readonly OptionsColumn optionsColumn = new OptionsColumn();
        private readonly AppearanceObject appearanceCell = new AppearanceObject(), appearanceHeader = new AppearanceObject();
        private readonly FormatInfo displayFormat = new FormatInfo();
        private readonly GridColumnSummaryItemCollection summary = new GridColumnSummaryItemCollection();
        private string fieldName = string.Empty, caption = string.Empty, name = string.Empty, toolTip = string.Empty;
        private bool visible;
        private int visibleIndex = -1, width = 75, minWidth = 20, maxWidth, sortIndex = -1;
        private RepositoryItem columnEdit;
        private ColumnSortOrder sortOrder = ColumnSortOrder.None;
        private FixedStyle fixedStyle;

        public GridColumn()
        {
            optionsColumn.Changed += (s, e) => OnChanged(true);
            appearanceCell.Changed += (s, e) => OnChanged(false);
            appearanceHeader.Changed += (s, e) => OnChanged(true);
            displayFormat.Changed += (s, e) => OnChanged(false);
            summary.Changed += (s, e) => { if (View != null) View.OnSummaryChanged(); };
        }

        /// <summary>The view the column belongs to.</summary>
        public ColumnView View { get; internal set; }

        public string FieldName { get { return fieldName; } set { fieldName = value ?? string.Empty; OnChanged(true); } }

        public string Name
        {
            get { return Site != null ? Site.Name : name; }
            set { name = value ?? string.Empty; if (Site != null) Site.Name = name; }
        }

        /// <summary>The header text (the field name when no caption is set).</summary>
        public string Caption { get { return caption; } set { caption = value ?? string.Empty; OnChanged(true); } }

        public string CustomizationCaption { get; set; } = string.Empty;
        public string ToolTip { get { return toolTip; } set { toolTip = value ?? string.Empty; OnChanged(true); } }
        public object Tag { get; set; }

        public bool Visible
        {
            get { return visible; }
            set
            {
                if (visible == value) return;
                visible = value;
                visibleIndex = value ? int.MaxValue : -1;
                if (View != null) View.OnColumnVisibilityChanged(this);
            }
        }

        /// <summary>The position among the visible columns (-1: hidden).</summary>
        public int VisibleIndex
        {
            get { return visible ? visibleIndex : -1; }
            set
            {
                visible = value >= 0;
                visibleIndex = value >= 0 ? value : -1;
                if (View != null) View.OnColumnVisibilityChanged(this);
            }
        }

        internal int RawVisibleIndex { get { return visibleIndex; } set { visibleIndex = value; } }

        public int Width
        {
            get { return width; }
            set { width = Math.Max(0, value); if (View != null) View.OnColumnWidthSet(this); }
        }

        internal void SetWidthFromGrid(int value)
        {
            width = value;
        }

        public int MinWidth { get { return minWidth; } set { minWidth = Math.Max(0, value); OnChanged(true); } }
        public int MaxWidth { get { return maxWidth; } set { maxWidth = Math.Max(0, value); OnChanged(true); } }

        /// <summary>The editor of the cells (null: a text editor fitting the field's type).</summary>
        public RepositoryItem ColumnEdit { get { return columnEdit; } set { columnEdit = value; OnChanged(true); } }

        public RepositoryItem RealColumnEdit { get { return columnEdit ?? (View != null ? View.GetDefaultEditor(this) : new RepositoryItemTextEdit()); } }

        public OptionsColumn OptionsColumn { get { return optionsColumn; } }
        public AppearanceObject AppearanceCell { get { return appearanceCell; } }
        public AppearanceObject AppearanceHeader { get { return appearanceHeader; } }
        public FormatInfo DisplayFormat { get { return displayFormat; } }
        public ColumnSortMode SortMode { get; set; }

        public ColumnSortOrder SortOrder
        {
            get { return sortOrder; }
            set
            {
                sortOrder = value;
                if (value == ColumnSortOrder.None) sortIndex = -1;
                else if (sortIndex < 0) sortIndex = View != null ? View.SortedColumnCount() : 0;
                if (View != null) View.OnSortChanged();
            }
        }

        public int SortIndex
        {
            get { return sortIndex; }
            set
            {
                sortIndex = value;
                if (value < 0) sortOrder = ColumnSortOrder.None;
                else if (sortOrder == ColumnSortOrder.None) sortOrder = ColumnSortOrder.Ascending;
                if (View != null) View.OnSortChanged();
            }
        }

        public int GroupIndex { get; set; } = -1;

        public FixedStyle Fixed { get { return fixedStyle; } set { fixedStyle = value; OnChanged(true); } }

        public UnboundColumnType UnboundType { get; set; }
        public string UnboundExpression { get; set; } = string.Empty;

        public GridColumnSummaryItemCollection Summary { get { return summary; } }

        /// <summary>The column's first summary (made, of kind None, when there is none).</summary>
        public GridColumnSummaryItem SummaryItem
        {
            get
            {
                if (summary.Count == 0) summary.Add(new GridColumnSummaryItem());
                return summary[0];
            }
        }

        public string SummaryText { get { return summary.Count == 0 ? string.Empty : summary[0].SummaryText; } }

        /// <summary>The index of the column in its view's Columns.</summary>
        public int AbsoluteIndex { get { return View == null ? -1 : View.Columns.IndexOf(this); } }

        /// <summary>The type of the field's values.</summary>
        public Type ColumnType { get { return View == null ? typeof(object) : View.GetColumnType(this); } }

        /// <summary>Whether the cells can't be changed (the column or its field is read-only).</summary>
        public bool ReadOnly { get { return optionsColumn.ReadOnly || (View != null && View.IsFieldReadOnly(this)); } }

        /// <summary>The header text.</summary>
        public string GetCaption()
        {
            return caption.Length > 0 ? caption : fieldName;
        }

        public string GetTextCaption()
        {
            return GetCaption();
        }

        /// <summary>Sizes the column to its header and the values shown.</summary>
        public void BestFit()
        {
            if (View != null) View.BestFitColumn(this);
        }

        public override string ToString()
        {
            return GetCaption();
        }

        private void OnChanged(bool layout)
        {
            if (View != null) View.OnColumnChanged(this, layout);
        }
    }

    /// <summary>The columns of a view, found by index, field name or name.</summary>
    public class GridColumnCollection : UniqueCollection<GridColumn>, IEnumerable<GridColumn>
    {
        private readonly ColumnView view;

        public GridColumnCollection(ColumnView view)
        {
            this.view = view;
        }

        /// <summary>The column of a field name (or, failing that, of that name); null when there is none.</summary>
        public GridColumn this[string fieldName] { get { return ColumnByFieldName(fieldName) ?? ColumnByName(fieldName); } }

        public GridColumn ColumnByFieldName(string fieldName)
        {
            foreach (GridColumn column in List) if (string.Equals(column.FieldName, fieldName, StringComparison.Ordinal)) return column;
            foreach (GridColumn column in List) if (string.Equals(column.FieldName, fieldName, StringComparison.OrdinalIgnoreCase)) return column;
            return null;
        }

        public GridColumn ColumnByName(string columnName)
        {
            foreach (GridColumn column in List) if (column.Name == columnName) return column;
            return null;
        }

        /// <summary>Adds a visible column of a field.</summary>
        public GridColumn AddField(string fieldName)
        {
            var column = new GridColumn { FieldName = fieldName, Name = "col" + fieldName };
            Add(column);
            column.Visible = true;
            return column;
        }

        public GridColumn AddVisible(string fieldName, string caption)
        {
            var column = AddField(fieldName);
            column.Caption = caption;
            return column;
        }

        public override void AddRange(GridColumn[] columns)
        {
            view.BeginUpdate();
            try { foreach (var column in columns) Add(column); }
            finally { view.EndUpdate(); }
        }

        public int IndexOf(GridColumn column)
        {
            return List.IndexOf(column);
        }

        public bool Contains(GridColumn column)
        {
            return List.Contains(column);
        }

        public new IEnumerator<GridColumn> GetEnumerator()
        {
            foreach (GridColumn column in List) yield return column;
        }

        protected override void OnInsertComplete(int index, object value)
        {
            view.OnColumnAdded((GridColumn)value);
        }

        protected override void OnRemoveComplete(int index, object value)
        {
            view.OnColumnRemoved((GridColumn)value);
        }

        protected override void OnClear()
        {
            foreach (GridColumn column in List) column.View = null;
        }

        protected override void OnClearComplete()
        {
            view.OnColumnRemoved(null);
        }
    }

    /// <summary>A sort of a view by a column.</summary>
    public class GridColumnSortInfo
    {
        public GridColumnSortInfo(GridColumn column, ColumnSortOrder sortOrder)
        {
            Column = column;
            SortOrder = sortOrder;
        }

        public GridColumn Column { get; private set; }
        public ColumnSortOrder SortOrder { get; private set; }
    }

    /// <summary>The sorts of a view; adding one sorts its column.</summary>
    public class GridColumnSortInfoCollection : CollectionBase
    {
        private readonly ColumnView view;

        internal GridColumnSortInfoCollection(ColumnView view)
        {
            this.view = view;
        }

        public GridColumnSortInfo this[int index] { get { return (GridColumnSortInfo)List[index]; } }

        public int Add(GridColumnSortInfo info)
        {
            int i = List.Add(info);
            info.Column.SortIndex = i;
            info.Column.SortOrder = info.SortOrder;
            return i;
        }

        public void AddRange(GridColumnSortInfo[] infos)
        {
            foreach (var info in infos) Add(info);
        }

        public new void Clear()
        {
            base.Clear();
            foreach (GridColumn column in view.Columns) column.SortOrder = ColumnSortOrder.None;
        }
    }
}
