// Stand-in for DevExpress WinForms: namespaces DevExpress.XtraGrid.Views.Grid, .Views.Grid.ViewInfo and
// .Views.BandedGrid (the grid view, its options, paint and click events, hit information, banded views),
// as far as the program's files use them. Paint events are raised from the DataGridView's painting with plain
// arguments (graphics, bounds, appearance); the footer under the rows shows the column summaries.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

namespace DevExpress.XtraGrid.Views.Grid
{
    public enum RowVisibleState { Hidden, Visible, Partially }

    public enum GridMultiSelectMode { RowSelect, CellSelect, CheckBoxRowSelect }

    public enum GridEditingMode { Default, Inplace, EditForm, EditFormInplace, EditFormInplaceHideCurrentRow }

    public enum NewItemRowPosition { None, Top, Bottom }

    public class GridOptionsView
    {
        public bool ShowGroupPanel { get; set; } = true;
        public bool ColumnAutoWidth { get; set; } = true;
        public bool ShowFooter { get; set; }
        public bool ShowIndicator { get; set; } = true;
        public bool RowAutoHeight { get; set; }
        public bool ShowAutoFilterRow { get; set; }
        public bool ShowColumnHeaders { get; set; } = true;
        public bool AllowCellMerge { get; set; }
        public bool EnableAppearanceEvenRow { get; set; }
        public bool EnableAppearanceOddRow { get; set; }
        public DefaultBoolean ColumnHeaderAutoHeight { get; set; } = DefaultBoolean.Default;
        public bool ShowDetailButtons { get; set; } = true;
        public DefaultBoolean ShowHorizontalLines { get; set; } = DefaultBoolean.Default;
        public DefaultBoolean ShowVerticalLines { get; set; } = DefaultBoolean.Default;
        public NewItemRowPosition NewItemRowPosition { get; set; }
        public bool ShowGroupedColumns { get; set; }
    }

    public class GridOptionsCustomization
    {
        public bool AllowSort { get; set; } = true;
        public bool AllowQuickHideColumns { get; set; } = true;
        public bool AllowGroup { get; set; } = true;
        public bool AllowFilter { get; set; } = true;
        public bool AllowColumnMoving { get; set; } = true;
        public bool AllowColumnResizing { get; set; } = true;
        public bool AllowRowSizing { get; set; }
    }

    public class GridOptionsBehavior : ColumnViewOptionsBehavior
    {
        public DefaultBoolean AllowFixedGroups { get; set; }
        public GridEditingMode EditingMode { get; set; }
    }

    public class GridOptionsSelection : ColumnViewOptionsSelection
    {
        public GridMultiSelectMode MultiSelectMode { get; set; }
    }

    public class GridOptionsMenu
    {
        public bool EnableColumnMenu { get; set; } = true;
        public bool EnableFooterMenu { get; set; } = true;
        public bool EnableGroupPanelMenu { get; set; } = true;
        public bool ShowAutoFilterRowItem { get; set; } = true;
        public bool ShowDateTimeGroupIntervalItems { get; set; } = true;
    }

    public class GridOptionsPrint
    {
        public bool AutoWidth { get; set; } = true;
        public bool AllowCancelPrintExport { get; set; } = true;
        public bool PrintFooter { get; set; } = true;
        public bool PrintGroupFooter { get; set; } = true;
        public bool PrintHeader { get; set; } = true;
    }

    public class GridOptionsFilter
    {
        public bool AllowColumnMRUFilterList { get; set; } = true;
        public bool AllowFilterEditor { get; set; } = true;
        public bool AllowFilterIncrementalSearch { get; set; } = true;
        public bool AllowMRUFilterList { get; set; } = true;
        public bool AllowMultiSelectInCheckedFilterPopup { get; set; } = true;
    }

    public class GridViewAppearances
    {
        public AppearanceObject HeaderPanel { get; } = new AppearanceObject();
        public AppearanceObject Row { get; } = new AppearanceObject();
        public AppearanceObject FooterPanel { get; } = new AppearanceObject();
        public AppearanceObject OddRow { get; } = new AppearanceObject();
        public AppearanceObject EvenRow { get; } = new AppearanceObject();
        public AppearanceObject Preview { get; } = new AppearanceObject();
        public AppearanceObject FocusedRow { get; } = new AppearanceObject();
        public AppearanceObject SelectedRow { get; } = new AppearanceObject();
        public AppearanceObject Empty { get; } = new AppearanceObject();
    }

    public class RowCellStyleEventArgs : EventArgs
    {
        public RowCellStyleEventArgs(int rowHandle, GridColumn column, object cellValue, AppearanceObject appearance)
        {
            RowHandle = rowHandle;
            Column = column;
            CellValue = cellValue;
            Appearance = appearance;
        }

        public int RowHandle { get; private set; }
        public GridColumn Column { get; private set; }
        public object CellValue { get; private set; }
        public AppearanceObject Appearance { get; private set; }
    }

    public delegate void RowCellStyleEventHandler(object sender, RowCellStyleEventArgs e);

    public class RowStyleEventArgs : EventArgs
    {
        public RowStyleEventArgs(int rowHandle, AppearanceObject appearance)
        {
            RowHandle = rowHandle;
            Appearance = appearance;
        }

        public int RowHandle { get; private set; }
        public AppearanceObject Appearance { get; private set; }
    }

    public delegate void RowStyleEventHandler(object sender, RowStyleEventArgs e);

    /// <summary>Which editor a cell uses: set RepositoryItem to change it for this cell.</summary>
    public class CustomRowCellEditEventArgs : EventArgs
    {
        public CustomRowCellEditEventArgs(int rowHandle, GridColumn column, RepositoryItem repositoryItem)
        {
            RowHandle = rowHandle;
            Column = column;
            RepositoryItem = repositoryItem;
        }

        public int RowHandle { get; private set; }
        public GridColumn Column { get; private set; }
        public RepositoryItem RepositoryItem { get; set; }
    }

    public delegate void CustomRowCellEditEventHandler(object sender, CustomRowCellEditEventArgs e);

    public class RowClickEventArgs : MouseEventArgs
    {
        public RowClickEventArgs(MouseEventArgs e, int rowHandle)
            : base(e.Button, e.Clicks, e.X, e.Y, e.Delta)
        {
            RowHandle = rowHandle;
        }

        public int RowHandle { get; private set; }
        public bool Handled { get; set; }
    }

    public delegate void RowClickEventHandler(object sender, RowClickEventArgs e);

    public class RowCellClickEventArgs : MouseEventArgs
    {
        public RowCellClickEventArgs(MouseEventArgs e, int rowHandle, GridColumn column, object cellValue)
            : base(e.Button, e.Clicks, e.X, e.Y, e.Delta)
        {
            RowHandle = rowHandle;
            Column = column;
            CellValue = cellValue;
        }

        public int RowHandle { get; private set; }
        public GridColumn Column { get; private set; }
        public object CellValue { get; private set; }
        public bool Handled { get; set; }
    }

    public delegate void RowCellClickEventHandler(object sender, RowCellClickEventArgs e);

    /// <summary>What the indicator cell of a row shows: DisplayText is drawn in it.</summary>
    public class IndicatorObjectInfoArgs
    {
        internal IndicatorObjectInfoArgs(bool isRowIndicator, AppearanceObject appearance)
        {
            IsRowIndicator = isRowIndicator;
            Appearance = appearance;
        }

        public string DisplayText { get; set; } = string.Empty;
        public bool IsRowIndicator { get; private set; }
        public AppearanceObject Appearance { get; private set; }
        public int ImageIndex { get; set; } = -1;
    }

    public class RowIndicatorCustomDrawEventArgs : CustomDrawEventArgs
    {
        public RowIndicatorCustomDrawEventArgs(Graphics graphics, Rectangle bounds, int rowHandle, AppearanceObject appearance)
            : base(graphics, bounds, appearance)
        {
            RowHandle = rowHandle;
            Info = new IndicatorObjectInfoArgs(true, Appearance);
        }

        public int RowHandle { get; private set; }
        public IndicatorObjectInfoArgs Info { get; private set; }
    }

    public delegate void RowIndicatorCustomDrawEventHandler(object sender, RowIndicatorCustomDrawEventArgs e);

    /// <summary>A view of rows and columns shown as a table.</summary>
    public class GridView : ColumnView
    {
        private static readonly object rowCellStyle = new object(), rowStyle = new object(), customDrawCell = new object(),
            customDrawRowIndicator = new object(), customDrawEmptyForeground = new object(), rowClick = new object(),
            rowCellClick = new object(), topRowChanged = new object(), customRowCellEdit = new object(), customRowCellEditForEditing = new object();

        private readonly GridOptionsView optionsView = new GridOptionsView();
        private readonly GridOptionsCustomization optionsCustomization = new GridOptionsCustomization();
        private readonly GridOptionsMenu optionsMenu = new GridOptionsMenu();
        private readonly GridOptionsPrint optionsPrint = new GridOptionsPrint();
        private readonly GridOptionsFilter optionsFilter = new GridOptionsFilter();
        private readonly GridViewAppearances appearance = new GridViewAppearances();
        private int indicatorWidth = -1, rowHeight = -1;
        private Panel footer;

        public GridView()
        {
        }

        public GridView(GridControl ownerGrid)
        {
            GridControl = ownerGrid;
        }

        public GridOptionsView OptionsView { get { return optionsView; } }
        public GridOptionsCustomization OptionsCustomization { get { return optionsCustomization; } }
        public new GridOptionsBehavior OptionsBehavior { get { return (GridOptionsBehavior)base.OptionsBehavior; } }
        public new GridOptionsSelection OptionsSelection { get { return (GridOptionsSelection)base.OptionsSelection; } }
        public GridOptionsMenu OptionsMenu { get { return optionsMenu; } }
        public GridOptionsPrint OptionsPrint { get { return optionsPrint; } }
        public GridOptionsFilter OptionsFilter { get { return optionsFilter; } }
        public GridViewAppearances Appearance { get { return appearance; } }

        public int IndicatorWidth { get { return indicatorWidth; } set { indicatorWidth = value; ApplyOptions(); } }
        public int RowHeight { get { return rowHeight; } set { rowHeight = value; ApplyOptions(); } }
        public int ColumnPanelRowHeight { get; set; } = -1;
        public int FooterPanelHeight { get; set; } = -1;
        public int BestFitMaxRowCount { get; set; } = -1;
        public ScrollVisibility VertScrollVisibility { get; set; } = ScrollVisibility.Auto;
        public ScrollVisibility HorzScrollVisibility { get; set; } = ScrollVisibility.Auto;
        public string GroupPanelText { get; set; } = string.Empty;

        public event RowCellStyleEventHandler RowCellStyle { add { Events.AddHandler(rowCellStyle, value); } remove { Events.RemoveHandler(rowCellStyle, value); } }
        public event RowStyleEventHandler RowStyle { add { Events.AddHandler(rowStyle, value); } remove { Events.RemoveHandler(rowStyle, value); } }
        public event RowCellCustomDrawEventHandler CustomDrawCell { add { Events.AddHandler(customDrawCell, value); } remove { Events.RemoveHandler(customDrawCell, value); } }
        public event RowIndicatorCustomDrawEventHandler CustomDrawRowIndicator { add { Events.AddHandler(customDrawRowIndicator, value); } remove { Events.RemoveHandler(customDrawRowIndicator, value); } }
        public event CustomDrawEventHandler CustomDrawEmptyForeground { add { Events.AddHandler(customDrawEmptyForeground, value); } remove { Events.RemoveHandler(customDrawEmptyForeground, value); } }
        public event RowClickEventHandler RowClick { add { Events.AddHandler(rowClick, value); } remove { Events.RemoveHandler(rowClick, value); } }
        public event RowCellClickEventHandler RowCellClick { add { Events.AddHandler(rowCellClick, value); } remove { Events.RemoveHandler(rowCellClick, value); } }
        public event EventHandler TopRowChanged { add { Events.AddHandler(topRowChanged, value); } remove { Events.RemoveHandler(topRowChanged, value); } }
        public event CustomRowCellEditEventHandler CustomRowCellEdit { add { Events.AddHandler(customRowCellEdit, value); } remove { Events.RemoveHandler(customRowCellEdit, value); } }
        public event CustomRowCellEditEventHandler CustomRowCellEditForEditing { add { Events.AddHandler(customRowCellEditForEditing, value); } remove { Events.RemoveHandler(customRowCellEditForEditing, value); } }

        protected override ColumnViewOptionsBehavior CreateOptionsBehavior()
        {
            return new GridOptionsBehavior();
        }

        protected override ColumnViewOptionsSelection CreateOptionsSelection()
        {
            return new GridOptionsSelection();
        }

        /// <summary>Where a point of the grid control is: which row, column, header, indicator.</summary>
        public GridHitInfo CalcHitInfo(Point point)
        {
            var info = new GridHitInfo { HitPoint = point, View = this };
            var g = Grid;
            if (g == null) return info;
            if (footer != null && footer.Visible && footer.Bounds.Contains(point)) { info.HitTest = GridHitTest.Footer; return info; }
            var hit = g.HitTest(point.X - g.Left, point.Y - g.Top);
            switch (hit.Type)
            {
                case DataGridViewHitTestType.Cell:
                    info.RowHandle = hit.RowIndex;
                    info.Column = ColumnOf(g, hit.ColumnIndex);
                    info.HitTest = GridHitTest.RowCell;
                    break;
                case DataGridViewHitTestType.RowHeader:
                    info.RowHandle = hit.RowIndex;
                    info.HitTest = GridHitTest.RowIndicator;
                    break;
                case DataGridViewHitTestType.ColumnHeader:
                    info.Column = ColumnOf(g, hit.ColumnIndex);
                    info.HitTest = GridHitTest.Column;
                    break;
                case DataGridViewHitTestType.TopLeftHeader:
                    info.HitTest = GridHitTest.ColumnPanel;
                    break;
                default:
                    info.HitTest = g.ClientRectangle.Contains(point) ? GridHitTest.EmptyRow : GridHitTest.None;
                    break;
            }
            return info;
        }

        public GridHitInfo CalcHitInfo(int x, int y)
        {
            return CalcHitInfo(new Point(x, y));
        }

        /// <summary>Whether a row is on screen.</summary>
        public RowVisibleState IsRowVisible(int rowHandle)
        {
            var g = Grid;
            if (g == null || !IsDataRow(rowHandle) || rowHandle >= g.RowCount) return RowVisibleState.Hidden;
            int top = TopRowIndex;
            if (rowHandle < top || rowHandle >= top + g.DisplayedRowCount(true)) return RowVisibleState.Hidden;
            return rowHandle < top + g.DisplayedRowCount(false) ? RowVisibleState.Visible : RowVisibleState.Partially;
        }

        public bool IsRowVisible(int rowHandle, bool partial)
        {
            var state = IsRowVisible(rowHandle);
            return state == RowVisibleState.Visible || (partial && state == RowVisibleState.Partially);
        }

        public void ExpandAllGroups()
        {
        }

        public void CollapseAllGroups()
        {
        }

        internal override RepositoryItem GetCellEditor(int rowHandle, GridColumn column, bool forEditing)
        {
            var item = base.GetCellEditor(rowHandle, column, forEditing);
            var handler = (CustomRowCellEditEventHandler)Events[customRowCellEdit];
            if (handler != null)
            {
                var e = new CustomRowCellEditEventArgs(rowHandle, column, item);
                handler(this, e);
                item = e.RepositoryItem ?? item;
            }
            var editing = (CustomRowCellEditEventHandler)Events[customRowCellEditForEditing];
            if (forEditing && editing != null)
            {
                var e = new CustomRowCellEditEventArgs(rowHandle, column, item);
                editing(this, e);
                item = e.RepositoryItem ?? item;
            }
            return item;
        }

        internal override bool CanSortColumn(GridColumn column)
        {
            return optionsCustomization.AllowSort && base.CanSortColumn(column);
        }

        internal override AppearanceObject GetCellAppearance(int rowHandle, GridColumn column, object value)
        {
            var cell = new AppearanceObject();
            ApplyAppearance(cell, appearance.Row);
            if (optionsView.EnableAppearanceEvenRow && rowHandle % 2 == 1) ApplyAppearance(cell, appearance.EvenRow);
            if (optionsView.EnableAppearanceOddRow && rowHandle % 2 == 0) ApplyAppearance(cell, appearance.OddRow);
            ApplyAppearance(cell, base.GetCellAppearance(rowHandle, column, value));
            ((RowStyleEventHandler)Events[rowStyle])?.Invoke(this, new RowStyleEventArgs(rowHandle, cell));
            ((RowCellStyleEventHandler)Events[rowCellStyle])?.Invoke(this, new RowCellStyleEventArgs(rowHandle, column, value, cell));
            return cell;
        }

        /// <summary>Puts the view's options on the DataGridView and the footer.</summary>
        internal override void ApplyOptions()
        {
            base.ApplyOptions();
            var g = Grid;
            if (g == null) return;
            g.ColumnHeadersVisible = optionsView.ShowColumnHeaders;
            g.RowHeadersVisible = optionsView.ShowIndicator;
            g.RowHeadersWidth = Math.Max(4, indicatorWidth > 0 ? indicatorWidth : 22);
            g.SelectionMode = OptionsSelection.MultiSelect && OptionsSelection.MultiSelectMode == GridMultiSelectMode.CellSelect
                ? DataGridViewSelectionMode.CellSelect : DataGridViewSelectionMode.FullRowSelect;
            g.AllowUserToResizeColumns = optionsCustomization.AllowColumnResizing;
            g.AllowUserToOrderColumns = optionsCustomization.AllowColumnMoving;
            g.AllowUserToResizeRows = optionsCustomization.AllowRowSizing;
            g.AutoSizeColumnsMode = optionsView.ColumnAutoWidth ? DataGridViewAutoSizeColumnsMode.Fill : DataGridViewAutoSizeColumnsMode.None;
            g.AutoSizeRowsMode = optionsView.RowAutoHeight ? DataGridViewAutoSizeRowsMode.DisplayedCells : DataGridViewAutoSizeRowsMode.None;
            if (rowHeight > 0) g.RowTemplate.Height = rowHeight;
            if (ColumnPanelRowHeight > 0) g.ColumnHeadersHeight = ColumnPanelRowHeight;
            if (appearance.HeaderPanel.TextOptions.HAlignment != HorzAlignment.Default)
                g.ColumnHeadersDefaultCellStyle.Alignment = appearance.HeaderPanel.TextOptions.HAlignment == HorzAlignment.Far ? DataGridViewContentAlignment.MiddleRight
                    : appearance.HeaderPanel.TextOptions.HAlignment == HorzAlignment.Near ? DataGridViewContentAlignment.MiddleLeft : DataGridViewContentAlignment.MiddleCenter;
            var panel = GridControl.Footer;
            if (footer != panel)
            {
                if (footer != null) footer.Paint -= OnFooterPaint;
                footer = panel;
                footer.Paint += OnFooterPaint;
            }
            footer.Visible = optionsView.ShowFooter;
            if (FooterPanelHeight > 0) footer.Height = FooterPanelHeight;
        }

        internal override void OnSummariesCalculated()
        {
            if (footer != null && footer.Visible) footer.Invalidate();
        }

        internal override bool HasFooter { get { return optionsView.ShowFooter; } }

        /// <summary>Draws each visible column's summary under its column.</summary>
        private void OnFooterPaint(object sender, PaintEventArgs e)
        {
            var g = Grid;
            if (g == null) return;
            var panel = (Panel)sender;
            var bounds = panel.ClientRectangle;
            e.Graphics.FillRectangle(SystemBrushes.Control, bounds);
            e.Graphics.DrawLine(SystemPens.ControlDark, 0, 0, bounds.Width, 0);
            var font = appearance.FooterPanel.GetFont(g.Font);
            var color = appearance.FooterPanel.GetForeColor(SystemColors.ControlText);
            for (int i = 0; i < g.ColumnCount; i++)
            {
                var column = ColumnOf(g, i);
                if (column == null || column.SummaryText.Length == 0) continue;
                var cell = g.GetColumnDisplayRectangle(i, false);
                if (cell.Width <= 0) continue;
                var rect = new Rectangle(cell.X + 2, 2, cell.Width - 4, bounds.Height - 4);
                var flags = appearance.FooterPanel.TextOptions.GetTextFormatFlags(HorzAlignment.Far) | TextFormatFlags.EndEllipsis;
                TextRenderer.DrawText(e.Graphics, column.SummaryText, font, rect, color, flags);
            }
        }

        internal override void OnCellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            var handler = (RowCellCustomDrawEventHandler)Events[customDrawCell];
            var g = (DataGridView)sender;
            if (handler == null || e.RowIndex < 0 || e.ColumnIndex < 0 || !IsDataRow(e.RowIndex)) return;
            var column = ColumnOf(g, e.ColumnIndex);
            if (column == null) return;
            var cellAppearance = new AppearanceObject();
            cellAppearance.ForeColor = e.CellStyle.ForeColor;
            cellAppearance.BackColor = e.CellStyle.BackColor;
            string text = Convert.ToString(e.FormattedValue);
            var args = new RowCellCustomDrawEventArgs(e.Graphics, e.CellBounds, cellAppearance, e.RowIndex, column, GetRowCellValue(e.RowIndex, column), text);
            handler(this, args);
            if (args.Handled) { e.Handled = true; return; }
            if (args.DisplayText == text && cellAppearance.ForeColor == e.CellStyle.ForeColor && cellAppearance.BackColor == e.CellStyle.BackColor) return;
            bool selected = (e.State & DataGridViewElementStates.Selected) != 0;
            if (!selected && cellAppearance.BackColor != Color.Empty)
                using (var brush = new SolidBrush(cellAppearance.BackColor)) e.Graphics.FillRectangle(brush, e.CellBounds);
            else e.PaintBackground(e.ClipBounds, selected);
            e.Paint(e.ClipBounds, DataGridViewPaintParts.Border);
            var color = selected ? e.CellStyle.SelectionForeColor : cellAppearance.ForeColor;
            var flags = cellAppearance.TextOptions.GetTextFormatFlags(e.CellStyle.Alignment == DataGridViewContentAlignment.MiddleRight ? HorzAlignment.Far : HorzAlignment.Near);
            TextRenderer.DrawText(e.Graphics, args.DisplayText, e.CellStyle.Font, Rectangle.Inflate(e.CellBounds, -2, 0), color, flags);
            e.Handled = true;
        }

        /// <summary>Raises CustomDrawRowIndicator and draws the text it gives in the row's indicator cell.</summary>
        internal override void OnRowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            var handler = (RowIndicatorCustomDrawEventHandler)Events[customDrawRowIndicator];
            var g = (DataGridView)sender;
            if (handler == null || !g.RowHeadersVisible) return;
            var bounds = new Rectangle(e.RowBounds.Left, e.RowBounds.Top, g.RowHeadersWidth, e.RowBounds.Height);
            var args = new RowIndicatorCustomDrawEventArgs(e.Graphics, bounds, e.RowIndex, new AppearanceObject());
            handler(this, args);
            if (args.Handled || string.IsNullOrEmpty(args.Info.DisplayText)) return;
            var back = args.Info.Appearance.GetBackColor(g.RowHeadersDefaultCellStyle.BackColor);
            using (var brush = new SolidBrush(back)) e.Graphics.FillRectangle(brush, Rectangle.Inflate(bounds, -1, -1));
            var flags = args.Appearance.TextOptions.GetTextFormatFlags(HorzAlignment.Far);
            TextRenderer.DrawText(e.Graphics, args.Info.DisplayText, g.Font, Rectangle.Inflate(bounds, -3, 0), args.Appearance.GetForeColor(SystemColors.ControlText), flags);
        }

        internal override void OnGridPaint(object sender, PaintEventArgs e)
        {
            var handler = (CustomDrawEventHandler)Events[customDrawEmptyForeground];
            var g = (DataGridView)sender;
            if (handler == null || RowCount > 0) return;
            int top = g.ColumnHeadersVisible ? g.ColumnHeadersHeight : 0;
            handler(this, new CustomDrawEventArgs(e.Graphics, new Rectangle(0, top, g.ClientSize.Width, Math.Max(0, g.ClientSize.Height - top)), appearance.Empty));
        }

        internal override void OnRowCellClick(MouseEventArgs e, int rowHandle, GridColumn column)
        {
            ((RowClickEventHandler)Events[rowClick])?.Invoke(this, new RowClickEventArgs(e, rowHandle));
            if (column != null) ((RowCellClickEventHandler)Events[rowCellClick])?.Invoke(this, new RowCellClickEventArgs(e, rowHandle, column, GetRowCellValue(rowHandle, column)));
        }

        internal override void OnTopRowChanged()
        {
            ((EventHandler)Events[topRowChanged])?.Invoke(this, EventArgs.Empty);
        }
    }
}

namespace DevExpress.XtraGrid.Views.Grid.ViewInfo
{
    public enum GridHitTest { None, RowCell, Row, RowIndicator, Column, ColumnPanel, EmptyRow, Footer, GroupPanel }

    /// <summary>Where a point of a grid is (see GridView.CalcHitInfo).</summary>
    public class GridHitInfo
    {
        public GridHitInfo()
        {
            RowHandle = GridControl.InvalidRowHandle;
        }

        public GridView View { get; internal set; }
        public Point HitPoint { get; internal set; }
        public GridHitTest HitTest { get; internal set; }
        public int RowHandle { get; internal set; }
        public GridColumn Column { get; internal set; }
        public bool InRow { get { return HitTest == GridHitTest.RowCell || HitTest == GridHitTest.RowIndicator || HitTest == GridHitTest.Row; } }
        public bool InRowCell { get { return HitTest == GridHitTest.RowCell; } }
        public bool InDataRow { get { return InRow && RowHandle >= 0; } }
        public bool InColumn { get { return HitTest == GridHitTest.Column; } }
        public bool InColumnPanel { get { return HitTest == GridHitTest.Column || HitTest == GridHitTest.ColumnPanel; } }
        public bool InFooter { get { return HitTest == GridHitTest.Footer; } }
        public bool InGroupPanel { get { return HitTest == GridHitTest.GroupPanel; } }
        public bool IsValid { get { return HitTest != GridHitTest.None; } }
    }
}

namespace DevExpress.XtraGrid.Views.BandedGrid
{
    /// <summary>A column of a banded view.</summary>
    public class BandedGridColumn : GridColumn
    {
        public GridBand OwnerBand { get; internal set; }
        public int ColVIndex { get; set; } = -1;
        public int RowIndex { get; set; }
        public bool AutoFillDown { get; set; }
    }

    public class GridBandColumnCollection : CollectionBase
    {
        private readonly GridBand band;

        internal GridBandColumnCollection(GridBand band)
        {
            this.band = band;
        }

        public BandedGridColumn this[int index] { get { return (BandedGridColumn)List[index]; } }

        public int Add(BandedGridColumn column)
        {
            column.OwnerBand = band;
            return List.Add(column);
        }

        public void AddRange(BandedGridColumn[] columns)
        {
            foreach (var column in columns) Add(column);
        }
    }

    public class OptionsBand
    {
        public bool AllowMove { get; set; } = true;
        public bool AllowSize { get; set; } = true;
        public bool ShowCaption { get; set; } = true;
        public bool FixedWidth { get; set; }
    }

    /// <summary>A band: a caption over a group of columns (the columns are shown in the table as they are).</summary>
    [ToolboxItem(false), DesignTimeVisible(false)]
    public class GridBand : Component
    {
        private readonly GridBandColumnCollection columns;
        private string name = string.Empty;

        public GridBand()
        {
            columns = new GridBandColumnCollection(this);
            Children = new GridBandCollection();
        }

        public string Caption { get; set; } = string.Empty;

        public string Name
        {
            get { return Site != null ? Site.Name : name; }
            set { name = value ?? string.Empty; if (Site != null) Site.Name = name; }
        }

        public GridBandColumnCollection Columns { get { return columns; } }
        public GridBandCollection Children { get; private set; }
        public AppearanceObject AppearanceHeader { get; } = new AppearanceObject();
        public OptionsBand OptionsBand { get; } = new OptionsBand();
        public bool Visible { get; set; } = true;
        public int VisibleIndex { get; set; }
        public int Width { get; set; } = 75;
        public int MinWidth { get; set; }
        public FixedStyle Fixed { get; set; }
        public object Tag { get; set; }
    }

    public class GridBandCollection : CollectionBase, IEnumerable<GridBand>
    {
        public GridBand this[int index] { get { return (GridBand)List[index]; } }

        public GridBand this[string name]
        {
            get
            {
                foreach (GridBand band in List) if (band.Name == name) return band;
                return null;
            }
        }

        public int Add(GridBand band)
        {
            return List.Add(band);
        }

        public GridBand AddBand(string caption)
        {
            var band = new GridBand { Caption = caption };
            Add(band);
            return band;
        }

        public void AddRange(GridBand[] bands)
        {
            foreach (var band in bands) Add(band);
        }

        public new IEnumerator<GridBand> GetEnumerator()
        {
            foreach (GridBand band in List) yield return band;
        }
    }

    public class BandedGridView : GridView
    {
        private readonly GridBandCollection bands = new GridBandCollection();

        public BandedGridView()
        {
        }

        public BandedGridView(GridControl ownerGrid)
            : base(ownerGrid)
        {
        }

        public GridBandCollection Bands { get { return bands; } }
        public int BandPanelRowHeight { get; set; } = -1;
    }

    public class AdvBandedGridView : BandedGridView
    {
        public AdvBandedGridView()
        {
        }

        public AdvBandedGridView(GridControl ownerGrid)
            : base(ownerGrid)
        {
        }
    }
}
