// Stand-in for DevExpress WinForms: namespace DevExpress.XtraGrid.Views.Base (the views of a grid: BaseView and
// ColumnView, their options and event arguments), as far as the program's files use them.
// A ColumnView keeps the rows of its grid's DataSource in display order (row handle = position, sorted by the sorted
// columns) and shows them in the grid's DataGridView in virtual mode: cell values are read from the data when shown,
// edits are written to the data through the column's repository editor, hosted over the cell.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraPrinting;

namespace DevExpress.XtraGrid.Views.Base
{
    public enum ScrollVisibility { Never, Always, Auto }

    public class FocusedRowChangedEventArgs : EventArgs
    {
        public FocusedRowChangedEventArgs(int prevFocusedRowHandle, int focusedRowHandle)
        {
            PrevFocusedRowHandle = prevFocusedRowHandle;
            FocusedRowHandle = focusedRowHandle;
        }

        public int PrevFocusedRowHandle { get; private set; }
        public int FocusedRowHandle { get; private set; }
    }

    public delegate void FocusedRowChangedEventHandler(object sender, FocusedRowChangedEventArgs e);

    public class FocusedColumnChangedEventArgs : EventArgs
    {
        public FocusedColumnChangedEventArgs(GridColumn prevFocusedColumn, GridColumn focusedColumn)
        {
            PrevFocusedColumn = prevFocusedColumn;
            FocusedColumn = focusedColumn;
        }

        public GridColumn PrevFocusedColumn { get; private set; }
        public GridColumn FocusedColumn { get; private set; }
    }

    public delegate void FocusedColumnChangedEventHandler(object sender, FocusedColumnChangedEventArgs e);

    public class CellValueChangedEventArgs : EventArgs
    {
        public CellValueChangedEventArgs(int rowHandle, GridColumn column, object value)
        {
            RowHandle = rowHandle;
            Column = column;
            Value = value;
        }

        public int RowHandle { get; private set; }
        public GridColumn Column { get; private set; }
        public object Value { get; private set; }
    }

    public delegate void CellValueChangedEventHandler(object sender, CellValueChangedEventArgs e);

    public class ColumnEventArgs : EventArgs
    {
        public ColumnEventArgs(GridColumn column)
        {
            Column = column;
        }

        public GridColumn Column { get; private set; }
    }

    public delegate void ColumnEventHandler(object sender, ColumnEventArgs e);

    /// <summary>Asks for (IsGetData) or hands over (IsSetData) the value of an unbound column's cell.</summary>
    public class CustomColumnDataEventArgs : EventArgs
    {
        public CustomColumnDataEventArgs(GridColumn column, int listSourceRowIndex, object row, object value, bool isGetData)
        {
            Column = column;
            ListSourceRowIndex = listSourceRowIndex;
            Row = row;
            Value = value;
            IsGetData = isGetData;
        }

        public GridColumn Column { get; private set; }
        public int ListSourceRowIndex { get; private set; }
        public object Row { get; private set; }
        public bool IsGetData { get; private set; }
        public bool IsSetData { get { return !IsGetData; } }
        public object Value { get; set; }
    }

    public delegate void CustomColumnDataEventHandler(object sender, CustomColumnDataEventArgs e);

    public class CustomColumnDisplayTextEventArgs : EventArgs
    {
        public CustomColumnDisplayTextEventArgs(int rowHandle, int listSourceRowIndex, GridColumn column, object value, string displayText)
        {
            RowHandle = rowHandle;
            ListSourceRowIndex = listSourceRowIndex;
            Column = column;
            Value = value;
            DisplayText = displayText;
        }

        public int RowHandle { get; private set; }
        public int ListSourceRowIndex { get; private set; }
        public GridColumn Column { get; private set; }
        public object Value { get; private set; }
        public string DisplayText { get; set; }
    }

    public delegate void CustomColumnDisplayTextEventHandler(object sender, CustomColumnDisplayTextEventArgs e);

    /// <summary>Arguments of the paint events: what is drawn where; Handled skips the default drawing.</summary>
    public class CustomDrawEventArgs : EventArgs
    {
        public CustomDrawEventArgs(Graphics graphics, Rectangle bounds, AppearanceObject appearance)
        {
            Graphics = graphics;
            Bounds = bounds;
            Appearance = appearance ?? new AppearanceObject();
        }

        public Graphics Graphics { get; private set; }
        public Rectangle Bounds { get; private set; }
        public AppearanceObject Appearance { get; private set; }
        public bool Handled { get; set; }
    }

    public delegate void CustomDrawEventHandler(object sender, CustomDrawEventArgs e);

    public class RowCellCustomDrawEventArgs : CustomDrawEventArgs
    {
        public RowCellCustomDrawEventArgs(Graphics graphics, Rectangle bounds, AppearanceObject appearance, int rowHandle, GridColumn column, object cellValue, string displayText)
            : base(graphics, bounds, appearance)
        {
            RowHandle = rowHandle;
            Column = column;
            CellValue = cellValue;
            DisplayText = displayText;
        }

        public int RowHandle { get; private set; }
        public GridColumn Column { get; private set; }
        public object CellValue { get; private set; }
        public string DisplayText { get; set; }
    }

    public delegate void RowCellCustomDrawEventHandler(object sender, RowCellCustomDrawEventArgs e);

    /// <summary>The value an in-place editor is about to write; Valid = false keeps the editor open.</summary>
    public class BaseContainerValidateEditorEventArgs : EventArgs
    {
        public BaseContainerValidateEditorEventArgs(object value)
        {
            Value = value;
        }

        public object Value { get; set; }
        public bool Valid { get; set; } = true;
        public string ErrorText { get; set; } = string.Empty;
    }

    public delegate void BaseContainerValidateEditorEventHandler(object sender, BaseContainerValidateEditorEventArgs e);

    public class InitNewRowEventArgs : EventArgs
    {
        public InitNewRowEventArgs(int rowHandle)
        {
            RowHandle = rowHandle;
        }

        public int RowHandle { get; private set; }
    }

    public delegate void InitNewRowEventHandler(object sender, InitNewRowEventArgs e);

    /// <summary>Whether and how the cells of a view may be edited.</summary>
    public class ColumnViewOptionsBehavior
    {
        public bool Editable { get; set; } = true;
        public bool ReadOnly { get; set; }
        public DefaultBoolean AllowAddRows { get; set; } = DefaultBoolean.Default;
        public DefaultBoolean AllowDeleteRows { get; set; } = DefaultBoolean.Default;
        public EditorShowMode EditorShowMode { get; set; } = EditorShowMode.Default;
        public bool AutoPopulateColumns { get; set; } = true;
        public bool ImmediateUpdateRowPosition { get; set; } = true;
    }

    public class ColumnViewOptionsSelection
    {
        public bool MultiSelect { get; set; }
        public bool EnableAppearanceFocusedCell { get; set; } = true;
        public bool EnableAppearanceFocusedRow { get; set; } = true;
    }

    /// <summary>A view of a grid control's data.</summary>
    [ToolboxItem(false), DesignTimeVisible(false)]
    public abstract class BaseView : Component, ISupportInitialize
    {
        private static readonly object click = new object(), doubleClick = new object(), mouseDown = new object(), mouseUp = new object(),
            mouseMove = new object(), keyDown = new object(), keyUp = new object(), keyPress = new object(), gotFocus = new object(), lostFocus = new object();

        private GridControl gridControl;
        private string name = string.Empty;
        private int updateCount, initCount;

        public GridControl GridControl
        {
            get { return gridControl; }
            set
            {
                if (gridControl == value) return;
                if (gridControl != null)
                {
                    if (gridControl.MainView == this) gridControl.MainView = null;
                    gridControl.ViewCollection.Remove(this);
                }
                gridControl = value;
                if (value != null && !value.ViewCollection.Contains(this)) value.ViewCollection.Add(this);
            }
        }

        public string Name
        {
            get { return Site != null ? Site.Name : name; }
            set { name = value ?? string.Empty; if (Site != null) Site.Name = name; }
        }

        public object Tag { get; set; }
        public string ViewCaption { get; set; } = string.Empty;

        /// <summary>The data the view shows (its grid control's DataSource).</summary>
        public virtual object DataSource { get { return gridControl == null ? null : gridControl.DataSource; } }

        public bool IsLoading { get { return initCount > 0; } }
        public virtual int RowCount { get { return 0; } }
        public bool IsFocusedView { get { return gridControl != null && gridControl.MainView == this && gridControl.ContainsFocus; } }

        public event EventHandler Click { add { Events.AddHandler(click, value); } remove { Events.RemoveHandler(click, value); } }
        public event EventHandler DoubleClick { add { Events.AddHandler(doubleClick, value); } remove { Events.RemoveHandler(doubleClick, value); } }
        public event MouseEventHandler MouseDown { add { Events.AddHandler(mouseDown, value); } remove { Events.RemoveHandler(mouseDown, value); } }
        public event MouseEventHandler MouseUp { add { Events.AddHandler(mouseUp, value); } remove { Events.RemoveHandler(mouseUp, value); } }
        public event MouseEventHandler MouseMove { add { Events.AddHandler(mouseMove, value); } remove { Events.RemoveHandler(mouseMove, value); } }
        public event KeyEventHandler KeyDown { add { Events.AddHandler(keyDown, value); } remove { Events.RemoveHandler(keyDown, value); } }
        public event KeyEventHandler KeyUp { add { Events.AddHandler(keyUp, value); } remove { Events.RemoveHandler(keyUp, value); } }
        public event KeyPressEventHandler KeyPress { add { Events.AddHandler(keyPress, value); } remove { Events.RemoveHandler(keyPress, value); } }
        public event EventHandler GotFocus { add { Events.AddHandler(gotFocus, value); } remove { Events.RemoveHandler(gotFocus, value); } }
        public event EventHandler LostFocus { add { Events.AddHandler(lostFocus, value); } remove { Events.RemoveHandler(lostFocus, value); } }

        /// <summary>The DataGridView that shows this view (while it is the main view of its grid control).</summary>
        internal DataGridView Grid { get { return gridControl != null && gridControl.MainView == this ? gridControl.Grid : null; } }

        protected bool IsLocked { get { return updateCount > 0 || initCount > 0; } }

        public virtual void BeginUpdate()
        {
            updateCount++;
        }

        public virtual void EndUpdate()
        {
            if (updateCount > 0 && --updateCount == 0 && initCount == 0) OnUnlocked();
        }

        public void BeginDataUpdate()
        {
            BeginUpdate();
        }

        public void EndDataUpdate()
        {
            EndUpdate();
        }

        public void BeginInit()
        {
            initCount++;
        }

        public void EndInit()
        {
            if (initCount > 0 && --initCount == 0 && updateCount == 0) OnUnlocked();
        }

        /// <summary>Shows the data again.</summary>
        public virtual void RefreshData()
        {
        }

        /// <summary>Shows the columns and options again.</summary>
        public virtual void LayoutChanged()
        {
        }

        public virtual void Invalidate()
        {
            if (Grid != null) Grid.Invalidate();
        }

        public virtual bool PostEditor()
        {
            return true;
        }

        public virtual void CloseEditor()
        {
        }

        public virtual void HideEditor()
        {
        }

        public virtual void ShowEditor()
        {
        }

        public void ExportToXls(string filePath)
        {
            ExportToXls(filePath, new XlsExportOptions());
        }

        public void ExportToXls(string filePath, XlsExportOptions options)
        {
            GridExporter.ExportToExcel(this, filePath, false, options);
        }

        public void ExportToXlsx(string filePath)
        {
            ExportToXlsx(filePath, new XlsxExportOptions());
        }

        public void ExportToXlsx(string filePath, XlsxExportOptions options)
        {
            GridExporter.ExportToExcel(this, filePath, true, options);
        }

        public void ExportToPdf(string filePath)
        {
            GridExporter.ExportToPdf(this, filePath);
        }

        /// <summary>The captions of the visible columns and the texts of the rows, as the view shows them.</summary>
        internal abstract void GetExportTable(out string[] captions, out List<string[]> rows, out string[] footer);

        internal abstract void Attach();

        internal abstract void Detach();

        protected virtual void OnUnlocked()
        {
        }

        internal void RaiseClick(EventArgs e) { ((EventHandler)Events[click])?.Invoke(this, e); }
        internal void RaiseDoubleClick(EventArgs e) { ((EventHandler)Events[doubleClick])?.Invoke(this, e); }
        internal void RaiseMouseDown(MouseEventArgs e) { ((MouseEventHandler)Events[mouseDown])?.Invoke(this, e); }
        internal void RaiseMouseUp(MouseEventArgs e) { ((MouseEventHandler)Events[mouseUp])?.Invoke(this, e); }
        internal void RaiseMouseMove(MouseEventArgs e) { ((MouseEventHandler)Events[mouseMove])?.Invoke(this, e); }
        internal void RaiseKeyDown(KeyEventArgs e) { ((KeyEventHandler)Events[keyDown])?.Invoke(this, e); }
        internal void RaiseKeyUp(KeyEventArgs e) { ((KeyEventHandler)Events[keyUp])?.Invoke(this, e); }
        internal void RaiseKeyPress(KeyPressEventArgs e) { ((KeyPressEventHandler)Events[keyPress])?.Invoke(this, e); }
        internal void RaiseGotFocus(EventArgs e) { ((EventHandler)Events[gotFocus])?.Invoke(this, e); }
        internal void RaiseLostFocus(EventArgs e) { ((EventHandler)Events[lostFocus])?.Invoke(this, e); }

        protected override void Dispose(bool disposing)
        {
            if (disposing) GridControl = null;
            base.Dispose(disposing);
        }
    }

    /// <summary>A view of rows and columns: the data, the focused row, selection, editing and sorting.</summary>
    public class ColumnView : BaseView
    {
        private static readonly object focusedRowChanged = new object(), focusedColumnChanged = new object(), cellValueChanged = new object(),
            cellValueChanging = new object(), customUnboundColumnData = new object(), customColumnDisplayText = new object(),
            showingEditor = new object(), shownEditor = new object(), hiddenEditor = new object(), validatingEditor = new object(),
            initNewRow = new object(), selectionChanged = new object(), columnWidthChanged = new object(), dataSourceChanged = new object();

        private readonly GridColumnCollection columns;
        private readonly GridColumnSortInfoCollection sortInfo;
        private readonly StyleFormatConditionCollection formatConditions = new StyleFormatConditionCollection();
        private readonly ColumnViewOptionsBehavior optionsBehavior;
        private readonly ColumnViewOptionsSelection optionsSelection;
        private readonly List<int> rows = new List<int>();
        private readonly Dictionary<int, Dictionary<string, object>> unboundValues = new Dictionary<int, Dictionary<string, object>>();
        private IList list;
        private IBindingList boundList;
        private PropertyDescriptorCollection props = new PropertyDescriptorCollection(new PropertyDescriptor[0]);
        private int focusedHandle = GridControl.InvalidRowHandle;
        private GridColumn focusedColumn;
        private bool layoutPending, dataPending, syncing, writing;
        private BaseEdit activeEditor;
        private int editHandle;
        private GridColumn editColumn;
        private bool clickOnCurrentCell;
        private int topRow = -1;
        private readonly List<Action> detachActions = new List<Action>();

        public ColumnView()
        {
            columns = new GridColumnCollection(this);
            sortInfo = new GridColumnSortInfoCollection(this);
            optionsBehavior = CreateOptionsBehavior();
            optionsSelection = CreateOptionsSelection();
        }

        public GridColumnCollection Columns { get { return columns; } }
        public GridColumnSortInfoCollection SortInfo { get { return sortInfo; } }
        public StyleFormatConditionCollection FormatConditions { get { return formatConditions; } }
        public ColumnViewOptionsBehavior OptionsBehavior { get { return optionsBehavior; } }
        public ColumnViewOptionsSelection OptionsSelection { get { return optionsSelection; } }

        /// <summary>Kept as set; the program's filter strings are not applied to the rows here.</summary>
        public string ActiveFilterString { get; set; } = string.Empty;

        /// <summary>The columns shown, in their order: fixed left columns first, then by VisibleIndex.</summary>
        public List<GridColumn> VisibleColumns
        {
            get
            {
                return columns.Where(c => c.Visible).OrderBy(c => c.Fixed == FixedStyle.Left ? 0 : 1)
                    .ThenBy(c => c.RawVisibleIndex).ThenBy(c => columns.IndexOf(c)).ToList();
            }
        }

        public override int RowCount { get { return rows.Count; } }
        public int DataRowCount { get { return rows.Count; } }

        public int FocusedRowHandle
        {
            get { return focusedHandle; }
            set { SetFocusedRow(value, true); }
        }

        public GridColumn FocusedColumn
        {
            get { return focusedColumn; }
            set
            {
                if (focusedColumn == value) return;
                CloseEditor();
                var prev = focusedColumn;
                focusedColumn = value;
                MoveGridCurrentCell();
                ((FocusedColumnChangedEventHandler)Events[focusedColumnChanged])?.Invoke(this, new FocusedColumnChangedEventArgs(prev, value));
            }
        }

        public object FocusedValue { get { return GetRowCellValue(focusedHandle, focusedColumn); } }

        public int SelectedRowsCount { get { return GetSelectedRows().Length; } }

        /// <summary>The in-place editor while a cell is edited.</summary>
        public BaseEdit ActiveEditor { get { return activeEditor; } }
        public bool IsEditing { get { return activeEditor != null; } }
        public object EditingValue
        {
            get { return activeEditor == null ? null : activeEditor.EditValue; }
            set { if (activeEditor != null) activeEditor.EditValue = value; }
        }

        public int TopRowIndex
        {
            get
            {
                var g = Grid;
                if (g == null) return 0;
                int first = Math.Max(0, g.FirstDisplayedScrollingRowIndex);
                // Mono leaves FirstDisplayedScrollingRowIndex where it was when the user scrolls; the offset tells the top row.
                if (g.RowTemplate.Height > 0)
                    first = Math.Max(first, Math.Min(g.RowCount - 1, g.VerticalScrollingOffset / g.RowTemplate.Height));
                return first;
            }
            set { var g = Grid; if (g != null && value >= 0 && value < g.RowCount) g.FirstDisplayedScrollingRowIndex = value; }
        }

        public event FocusedRowChangedEventHandler FocusedRowChanged { add { Events.AddHandler(focusedRowChanged, value); } remove { Events.RemoveHandler(focusedRowChanged, value); } }
        public event FocusedColumnChangedEventHandler FocusedColumnChanged { add { Events.AddHandler(focusedColumnChanged, value); } remove { Events.RemoveHandler(focusedColumnChanged, value); } }
        public event CellValueChangedEventHandler CellValueChanged { add { Events.AddHandler(cellValueChanged, value); } remove { Events.RemoveHandler(cellValueChanged, value); } }
        public event CellValueChangedEventHandler CellValueChanging { add { Events.AddHandler(cellValueChanging, value); } remove { Events.RemoveHandler(cellValueChanging, value); } }
        public event CustomColumnDataEventHandler CustomUnboundColumnData { add { Events.AddHandler(customUnboundColumnData, value); } remove { Events.RemoveHandler(customUnboundColumnData, value); } }
        public event CustomColumnDisplayTextEventHandler CustomColumnDisplayText { add { Events.AddHandler(customColumnDisplayText, value); } remove { Events.RemoveHandler(customColumnDisplayText, value); } }
        public event CancelEventHandler ShowingEditor { add { Events.AddHandler(showingEditor, value); } remove { Events.RemoveHandler(showingEditor, value); } }
        public event EventHandler ShownEditor { add { Events.AddHandler(shownEditor, value); } remove { Events.RemoveHandler(shownEditor, value); } }
        public event EventHandler HiddenEditor { add { Events.AddHandler(hiddenEditor, value); } remove { Events.RemoveHandler(hiddenEditor, value); } }
        public event BaseContainerValidateEditorEventHandler ValidatingEditor { add { Events.AddHandler(validatingEditor, value); } remove { Events.RemoveHandler(validatingEditor, value); } }
        public event InitNewRowEventHandler InitNewRow { add { Events.AddHandler(initNewRow, value); } remove { Events.RemoveHandler(initNewRow, value); } }
        public event EventHandler SelectionChanged { add { Events.AddHandler(selectionChanged, value); } remove { Events.RemoveHandler(selectionChanged, value); } }
        public event ColumnEventHandler ColumnWidthChanged { add { Events.AddHandler(columnWidthChanged, value); } remove { Events.RemoveHandler(columnWidthChanged, value); } }
        public event EventHandler DataSourceChanged { add { Events.AddHandler(dataSourceChanged, value); } remove { Events.RemoveHandler(dataSourceChanged, value); } }

        protected virtual ColumnViewOptionsBehavior CreateOptionsBehavior()
        {
            return new ColumnViewOptionsBehavior();
        }

        protected virtual ColumnViewOptionsSelection CreateOptionsSelection()
        {
            return new ColumnViewOptionsSelection();
        }

        #region Data

        /// <summary>Reads the rows of the grid's data source (making columns for its fields when there are none).</summary>
        internal void OnDataSourceChanged()
        {
            if (boundList != null) boundList.ListChanged -= OnListChanged;
            IList oldList = list;
            int top = TopRowIndex;
            list = GridControl == null ? null : GridControl.GetDataList();
            props = GridControl == null ? new PropertyDescriptorCollection(new PropertyDescriptor[0]) : GridControl.GetItemProperties(list);
            boundList = list as IBindingList;
            if (boundList != null) boundList.ListChanged += OnListChanged;
            unboundValues.Clear();
            layoutPending = true;
            if (columns.Count == 0 && optionsBehavior.AutoPopulateColumns && props.Count > 0) PopulateColumns();
            ((EventHandler)Events[dataSourceChanged])?.Invoke(this, EventArgs.Empty);
            // the same list refreshed (RefreshDataSource) keeps the focused row and the top row, as DevExpress does
            bool sameList = list != null && ReferenceEquals(list, oldList);
            RefreshRows(sameList);
            if (sameList) TopRowIndex = top;
        }

        /// <summary>Makes a visible column for each field of the data source.</summary>
        public void PopulateColumns()
        {
            BeginUpdate();
            try
            {
                columns.Clear();
                foreach (PropertyDescriptor prop in props)
                {
                    if (!prop.IsBrowsable || (typeof(IList).IsAssignableFrom(prop.PropertyType) && prop.PropertyType != typeof(byte[]))) continue;
                    var column = new GridColumn { FieldName = prop.Name, Caption = prop.DisplayName, Name = "col" + prop.Name };
                    columns.Add(column);
                    column.Visible = true;
                }
            }
            finally
            {
                EndUpdate();
            }
        }

        public override void RefreshData()
        {
            if (GridControl != null && list == null && GridControl.DataSource != null) { OnDataSourceChanged(); return; }
            RefreshRows(true);
        }

        public void RefreshRow(int rowHandle)
        {
            var g = Grid;
            if (g != null && IsDataRow(rowHandle)) g.InvalidateRow(rowHandle);
        }

        /// <summary>Orders the rows again and shows them, keeping the focused data row where it can.</summary>
        private void RefreshRows(bool keepFocus)
        {
            RefreshRows(keepFocus, keepFocus ? FocusedListRow() : null);
        }

        /// <summary>The focused data row, read safely while the list may have changed under the row order.</summary>
        private object FocusedListRow()
        {
            return IsDataRow(focusedHandle) && list != null && rows[focusedHandle] < list.Count ? list[rows[focusedHandle]] : null;
        }

        private void RefreshRows(bool keepFocus, object focusedRow)
        {
            if (IsLocked) { dataPending = true; return; }
            dataPending = false;
            HideEditor();
            int oldFocus = focusedHandle;
            BuildRowOrder();
            CalculateSummaries();
            var g = Grid;
            if (g != null)
            {
                syncing = true;
                try
                {
                    if (layoutPending || g.ColumnCount != VisibleColumns.Count) SyncLayoutCore();
                    ApplyOptions();
                    g.RowCount = 0;
                    g.RowCount = g.ColumnCount == 0 ? 0 : rows.Count;
                }
                finally
                {
                    syncing = false;
                }
                g.Invalidate();
            }
            int newFocus = GridControl.InvalidRowHandle;
            if (rows.Count > 0)
            {
                int i = focusedRow == null ? -1 : IndexOfRow(focusedRow);
                newFocus = i >= 0 ? i : keepFocus && oldFocus >= 0 ? Math.Min(oldFocus, rows.Count - 1) : 0;
            }
            focusedHandle = newFocus;
            MoveGridCurrentCell();
            bool sameRow = newFocus == oldFocus && focusedRow != null && ReferenceEquals(GetRow(newFocus), focusedRow);
            if (!sameRow && !(newFocus == oldFocus && newFocus == GridControl.InvalidRowHandle))
                OnFocusedRowChanged(new FocusedRowChangedEventArgs(newFocus == oldFocus ? GridControl.InvalidRowHandle : oldFocus, newFocus));
        }

        private int IndexOfRow(object row)
        {
            for (int h = 0; h < rows.Count; h++) if (ReferenceEquals(list[rows[h]], row)) return h;
            return -1;
        }

        private void BuildRowOrder()
        {
            rows.Clear();
            if (list == null) return;
            for (int i = 0; i < list.Count; i++) rows.Add(i);
            var sorted = columns.Where(c => c.SortOrder != ColumnSortOrder.None).OrderBy(c => c.SortIndex).ToList();
            if (sorted.Count == 0) return;
            var keys = sorted.Select(c => rows.Select(li => SortKey(li, c)).ToArray()).ToList();
            var order = rows.ToArray();
            Array.Sort(order, (a, b) =>
            {
                for (int k = 0; k < sorted.Count; k++)
                {
                    int c = GridSummaryItem.Compare(keys[k][a], keys[k][b]);
                    if (c != 0) return sorted[k].SortOrder == ColumnSortOrder.Descending ? -c : c;
                }
                return a.CompareTo(b);
            });
            rows.Clear();
            rows.AddRange(order);
        }

        private object SortKey(int listIndex, GridColumn column)
        {
            var value = GetListValue(listIndex, column.FieldName, column);
            bool byText = column.SortMode == ColumnSortMode.DisplayText
                || (column.SortMode == ColumnSortMode.Default && (column.ColumnEdit is RepositoryItemLookUpEditBase || column.ColumnEdit is RepositoryItemImageComboBox));
            return byText ? GetDisplayText(column, value) : value;
        }

        private void OnListChanged(object sender, ListChangedEventArgs e)
        {
            if (writing) return;
            if (e.ListChangedType == ListChangedType.ItemChanged && e.NewIndex >= 0 && e.NewIndex < (list == null ? 0 : list.Count))
            {
                int h = rows.IndexOf(e.NewIndex);
                CalculateSummaries();
                if (h >= 0) RefreshRow(h);
                return;
            }
            if (e.ListChangedType == ListChangedType.PropertyDescriptorChanged || e.ListChangedType == ListChangedType.PropertyDescriptorAdded
                || e.ListChangedType == ListChangedType.PropertyDescriptorDeleted)
                props = GridControl.GetItemProperties(list);
            unboundValues.Clear();
            RefreshRows(true);
        }

        internal PropertyDescriptor FindProperty(string fieldName)
        {
            if (string.IsNullOrEmpty(fieldName)) return null;
            return props.Find(fieldName, false) ?? props.Find(fieldName, true);
        }

        /// <summary>The value of a field of a data row (the list index), bound or unbound.</summary>
        private object GetListValue(int listIndex, string fieldName, GridColumn column)
        {
            if (list == null || listIndex < 0 || listIndex >= list.Count) return null;
            var row = list[listIndex];
            var prop = FindProperty(fieldName);
            if (prop == null && row != null && !(row is DataRowView)) prop = TypeDescriptor.GetProperties(row).Find(fieldName, true);
            if (prop != null) return row == null ? null : prop.GetValue(row);
            Dictionary<string, object> values;
            object value = null;
            if (unboundValues.TryGetValue(listIndex, out values)) values.TryGetValue(fieldName ?? string.Empty, out value);
            var handler = (CustomColumnDataEventHandler)Events[customUnboundColumnData];
            if (handler != null && column != null)
            {
                var e = new CustomColumnDataEventArgs(column, listIndex, row, value, true);
                handler(this, e);
                value = e.Value;
            }
            return value;
        }

        public bool IsDataRow(int rowHandle)
        {
            return rowHandle >= 0 && rowHandle < rows.Count;
        }

        public bool IsValidRowHandle(int rowHandle)
        {
            return IsDataRow(rowHandle);
        }

        public bool IsNewItemRow(int rowHandle)
        {
            return rowHandle == GridControl.NewItemRowHandle;
        }

        public bool IsGroupRow(int rowHandle)
        {
            return false;
        }

        public int GetDataSourceRowIndex(int rowHandle)
        {
            return IsDataRow(rowHandle) ? rows[rowHandle] : GridControl.InvalidRowHandle;
        }

        public int GetRowHandle(int dataSourceIndex)
        {
            int h = rows.IndexOf(dataSourceIndex);
            return h >= 0 ? h : GridControl.InvalidRowHandle;
        }

        public int GetVisibleIndex(int rowHandle)
        {
            return IsDataRow(rowHandle) ? rowHandle : -1;
        }

        public int GetVisibleRowHandle(int visibleIndex)
        {
            return IsDataRow(visibleIndex) ? visibleIndex : GridControl.InvalidRowHandle;
        }

        /// <summary>The data row (list item) of a row handle: an object of the list, a DataRowView for a DataTable.</summary>
        public object GetRow(int rowHandle)
        {
            return IsDataRow(rowHandle) ? list[rows[rowHandle]] : null;
        }

        public DataRow GetDataRow(int rowHandle)
        {
            var view = GetRow(rowHandle) as DataRowView;
            return view == null ? null : view.Row;
        }

        public object GetFocusedRow()
        {
            return GetRow(focusedHandle);
        }

        public DataRow GetFocusedDataRow()
        {
            return GetDataRow(focusedHandle);
        }

        public object GetRowCellValue(int rowHandle, GridColumn column)
        {
            if (column == null || !IsDataRow(rowHandle)) return null;
            return GetListValue(rows[rowHandle], column.FieldName, column);
        }

        /// <summary>The value of a field (with or without a column) of a row.</summary>
        public object GetRowCellValue(int rowHandle, string fieldName)
        {
            if (!IsDataRow(rowHandle)) return null;
            return GetListValue(rows[rowHandle], fieldName, columns.ColumnByFieldName(fieldName));
        }

        public object GetFocusedRowCellValue(GridColumn column)
        {
            return GetRowCellValue(focusedHandle, column);
        }

        public object GetFocusedRowCellValue(string fieldName)
        {
            return GetRowCellValue(focusedHandle, fieldName);
        }

        public object GetFocusedValue()
        {
            return FocusedValue;
        }

        public string GetRowCellDisplayText(int rowHandle, GridColumn column)
        {
            if (column == null || !IsDataRow(rowHandle)) return string.Empty;
            return GetCellText(rowHandle, column, GetRowCellValue(rowHandle, column));
        }

        public string GetRowCellDisplayText(int rowHandle, string fieldName)
        {
            var column = columns.ColumnByFieldName(fieldName);
            return column == null ? Convert.ToString(GetRowCellValue(rowHandle, fieldName), CultureInfo.CurrentCulture) : GetRowCellDisplayText(rowHandle, column);
        }

        public string GetFocusedRowCellDisplayText(GridColumn column)
        {
            return GetRowCellDisplayText(focusedHandle, column);
        }

        public string GetFocusedRowCellDisplayText(string fieldName)
        {
            return GetRowCellDisplayText(focusedHandle, fieldName);
        }

        public string GetFocusedDisplayText()
        {
            return GetRowCellDisplayText(focusedHandle, focusedColumn);
        }

        public void SetRowCellValue(int rowHandle, GridColumn column, object value)
        {
            if (column == null || !IsDataRow(rowHandle)) return;
            SetListValue(rowHandle, column.FieldName, column, value);
        }

        public void SetRowCellValue(int rowHandle, string fieldName, object value)
        {
            if (!IsDataRow(rowHandle)) return;
            SetListValue(rowHandle, fieldName, columns.ColumnByFieldName(fieldName), value);
        }

        public void SetFocusedRowCellValue(GridColumn column, object value)
        {
            SetRowCellValue(focusedHandle, column, value);
        }

        public void SetFocusedRowCellValue(string fieldName, object value)
        {
            SetRowCellValue(focusedHandle, fieldName, value);
        }

        public void SetFocusedValue(object value)
        {
            SetRowCellValue(focusedHandle, focusedColumn, value);
        }

        /// <summary>Writes a value (converted to the field's type) to a data row and shows it.</summary>
        private void SetListValue(int rowHandle, string fieldName, GridColumn column, object value)
        {
            int listIndex = rows[rowHandle];
            var row = list[listIndex];
            var prop = FindProperty(fieldName);
            if (prop == null && row != null && !(row is DataRowView)) prop = TypeDescriptor.GetProperties(row).Find(fieldName, true);
            if (column != null) ((CellValueChangedEventHandler)Events[cellValueChanging])?.Invoke(this, new CellValueChangedEventArgs(rowHandle, column, value));
            writing = true;
            try
            {
                if (prop != null)
                {
                    if (prop.IsReadOnly) return;
                    object converted;
                    if (!TryConvert(value, prop.PropertyType, row is DataRowView, out converted)) return;
                    prop.SetValue(row, converted);
                    var rowView = row as DataRowView;
                    if (rowView != null && rowView.IsEdit)
                    {
                        try { rowView.EndEdit(); }
                        catch (DataException) { }
                    }
                    value = converted;
                }
                else
                {
                    Dictionary<string, object> values;
                    if (!unboundValues.TryGetValue(listIndex, out values)) unboundValues[listIndex] = values = new Dictionary<string, object>();
                    values[fieldName ?? string.Empty] = value;
                    var handler = (CustomColumnDataEventHandler)Events[customUnboundColumnData];
                    if (handler != null && column != null) handler(this, new CustomColumnDataEventArgs(column, listIndex, row, value, false));
                }
            }
            finally
            {
                writing = false;
            }
            CalculateSummaries();
            RefreshRow(rowHandle);
            if (column != null) OnCellValueChanged(new CellValueChangedEventArgs(rowHandle, column, value));
        }

        /// <summary>Converts a value to a field's type (empty text and null to null, DBNull for a DataTable).</summary>
        internal static bool TryConvert(object value, Type type, bool dbNull, out object result)
        {
            result = value;
            var target = Nullable.GetUnderlyingType(type) ?? type;
            bool isNull = value == null || value is DBNull || (value is string && ((string)value).Length == 0 && target != typeof(string));
            if (isNull)
            {
                result = dbNull ? (object)DBNull.Value : null;
                return dbNull || !target.IsValueType || Nullable.GetUnderlyingType(type) != null;
            }
            if (target.IsInstanceOfType(value)) return true;
            try
            {
                if (target.IsEnum) result = value is string ? Enum.Parse(target, (string)value) : Enum.ToObject(target, Convert.ToInt64(value, CultureInfo.InvariantCulture));
                else if (target == typeof(string)) result = Convert.ToString(value, CultureInfo.CurrentCulture);
                else if (value is IConvertible && typeof(IConvertible).IsAssignableFrom(target)) result = Convert.ChangeType(value, target, CultureInfo.CurrentCulture);
                else result = TypeDescriptor.GetConverter(target).ConvertFrom(null, CultureInfo.CurrentCulture, value);
                return true;
            }
            catch (Exception ex) when (ex is FormatException || ex is InvalidCastException || ex is OverflowException || ex is ArgumentException || ex is NotSupportedException)
            {
                return false;
            }
        }

        /// <summary>Adds a new data row to the data source and focuses it.</summary>
        public void AddNewRow()
        {
            CloseEditor();
            if (list == null) return;
            object item = null;
            writing = true;
            try
            {
                var bindingList = list as IBindingList;
                if (bindingList != null && bindingList.AllowNew)
                {
                    item = bindingList.AddNew();
                    var rowView = item as DataRowView;
                    if (rowView != null)
                    {
                        try { rowView.EndEdit(); }
                        catch (DataException) { }
                    }
                    else
                    {
                        var cancelAddNew = list as ICancelAddNew;
                        if (cancelAddNew != null) cancelAddNew.EndNew(list.IndexOf(item));
                    }
                }
                else if (!list.IsFixedSize && !list.IsReadOnly)
                {
                    var type = GetItemType();
                    if (type == null || type.IsAbstract || type.GetConstructor(Type.EmptyTypes) == null) return;
                    item = Activator.CreateInstance(type);
                    list.Add(item);
                }
            }
            finally
            {
                writing = false;
            }
            if (item == null) return;
            RefreshRows(true);
            int h = IndexOfRow(item);
            if (h < 0) return;
            FocusedRowHandle = h;
            ((InitNewRowEventHandler)Events[initNewRow])?.Invoke(this, new InitNewRowEventArgs(h));
            RefreshRow(h);
        }

        private Type GetItemType()
        {
            foreach (var type in list.GetType().GetInterfaces())
            {
                if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(IList<>)) return type.GetGenericArguments()[0];
            }
            return list.Count > 0 && list[0] != null ? list[0].GetType() : null;
        }

        /// <summary>Commits the new row (rows are committed when added here).</summary>
        public bool UpdateCurrentRow()
        {
            return PostEditor();
        }

        /// <summary>Removes a data row from the data source.</summary>
        public void DeleteRow(int rowHandle)
        {
            if (!IsDataRow(rowHandle)) return;
            HideEditor();
            var keep = rowHandle == focusedHandle ? null : FocusedListRow();
            RemoveListRows(new[] { rows[rowHandle] });
            RefreshRows(true, keep);
        }

        public void DeleteSelectedRows()
        {
            HideEditor();
            var selected = GetSelectedRows().Where(IsDataRow).ToArray();
            var keep = selected.Contains(focusedHandle) ? null : FocusedListRow();
            RemoveListRows(selected.Select(h => rows[h]).ToArray());
            RefreshRows(true, keep);
        }

        private void RemoveListRows(int[] listIndexes)
        {
            writing = true;
            try
            {
                foreach (int li in listIndexes.OrderByDescending(i => i))
                {
                    var rowView = list[li] as DataRowView;
                    if (rowView != null) rowView.Delete();
                    else list.RemoveAt(li);
                }
                unboundValues.Clear();
            }
            finally
            {
                writing = false;
            }
        }

        /// <summary>The type of a column's field.</summary>
        internal Type GetColumnType(GridColumn column)
        {
            var prop = FindProperty(column.FieldName);
            if (prop != null) return prop.PropertyType;
            switch (column.UnboundType)
            {
                case UnboundColumnType.Integer: return typeof(int);
                case UnboundColumnType.Decimal: return typeof(decimal);
                case UnboundColumnType.DateTime: return typeof(DateTime);
                case UnboundColumnType.String: return typeof(string);
                case UnboundColumnType.Boolean: return typeof(bool);
                default: return typeof(object);
            }
        }

        internal bool IsFieldReadOnly(GridColumn column)
        {
            var prop = FindProperty(column.FieldName);
            return prop != null && prop.IsReadOnly;
        }

        #endregion

        #region Display

        /// <summary>The editor settings a cell is shown and edited with.</summary>
        internal RepositoryItem GetDefaultEditor(GridColumn column)
        {
            var type = Nullable.GetUnderlyingType(GetColumnType(column)) ?? GetColumnType(column);
            if (type == typeof(bool)) return new RepositoryItemCheckEdit();
            if (type == typeof(DateTime)) return new RepositoryItemDateEdit();
            if (type == typeof(int) || type == typeof(long) || type == typeof(short) || type == typeof(decimal) || type == typeof(double) || type == typeof(float))
                return new RepositoryItemSpinEdit();
            return new RepositoryItemTextEdit();
        }

        internal virtual RepositoryItem GetCellEditor(int rowHandle, GridColumn column, bool forEditing)
        {
            return column.RealColumnEdit;
        }

        private static bool IsNumeric(Type type)
        {
            type = Nullable.GetUnderlyingType(type) ?? type;
            return type == typeof(int) || type == typeof(long) || type == typeof(short) || type == typeof(decimal) || type == typeof(double) || type == typeof(float);
        }

        /// <summary>The text of a value in a column: through its display format, else its editor.</summary>
        internal string GetDisplayText(GridColumn column, object value)
        {
            if (value == null || value is DBNull) return string.Empty;
            if (!column.DisplayFormat.IsEmpty) return column.DisplayFormat.GetDisplayText(value);
            if (column.ColumnEdit != null) return column.ColumnEdit.GetDisplayText(value);
            if (value is DateTime)
            {
                var date = (DateTime)value;
                return date.TimeOfDay == TimeSpan.Zero ? date.ToString("yyyy-MM-dd", CultureInfo.CurrentCulture) : date.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.CurrentCulture);
            }
            if (value is bool) return (bool)value ? "是" : "否";
            if (value is byte[]) return string.Empty;
            return Convert.ToString(value, CultureInfo.CurrentCulture);
        }

        private string GetCellText(int rowHandle, GridColumn column, object value)
        {
            string text = GetDisplayText(column, value);
            var handler = (CustomColumnDisplayTextEventHandler)Events[customColumnDisplayText];
            if (handler == null) return text;
            var e = new CustomColumnDisplayTextEventArgs(rowHandle, GetDataSourceRowIndex(rowHandle), column, value, text);
            handler(this, e);
            return e.DisplayText ?? string.Empty;
        }

        /// <summary>The look of a cell: the column's cell appearance; views add theirs.</summary>
        internal virtual AppearanceObject GetCellAppearance(int rowHandle, GridColumn column, object value)
        {
            var appearance = new AppearanceObject();
            appearance.Assign(column.AppearanceCell);
            foreach (StyleFormatCondition condition in formatConditions)
            {
                if (condition.Column == null || (condition.Column != column && !condition.ApplyToRow)) continue;
                if (condition.Check(GetRowCellValue(rowHandle, condition.Column))) ApplyAppearance(appearance, condition.Appearance);
            }
            return appearance;
        }

        internal static void ApplyAppearance(AppearanceObject target, AppearanceObject source)
        {
            if (source.BackColor != Color.Empty) target.BackColor = source.BackColor;
            if (source.ForeColor != Color.Empty) target.ForeColor = source.ForeColor;
            if (source.Options.UseFont && source.Font != null) target.Font = source.Font;
            if (source.TextOptions.HAlignment != HorzAlignment.Default) target.TextOptions.HAlignment = source.TextOptions.HAlignment;
        }

        private static DataGridViewContentAlignment ToAlignment(HorzAlignment alignment)
        {
            return alignment == HorzAlignment.Far ? DataGridViewContentAlignment.MiddleRight
                : alignment == HorzAlignment.Center ? DataGridViewContentAlignment.MiddleCenter : DataGridViewContentAlignment.MiddleLeft;
        }

        internal GridColumn ColumnOf(DataGridView g, int columnIndex)
        {
            return columnIndex >= 0 && columnIndex < g.ColumnCount ? g.Columns[columnIndex].Tag as GridColumn : null;
        }

        internal int GridColumnIndex(GridColumn column)
        {
            var g = Grid;
            if (g == null || column == null) return -1;
            for (int i = 0; i < g.ColumnCount; i++) if (g.Columns[i].Tag == column) return i;
            return -1;
        }

        private bool IsCheckColumn(GridColumn column)
        {
            return column.RealColumnEdit is BaseRepositoryItemCheckEdit;
        }

        #endregion

        #region Layout

        internal void OnColumnAdded(GridColumn column)
        {
            column.View = this;
            if (column.Visible) column.RawVisibleIndex = column.RawVisibleIndex;
            NormalizeVisibleIndexes(null);
            OnLayoutChanged();
        }

        internal void OnColumnRemoved(GridColumn column)
        {
            if (column != null) column.View = null;
            if (column != null && column == focusedColumn) focusedColumn = null;
            if (column == null) focusedColumn = null;
            NormalizeVisibleIndexes(null);
            OnLayoutChanged();
        }

        internal void OnColumnVisibilityChanged(GridColumn column)
        {
            NormalizeVisibleIndexes(column);
            OnLayoutChanged();
        }

        internal void OnColumnChanged(GridColumn column, bool layout)
        {
            if (layout) OnLayoutChanged();
            else Invalidate();
        }

        internal void OnColumnWidthSet(GridColumn column)
        {
            if (syncing) return;
            var g = Grid;
            int i = GridColumnIndex(column);
            if (g == null || i < 0 || IsLocked) { OnLayoutChanged(); return; }
            syncing = true;
            try { SetGridColumnWidth(g.Columns[i], column); }
            finally { syncing = false; }
        }

        internal void OnSortChanged()
        {
            if (syncing) return;
            RefreshRows(true);
            OnLayoutChanged();
        }

        internal int SortedColumnCount()
        {
            return columns.Count(c => c.SortOrder != ColumnSortOrder.None);
        }

        internal void OnSummaryChanged()
        {
            CalculateSummaries();
        }

        /// <summary>Renumbers the visible columns 0..n-1, putting the moved column at its new index.</summary>
        private void NormalizeVisibleIndexes(GridColumn moved)
        {
            var visible = columns.Where(c => c.Visible && c != moved).OrderBy(c => c.RawVisibleIndex).ThenBy(c => columns.IndexOf(c)).ToList();
            if (moved != null && moved.Visible && columns.Contains(moved)) visible.Insert(Math.Min(Math.Max(0, moved.RawVisibleIndex), visible.Count), moved);
            for (int i = 0; i < visible.Count; i++) visible[i].RawVisibleIndex = i;
        }

        public override void LayoutChanged()
        {
            OnLayoutChanged();
        }

        private void OnLayoutChanged()
        {
            if (IsLocked || Grid == null) { layoutPending = true; return; }
            SyncLayoutCore();
            Grid.Invalidate();
        }

        protected override void OnUnlocked()
        {
            if (dataPending) RefreshRows(true);
            else if (layoutPending) OnLayoutChanged();
        }

        /// <summary>Makes the DataGridView's columns those of the visible columns.</summary>
        private void SyncLayoutCore()
        {
            var g = Grid;
            if (g == null) return;
            layoutPending = false;
            HideEditor();
            bool wasSyncing = syncing;
            syncing = true;
            try
            {
                var visible = VisibleColumns;
                bool same = g.ColumnCount == visible.Count;
                for (int i = 0; same && i < visible.Count; i++)
                {
                    same = g.Columns[i].Tag == visible[i] && (g.Columns[i] is DataGridViewCheckBoxColumn) == IsCheckColumn(visible[i]);
                }
                if (!same)
                {
                    g.Columns.Clear();
                    foreach (var column in visible)
                    {
                        DataGridViewColumn dc = IsCheckColumn(column) ? (DataGridViewColumn)new DataGridViewCheckBoxColumn() : new DataGridViewTextBoxColumn();
                        dc.Tag = column;
                        dc.SortMode = DataGridViewColumnSortMode.Programmatic;
                        g.Columns.Add(dc);
                    }
                }
                ApplyOptions();
                for (int i = 0; i < visible.Count; i++)
                {
                    var column = visible[i];
                    var dc = g.Columns[i];
                    dc.HeaderText = column.OptionsColumn.ShowCaption ? column.GetCaption() : string.Empty;
                    dc.Name = column.Name;
                    dc.ToolTipText = column.ToolTip;
                    dc.MinimumWidth = Math.Max(2, Math.Min(column.MinWidth, Math.Max(2, column.Width)));
                    SetGridColumnWidth(dc, column);
                    dc.Resizable = column.OptionsColumn.AllowSize && !column.OptionsColumn.FixedWidth ? DataGridViewTriState.True : DataGridViewTriState.False;
                    dc.Frozen = column.Fixed == FixedStyle.Left;
                    var header = column.AppearanceHeader;
                    dc.HeaderCell.Style.Alignment = ToAlignment(header.TextOptions.HAlignment == HorzAlignment.Default ? HorzAlignment.Near : header.TextOptions.HAlignment);
                    dc.HeaderCell.Style.ForeColor = header.ForeColor;
                    dc.DefaultCellStyle.Alignment = ToAlignment(column.AppearanceCell.TextOptions.HAlignment != HorzAlignment.Default ? column.AppearanceCell.TextOptions.HAlignment
                        : IsNumeric(GetColumnType(column)) ? HorzAlignment.Far : HorzAlignment.Near);
                    dc.HeaderCell.SortGlyphDirection = column.SortOrder == ColumnSortOrder.Ascending ? SortOrder.Ascending
                        : column.SortOrder == ColumnSortOrder.Descending ? SortOrder.Descending : SortOrder.None;
                }
            }
            finally
            {
                syncing = wasSyncing;
            }
            // a DataGridView holds rows only while it has columns (the view's columns may be cleared and made anew)
            int rowCount = g.ColumnCount == 0 ? 0 : rows.Count;
            if (g.RowCount != rowCount)
            {
                g.RowCount = 0;
                g.RowCount = rowCount;
            }
            MoveGridCurrentCell();
        }

        private void SetGridColumnWidth(DataGridViewColumn dc, GridColumn column)
        {
            int width = Math.Max(dc.MinimumWidth, column.Width);
            if (column.MaxWidth > 0) width = Math.Min(width, column.MaxWidth);
            if (Grid.AutoSizeColumnsMode == DataGridViewAutoSizeColumnsMode.Fill && !column.OptionsColumn.FixedWidth)
            {
                dc.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                dc.FillWeight = Math.Max(1, width);
            }
            else
            {
                dc.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                dc.Width = width;
            }
        }

        /// <summary>Puts the view's options on the DataGridView (views add theirs).</summary>
        internal virtual void ApplyOptions()
        {
            var g = Grid;
            if (g == null) return;
            g.MultiSelect = optionsSelection.MultiSelect;
        }

        internal void BestFitColumn(GridColumn column)
        {
            var g = Grid;
            int width;
            using (var graphics = g != null && g.IsHandleCreated ? g.CreateGraphics() : Graphics.FromImage(new Bitmap(1, 1)))
            {
                var font = g != null ? g.Font : Control.DefaultFont;
                width = TextRenderer.MeasureText(graphics, column.GetCaption(), font).Width + 16;
                for (int h = 0; h < Math.Min(rows.Count, 1000); h++)
                    width = Math.Max(width, TextRenderer.MeasureText(graphics, GetRowCellDisplayText(h, column), font).Width + 10);
            }
            column.Width = Math.Max(column.MinWidth, width);
        }

        public void BestFitColumns()
        {
            BeginUpdate();
            try { foreach (var column in VisibleColumns) BestFitColumn(column); }
            finally { EndUpdate(); }
        }

        #endregion

        #region Summaries

        private void CalculateSummaries()
        {
            foreach (GridColumn column in columns)
            {
                foreach (GridColumnSummaryItem item in column.Summary)
                {
                    if (item.SummaryType == SummaryItemType.None) continue;
                    string field = item.FieldName.Length > 0 ? item.FieldName : column.FieldName;
                    var col = item.FieldName.Length > 0 ? columns.ColumnByFieldName(field) : column;
                    item.Calculate(rows.Select(li => GetListValue(li, field, col)).ToList());
                }
            }
            OnSummariesCalculated();
        }

        internal virtual void OnSummariesCalculated()
        {
        }

        #endregion

        #region Focus and selection

        private void SetFocusedRow(int handle, bool moveGridCurrent)
        {
            if (!IsDataRow(handle)) handle = rows.Count > 0 && handle >= rows.Count ? rows.Count - 1 : GridControl.InvalidRowHandle;
            if (handle == focusedHandle) return;
            CloseEditor();
            int prev = focusedHandle;
            focusedHandle = handle;
            if (moveGridCurrent) MoveGridCurrentCell();
            OnFocusedRowChanged(new FocusedRowChangedEventArgs(prev, handle));
        }

        /// <summary>Makes the DataGridView's current cell the focused row and column.</summary>
        private void MoveGridCurrentCell()
        {
            var g = Grid;
            if (g == null || g.ColumnCount == 0) return;
            bool wasSyncing = syncing;
            syncing = true;
            try
            {
                if (!IsDataRow(focusedHandle) || focusedHandle >= g.RowCount)
                {
                    if (g.RowCount == 0) g.CurrentCell = null;
                    return;
                }
                int ci = GridColumnIndex(focusedColumn);
                if (ci < 0) ci = g.CurrentCell != null && g.CurrentCell.ColumnIndex >= 0 ? g.CurrentCell.ColumnIndex : 0;
                if (g.CurrentCell == null || g.CurrentCell.RowIndex != focusedHandle || g.CurrentCell.ColumnIndex != ci)
                    g.CurrentCell = g[ci, focusedHandle];
                if (!optionsSelection.MultiSelect && g.SelectionMode == DataGridViewSelectionMode.FullRowSelect && !g.Rows[focusedHandle].Selected)
                    g.Rows[focusedHandle].Selected = true;
            }
            catch (InvalidOperationException)
            {
            }
            finally
            {
                syncing = wasSyncing;
            }
        }

        /// <summary>The handles of the selected rows (the focused row when nothing else is selected).</summary>
        public int[] GetSelectedRows()
        {
            var g = Grid;
            var handles = new SortedSet<int>();
            if (g != null)
            {
                if (g.SelectionMode == DataGridViewSelectionMode.FullRowSelect || g.SelectionMode == DataGridViewSelectionMode.RowHeaderSelect)
                    foreach (DataGridViewRow row in g.SelectedRows) handles.Add(row.Index);
                if (handles.Count == 0)
                    foreach (DataGridViewCell cell in g.SelectedCells) handles.Add(cell.RowIndex);
            }
            handles.RemoveWhere(h => !IsDataRow(h));
            if (handles.Count == 0 && IsDataRow(focusedHandle)) handles.Add(focusedHandle);
            return handles.ToArray();
        }

        public bool IsRowSelected(int rowHandle)
        {
            return Array.IndexOf(GetSelectedRows(), rowHandle) >= 0;
        }

        public void SelectRow(int rowHandle)
        {
            var g = Grid;
            if (g != null && IsDataRow(rowHandle) && rowHandle < g.RowCount) g.Rows[rowHandle].Selected = true;
        }

        public void UnselectRow(int rowHandle)
        {
            var g = Grid;
            if (g != null && IsDataRow(rowHandle) && rowHandle < g.RowCount) g.Rows[rowHandle].Selected = false;
        }

        public void SelectRange(int startRowHandle, int endRowHandle)
        {
            for (int h = Math.Min(startRowHandle, endRowHandle); h <= Math.Max(startRowHandle, endRowHandle); h++) SelectRow(h);
        }

        public void ClearSelection()
        {
            var g = Grid;
            if (g != null) g.ClearSelection();
        }

        public void SelectAll()
        {
            var g = Grid;
            if (g != null && g.MultiSelect) g.SelectAll();
        }

        public void SelectCell(int rowHandle, GridColumn column)
        {
            FocusedRowHandle = rowHandle;
            FocusedColumn = column;
            var g = Grid;
            int ci = GridColumnIndex(column);
            if (g != null && ci >= 0 && IsDataRow(rowHandle) && rowHandle < g.RowCount) g[ci, rowHandle].Selected = true;
        }

        public void MoveFirst() { FocusedRowHandle = 0; }
        public void MoveLast() { FocusedRowHandle = rows.Count - 1; }
        public void MoveNext() { if (focusedHandle + 1 < rows.Count) FocusedRowHandle = focusedHandle + 1; }
        public void MovePrev() { if (focusedHandle > 0) FocusedRowHandle = focusedHandle - 1; }

        public void MakeRowVisible(int rowHandle)
        {
            var g = Grid;
            if (g == null || !IsDataRow(rowHandle) || rowHandle >= g.RowCount) return;
            if (rowHandle < TopRowIndex || rowHandle >= TopRowIndex + g.DisplayedRowCount(false))
            {
                try { g.FirstDisplayedScrollingRowIndex = rowHandle; }
                catch (InvalidOperationException) { }
            }
        }

        protected virtual void OnFocusedRowChanged(FocusedRowChangedEventArgs e)
        {
            ((FocusedRowChangedEventHandler)Events[focusedRowChanged])?.Invoke(this, e);
        }

        protected virtual void OnCellValueChanged(CellValueChangedEventArgs e)
        {
            ((CellValueChangedEventHandler)Events[cellValueChanged])?.Invoke(this, e);
        }

        #endregion

        #region Editing

        /// <summary>Whether a cell may be changed: the view and the column allow editing.</summary>
        public bool CanEditCell(int rowHandle, GridColumn column)
        {
            return column != null && IsDataRow(rowHandle) && optionsBehavior.Editable && !optionsBehavior.ReadOnly
                && column.OptionsColumn.AllowEdit && !column.ReadOnly && column.OptionsColumn.AllowFocus;
        }

        /// <summary>Opens the editor of the focused cell (the column's repository editor) over the cell.</summary>
        public override void ShowEditor()
        {
            var g = Grid;
            if (activeEditor != null || g == null || !CanEditCell(focusedHandle, focusedColumn)) return;
            int ci = GridColumnIndex(focusedColumn);
            if (ci < 0 || focusedHandle >= g.RowCount) return;
            var cancel = new CancelEventArgs();
            ((CancelEventHandler)Events[showingEditor])?.Invoke(this, cancel);
            if (cancel.Cancel) return;
            var item = GetCellEditor(focusedHandle, focusedColumn, true);
            if (item is BaseRepositoryItemCheckEdit) return;
            MakeRowVisible(focusedHandle);
            var bounds = g.GetCellDisplayRectangle(ci, focusedHandle, false);
            if (bounds.Width <= 0 || bounds.Height <= 0) return;
            var editor = item.CreateEditor();
            editor.InplaceType = true;
            editor.EditValue = GetRowCellValue(focusedHandle, focusedColumn);
            editor.Bounds = bounds;
            activeEditor = editor;
            editHandle = focusedHandle;
            editColumn = focusedColumn;
            editor.KeyDown += (s, e) =>
            {
                if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.Tab) { e.Handled = true; CloseEditor(); g.Focus(); }
                else if (e.KeyCode == Keys.Escape) { e.Handled = true; HideEditor(); g.Focus(); }
            };
            editor.Leave += (s, e) => { if (activeEditor == editor) CloseEditor(); };
            g.Controls.Add(editor);
            editor.Focus();
            editor.SelectAll();
            ((EventHandler)Events[shownEditor])?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>Writes the value of the open editor to its cell; false when ValidatingEditor refuses it.</summary>
        public override bool PostEditor()
        {
            var editor = activeEditor;
            if (editor == null) return true;
            editor.DoValidate();
            var e = new BaseContainerValidateEditorEventArgs(editor.EditValue);
            ((BaseContainerValidateEditorEventHandler)Events[validatingEditor])?.Invoke(this, e);
            if (!e.Valid)
            {
                if (e.ErrorText.Length > 0) XtraMessageBox.Show(e.ErrorText);
                return false;
            }
            if (!Equals(e.Value, GetRowCellValue(editHandle, editColumn)) || e.Value == null) SetRowCellValue(editHandle, editColumn, e.Value);
            return true;
        }

        public override void CloseEditor()
        {
            if (activeEditor != null && PostEditor()) HideEditor();
        }

        public override void HideEditor()
        {
            var editor = activeEditor;
            if (editor == null) return;
            activeEditor = null;
            var g = editor.Parent;
            if (g != null && g.IsHandleCreated) g.BeginInvoke(new Action(() => { g.Controls.Remove(editor); editor.Dispose(); }));
            else { if (g != null) g.Controls.Remove(editor); editor.Dispose(); }
            editor.Visible = false;
            ((EventHandler)Events[hiddenEditor])?.Invoke(this, EventArgs.Empty);
        }

        public void RefreshEditor(bool updateEditorValue)
        {
            if (activeEditor != null && updateEditorValue) activeEditor.EditValue = GetRowCellValue(editHandle, editColumn);
        }

        #endregion

        #region DataGridView

        internal override void Attach()
        {
            var g = Grid;
            if (g == null) return;
            Hook(g, "CellValueNeeded", new DataGridViewCellValueEventHandler(OnCellValueNeeded));
            Hook(g, "CellFormatting", new DataGridViewCellFormattingEventHandler(OnCellFormatting));
            Hook(g, "CellPainting", new DataGridViewCellPaintingEventHandler(OnCellPainting));
            Hook(g, "RowPostPaint", new DataGridViewRowPostPaintEventHandler(OnRowPostPaint));
            Hook(g, "Paint", new PaintEventHandler(OnGridPaint));
            Hook(g, "CurrentCellChanged", new EventHandler(OnCurrentCellChanged));
            Hook(g, "SelectionChanged", new EventHandler(OnGridSelectionChanged));
            Hook(g, "CellMouseDown", new DataGridViewCellMouseEventHandler(OnCellMouseDown));
            Hook(g, "CellMouseClick", new DataGridViewCellMouseEventHandler(OnCellMouseClick));
            Hook(g, "ColumnHeaderMouseClick", new DataGridViewCellMouseEventHandler(OnColumnHeaderMouseClick));
            Hook(g, "ColumnWidthChanged", new DataGridViewColumnEventHandler(OnGridColumnWidthChanged));
            Hook(g, "ColumnDisplayIndexChanged", new DataGridViewColumnEventHandler(OnGridColumnDisplayIndexChanged));
            Hook(g, "Scroll", new ScrollEventHandler(OnGridScroll));
            Hook(g, "MouseDown", new MouseEventHandler((s, e) => { RaiseMouseDown(e); GridControl.RaiseMouseDown(e); }));
            Hook(g, "MouseUp", new MouseEventHandler((s, e) => { RaiseMouseUp(e); GridControl.RaiseMouseUp(e); }));
            Hook(g, "MouseMove", new MouseEventHandler((s, e) => { RaiseMouseMove(e); GridControl.RaiseMouseMove(e); }));
            Hook(g, "MouseClick", new MouseEventHandler((s, e) => { RaiseClick(e); GridControl.RaiseMouseClick(e); }));
            Hook(g, "MouseDoubleClick", new MouseEventHandler((s, e) => { RaiseDoubleClick(e); GridControl.RaiseMouseDoubleClick(e); }));
            Hook(g, "KeyDown", new KeyEventHandler(OnGridKeyDown));
            Hook(g, "KeyUp", new KeyEventHandler((s, e) => { RaiseKeyUp(e); GridControl.RaiseKeyUp(e); }));
            Hook(g, "KeyPress", new KeyPressEventHandler((s, e) => { RaiseKeyPress(e); GridControl.RaiseKeyPress(e); }));
            Hook(g, "GotFocus", new EventHandler((s, e) => RaiseGotFocus(e)));
            Hook(g, "LostFocus", new EventHandler((s, e) => RaiseLostFocus(e)));
            Hook(g, "HandleCreated", new EventHandler((s, e) => OnLayoutChanged()));
            var gg = g as GridControl.GridDataGridView;
            if (gg != null)
            {
                gg.DialogKey = OnGridDialogKey;
                detachActions.Add(() => gg.DialogKey = null);
            }
            layoutPending = true;
            if (GridControl.DataSource != null && list == null) OnDataSourceChanged();
            else RefreshRows(true);
        }

        private void Hook(DataGridView g, string eventName, Delegate handler)
        {
            var info = typeof(DataGridView).GetEvent(eventName);
            info.AddEventHandler(g, handler);
            detachActions.Add(() => info.RemoveEventHandler(g, handler));
        }

        internal override void Detach()
        {
            HideEditor();
            foreach (var action in detachActions) action();
            detachActions.Clear();
            var g = Grid;
            if (g != null) { g.RowCount = 0; g.Columns.Clear(); }
        }

        private void OnCellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            var column = ColumnOf((DataGridView)sender, e.ColumnIndex);
            if (column == null || !IsDataRow(e.RowIndex)) return;
            var value = GetRowCellValue(e.RowIndex, column);
            e.Value = sender is DataGridView && ((DataGridView)sender).Columns[e.ColumnIndex] is DataGridViewCheckBoxColumn ? BaseRepositoryItemCheckEdit.IsChecked(value) : value;
        }

        private void OnCellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            var g = (DataGridView)sender;
            var column = ColumnOf(g, e.ColumnIndex);
            if (column == null || !IsDataRow(e.RowIndex)) return;
            var value = GetRowCellValue(e.RowIndex, column);
            if (!(g.Columns[e.ColumnIndex] is DataGridViewCheckBoxColumn))
            {
                e.Value = GetCellText(e.RowIndex, column, value);
                e.FormattingApplied = true;
            }
            var appearance = GetCellAppearance(e.RowIndex, column, value);
            if (appearance.BackColor != Color.Empty) e.CellStyle.BackColor = appearance.BackColor;
            if (appearance.ForeColor != Color.Empty) { e.CellStyle.ForeColor = appearance.ForeColor; e.CellStyle.SelectionForeColor = appearance.ForeColor; }
            if (appearance.Options.UseFont && appearance.Font != null) e.CellStyle.Font = appearance.Font;
            if (appearance.TextOptions.HAlignment != HorzAlignment.Default) e.CellStyle.Alignment = ToAlignment(appearance.TextOptions.HAlignment);
            if (appearance.TextOptions.WordWrap == WordWrap.Wrap) e.CellStyle.WrapMode = DataGridViewTriState.True;
        }

        internal virtual void OnCellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
        }

        internal virtual void OnRowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
        }

        internal virtual void OnGridPaint(object sender, PaintEventArgs e)
        {
        }

        private void OnCurrentCellChanged(object sender, EventArgs e)
        {
            if (syncing) return;
            var g = (DataGridView)sender;
            var cell = g.CurrentCell;
            if (cell == null) return;
            var column = ColumnOf(g, cell.ColumnIndex);
            if (column != null && column != focusedColumn)
            {
                var prev = focusedColumn;
                CloseEditor();
                focusedColumn = column;
                ((FocusedColumnChangedEventHandler)Events[focusedColumnChanged])?.Invoke(this, new FocusedColumnChangedEventArgs(prev, column));
            }
            SetFocusedRow(cell.RowIndex, false);
        }

        private void OnGridSelectionChanged(object sender, EventArgs e)
        {
            if (!syncing) ((EventHandler)Events[selectionChanged])?.Invoke(this, EventArgs.Empty);
        }

        private void OnCellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            var g = (DataGridView)sender;
            clickOnCurrentCell = g.CurrentCell != null && g.CurrentCell.RowIndex == e.RowIndex && g.CurrentCell.ColumnIndex == e.ColumnIndex;
        }

        private void OnCellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            var g = (DataGridView)sender;
            if (e.RowIndex < 0 || !IsDataRow(e.RowIndex)) return;
            var cellBounds = e.ColumnIndex >= 0 ? g.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, false) : g.GetRowDisplayRectangle(e.RowIndex, false);
            var args = new MouseEventArgs(e.Button, e.Clicks, cellBounds.X + e.X, cellBounds.Y + e.Y, e.Delta);
            var column = ColumnOf(g, e.ColumnIndex);
            OnRowCellClick(args, e.RowIndex, column);
            if (column == null || e.Button != MouseButtons.Left || !CanEditCell(e.RowIndex, column)) return;
            if (GetCellEditor(e.RowIndex, column, true) is BaseRepositoryItemCheckEdit)
            {
                SetRowCellValue(e.RowIndex, column, !BaseRepositoryItemCheckEdit.IsChecked(GetRowCellValue(e.RowIndex, column)));
                return;
            }
            var mode = optionsBehavior.EditorShowMode;
            if (mode == EditorShowMode.Default || mode == EditorShowMode.MouseDown || mode == EditorShowMode.MouseUp || mode == EditorShowMode.Click || clickOnCurrentCell)
            {
                if (g.IsHandleCreated) g.BeginInvoke(new Action(ShowEditor));
            }
        }

        /// <summary>A click on a row (RowClick, RowCellClick of grid views).</summary>
        internal virtual void OnRowCellClick(MouseEventArgs e, int rowHandle, GridColumn column)
        {
        }

        private void OnColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            var column = ColumnOf((DataGridView)sender, e.ColumnIndex);
            if (column == null || e.Button != MouseButtons.Left || !CanSortColumn(column)) return;
            var order = column.SortOrder == ColumnSortOrder.Ascending ? ColumnSortOrder.Descending : ColumnSortOrder.Ascending;
            syncing = true;
            try
            {
                if ((Control.ModifierKeys & Keys.Control) == 0)
                    foreach (GridColumn other in columns) if (other != column) other.SortOrder = ColumnSortOrder.None;
                column.SortOrder = order;
            }
            finally
            {
                syncing = false;
            }
            OnSortChanged();
        }

        internal virtual bool CanSortColumn(GridColumn column)
        {
            return column.OptionsColumn.AllowSort != DefaultBoolean.False;
        }

        private void OnGridColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            if (syncing) return;
            var column = e.Column.Tag as GridColumn;
            if (column == null) return;
            column.SetWidthFromGrid(e.Column.Width);
            ((ColumnEventHandler)Events[columnWidthChanged])?.Invoke(this, new ColumnEventArgs(column));
            OnSummariesCalculated();
        }

        private void OnGridColumnDisplayIndexChanged(object sender, DataGridViewColumnEventArgs e)
        {
            if (syncing) return;
            var g = (DataGridView)sender;
            foreach (DataGridViewColumn dc in g.Columns)
            {
                var column = dc.Tag as GridColumn;
                if (column != null) column.RawVisibleIndex = dc.DisplayIndex;
            }
        }

        private void OnGridScroll(object sender, ScrollEventArgs e)
        {
            if (activeEditor != null) CloseEditor();
            // Mono raises vertical scrolls as HorizontalScroll too: the top row decides.
            if (e.ScrollOrientation == ScrollOrientation.HorizontalScroll) OnSummariesCalculated();
            int top = TopRowIndex;
            if (top != topRow)
            {
                topRow = top;
                OnTopRowChanged();
                // a handler that added the next page to the list it bound shows the new rows where the user is
                if (list != null && list.Count != rows.Count)
                {
                    RefreshRows(true);
                    TopRowIndex = top;
                }
            }
        }

        internal virtual void OnTopRowChanged()
        {
        }

        private void OnGridKeyDown(object sender, KeyEventArgs e)
        {
            RaiseKeyDown(e);
            if (!e.Handled) GridControl.RaiseKeyDown(e);
            if (e.Handled) return;
            if (e.KeyCode == Keys.F2 && CanEditCell(focusedHandle, focusedColumn)) { ShowEditor(); e.Handled = true; }
            else if (e.KeyCode == Keys.Space && CanEditCell(focusedHandle, focusedColumn) && GetCellEditor(focusedHandle, focusedColumn, true) is BaseRepositoryItemCheckEdit)
            {
                SetRowCellValue(focusedHandle, focusedColumn, !BaseRepositoryItemCheckEdit.IsChecked(GetRowCellValue(focusedHandle, focusedColumn)));
                e.Handled = true;
            }
        }

        private bool OnGridDialogKey(Keys keyData)
        {
            if (activeEditor != null && (keyData == Keys.Enter || keyData == Keys.Escape))
            {
                if (keyData == Keys.Enter) CloseEditor();
                else HideEditor();
                if (activeEditor == null) Grid.Focus();
                return true;
            }
            if (keyData != Keys.Enter || activeEditor != null || !CanEditCell(focusedHandle, focusedColumn)) return false;
            ShowEditor();
            return activeEditor != null;
        }

        #endregion

        #region Export

        internal override void GetExportTable(out string[] captions, out List<string[]> texts, out string[] footer)
        {
            var visible = VisibleColumns;
            captions = visible.Select(c => c.GetCaption()).ToArray();
            texts = new List<string[]>();
            for (int h = 0; h < rows.Count; h++)
            {
                int row = h;
                texts.Add(visible.Select(c => GetCellEditor(row, c, false) is BaseRepositoryItemCheckEdit
                    ? (BaseRepositoryItemCheckEdit.IsChecked(GetRowCellValue(row, c)) ? "是" : "否") : GetRowCellDisplayText(row, c)).ToArray());
            }
            footer = HasFooter ? visible.Select(c => c.SummaryText).ToArray() : null;
        }

        internal virtual bool HasFooter { get { return false; } }

        #endregion
    }
}
