using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using RaldeRel;
using Xunit;
using ZalbeRio.BLL;
using ZalbeRio.Common;
using ZalbeRio.Data;
using static Tests.O5Forms;

namespace Tests
{
    /// <summary>
    /// 显示列表设置 → 列设置 (GridFrm): a list's columns hidden and moved (rows dragged) are saved and shown so by the
    /// list; 恢复默认 brings the columns back.
    /// </summary>
    [Collection("database")]
    public class GridSettingTests
    {
        /// <summary>Raises a control's own event method (OnDragOver ...), as the mouse does.</summary>
        internal static void Raise(Control c, string method, System.EventArgs e)
        {
            c.GetType().GetMethod(method, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic, null, new[] { e.GetType() }, null).Invoke(c, new object[] { e });
            Pump();
        }

        private static List<string> ListColumns()
        {
            var list = new CustomerReturnOrderListFrm();
            Show(list);
            var view = (GridView)Find<GridControl>(list, "gcMain").MainView;
            var captions = view.VisibleColumns.Select(c => c.Caption).ToList();
            list.Close();
            return captions;
        }

        private static void ColumnSetting(GridSettingHelperFrm helper, System.Action<GridFrm> setting)
        {
            var module = Find<ComboBoxEdit>(helper, "cboModule");
            module.SelectedItem = module.Properties.Items.Cast<MyListItem>().Single(i => i.Code == ModuleID.CustomerReturnOrderList);
            Answering(() => ClickButton(helper, "btnSetting"), On<GridFrm>(g =>
            {
                setting(g);
                ClickBar(g, "保存");
                g.Close();
            }));
        }

        [Fact]
        public void A_column_hidden_and_another_moved_show_so_in_the_list_and_restore_brings_them_back()
        {
            List<string> before = ListColumns();
            var helper = new GridSettingHelperFrm();
            Show(helper);
            ColumnSetting(helper, g =>
            {
                var gc = Find<GridControl>(g, "gcMain");
                var rows = (List<DBGrid>)gc.DataSource;
                ((GridView)gc.MainView).SetRowCellValue(rows.FindIndex(r => r.Title == "商品名称"), "ColVisible", false);
                // 电话 dragged onto the first row
                var grid = gc.Controls.OfType<DataGridView>().Single();
                Rectangle first = grid.GetRowDisplayRectangle(0, false);
                Point at = grid.PointToScreen(new Point(grid.RowHeadersWidth + 10, first.Y + 5));
                var data = new DataObject(new object[] { rows.FindIndex(r => r.Title == "电话"), gc });
                Raise(gc, "OnDragOver", new DragEventArgs(data, 0, at.X, at.Y, DragDropEffects.All, DragDropEffects.None));
                Raise(gc, "OnDragDrop", new DragEventArgs(data, 0, at.X, at.Y, DragDropEffects.All, DragDropEffects.Move));
            });
            List<string> saved = ListColumns();
            ColumnSetting(helper, g => ClickBar(g, "恢复默认"));
            List<string> restored = ListColumns();
            helper.Close();

            Assert.Equal(new[] { "单号", "电话", "日期", "审核" }, saved.Take(4));
            Assert.DoesNotContain("商品名称", saved);
            Assert.Contains("商品名称", before);
            Assert.Equal(before, restored);
        }
    }
}
