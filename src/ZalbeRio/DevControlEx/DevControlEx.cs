/*
 * Static helpers that write values into WinForms controls and DevExpress grids. They can bind a
 * grid to data and refresh it, set a control's text, and show a footer that sums decimal columns.
 * The footer helper decides column types from the first row, so call it after the data source is
 * bound.
 */
using System.Windows.Forms;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

namespace ZalbeRio.DevControlEx
{
    /// <summary>
    /// 详情窗体的控件赋值
    /// </summary>
    public static class DevControlEx
    {
        /// <summary>
        /// 设置表格的数据源
        /// </summary>
        public static void SetGridDataSource(GridControl gc, object dataSource)
        {
            gc.DataSource = dataSource;
            // Refreshes right after assignment so the view shows the new data even if the same
            // list object was assigned again.
            gc.RefreshDataSource();
        }

        /// <summary>
        /// 设置控件的文字
        /// </summary>
        public static void SetTextValue(Control ctl, string value)
        {
            ctl.Text = value;
        }

        /// <summary>
        /// 显示表格的合计行：金额（小数）列合计
        /// </summary>
        public static void InitFooterSummary(GridControl gc)
        {
            GridView view = gc.MainView as GridView;
            // Returns before showing the footer when the view is not a GridView or has no rows, so
            // an empty grid gets no footer.
            if (view == null || view.RowCount == 0)
            {
                return;
            }
            view.OptionsView.ShowFooter = true;
            foreach (GridColumn col in view.Columns)
            {
                // Only row 0 is checked: a column whose first value is null or not a decimal gets
                // no Sum, even if later rows hold decimals.
                if (view.GetRowCellValue(0, col) is decimal)
                {
                    col.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
                }
            }
        }
    }
}
