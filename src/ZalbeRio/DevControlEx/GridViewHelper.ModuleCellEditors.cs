/*
 * Extension methods that turn a GridView column into a combo-box editor and hand that editor to
 * GridComboboxClick. GridComboboxClick attaches the behavior for the chosen HelperType (Grid,
 * Tree, CheckBoxList or DateTime), using the module ID and the display and stored field names.
 * Each setter builds a new RepositoryItemComboBox with a single button of the requested kind. It
 * assigns the item as the column's ColumnEdit and registers it with the grid control before the
 * click handler is attached. UpdateColumnWidth is separate: it copies the current column widths
 * into GridManager's cache, keyed by module ID and field name.
 */
using System;
using System.Linq;
using DevExpress.Utils;
using DevExpress.XtraGrid.Views.Grid;
using ZalbeRio.BLL;
using ZalbeRio.DevControlEx;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors;
using RaldeRel;

namespace ZalbeRio.DevControlEx
{
    /// <summary>
    /// 让GridView支持常见的控件模式
    /// </summary>
    public static partial class GridViewHelper
    {
        /// <summary>
        /// 将GridView指定列设为文本框，模糊查找
        /// </summary>
        /// <param name="dgv">GridView控件</param>
        /// <param name="nameFieldName">显示字段</param>
        /// <param name="valueFieldName">存储字段</param>
        /// <param name="moduleId">模块ID</param>
        /// <param name="textEditStyles">表示可编辑文本字段的外观和文本输入功能</param>
        public static void SetDataGrid(this GridView dgv, string nameFieldName, string valueFieldName, string moduleId, TextEditStyles textEditStyles = TextEditStyles.Standard, ButtonPredefines buttonKind = ButtonPredefines.Combo)
        {
            // If the column is absent, a message box naming it is shown and the method returns
            // without changing the grid, so no exception reaches the caller.
            if (!dgv.Contains(nameFieldName))
            {
                XtraMessageBox.Show("无法找到列" + nameFieldName);
                return;
            }
         
            // The combo box mainly hosts the button; the lookup behavior itself is attached by
            // GridComboboxClick at the end of the method.
            RepositoryItemComboBox ritem = new RepositoryItemComboBox();
            ritem.TextEditStyle = textEditStyles;
            dgv.Columns[nameFieldName].ColumnEdit = ritem;
            // Turns off the tooltip the editor would otherwise show when the cell text is trimmed.
            ritem.ShowToolTipForTrimmedText = DefaultBoolean.False;
            // Clearing the default buttons leaves exactly one button, whose kind comes from
            // buttonKind, so callers can pick for example Combo or Ellipsis.
            ritem.Buttons.Clear();
            EditorButton editorButton = new EditorButton();
            editorButton.Kind = buttonKind;
            ritem.Buttons.Add(editorButton);
            // Adding the item to the grid control's RepositoryItems collection registers it with
            // that grid, alongside its use as the column's ColumnEdit.
            dgv.GridControl.RepositoryItems.Add(ritem);

            // Grid mode fixes multiple to false; nameFieldName is the column being edited and
            // shown, while valueFieldName names the field that holds the stored value.
            new GridComboboxClick(moduleId, nameFieldName, valueFieldName, false, HelperType.Grid).SetClick(ritem, dgv);
        }

        /// <summary>
        /// 将GridView指定列设为树形菜单
        /// </summary>
        /// <param name="dgv">GridView控件</param>
        /// <param name="nameFieldName">显示字段</param>
        /// <param name="valueFieldName">存储字段</param>
        /// <param name="moduleId">模块ID</param>
        /// <param name="textEditStyles">表示可编辑文本字段的外观和文本输入功能</param>
        public static void SetDataTree(this GridView dgv, string nameFieldName, string valueFieldName, string moduleId, TextEditStyles textEditStyles = TextEditStyles.Standard, bool multiple = false, ButtonPredefines buttonKind = ButtonPredefines.Combo)
        {
            RepositoryItemComboBox ritem = new RepositoryItemComboBox();
            ritem.TextEditStyle = textEditStyles;
            dgv.Columns[nameFieldName].ColumnEdit = ritem;
            ritem.ShowToolTipForTrimmedText = DefaultBoolean.False;


            ritem.Buttons.Clear();
            EditorButton editorButton = new EditorButton();
            editorButton.Kind = buttonKind;
            ritem.Buttons.Add(editorButton);
            dgv.GridControl.RepositoryItems.Add(ritem);
            // Tree mode passes the caller's multiple flag through unchanged, and that flag
            // defaults to false.
            new GridComboboxClick(moduleId, nameFieldName, valueFieldName, multiple, HelperType.Tree).SetClick(ritem, dgv);



        }

        /// <summary>
        /// 将GridView指定列设为复选文本框
        /// </summary>
        /// <param name="dgv">GridView控件</param>
        /// <param name="nameFieldName">显示字段</param>
        /// <param name="valueFieldName">存储字段</param>
        /// <param name="moduleId">模块ID</param>
        /// <param name="textEditStyles">表示可编辑文本字段的外观和文本输入功能</param>
        public static void SetDataCheckBoxList(this GridView dgv, string nameFieldName, string valueFieldName, string moduleId, TextEditStyles textEditStyles = TextEditStyles.Standard, bool multiple = true, ButtonPredefines buttonKind = ButtonPredefines.Combo)
        {
            RepositoryItemComboBox ritem = new RepositoryItemComboBox();
            ritem.TextEditStyle = textEditStyles;
            dgv.Columns[nameFieldName].ColumnEdit = ritem;
            ritem.ShowToolTipForTrimmedText = DefaultBoolean.False;
            ritem.Buttons.Clear();
            EditorButton editorButton = new EditorButton();
            editorButton.Kind = buttonKind;
            ritem.Buttons.Add(editorButton);
            dgv.GridControl.RepositoryItems.Add(ritem);

            // CheckBoxList mode defaults multiple to true, so several items may be chosen unless
            // the caller passes false.
            new GridComboboxClick(moduleId, nameFieldName, valueFieldName, multiple, HelperType.CheckBoxList).SetClick(ritem, dgv);
        }

        /// <summary>
        /// 日期控件模式
        /// </summary>
        /// <param name="dgv"></param>
        /// <param name="nameFieldName"></param>
        /// <param name="valueFieldName"></param>
        /// <param name="textEditStyles"></param>
        public static void SetDateTime(this GridView dgv, string nameFieldName, string valueFieldName, TextEditStyles textEditStyles = TextEditStyles.Standard, ButtonPredefines buttonKind = ButtonPredefines.Combo)
        {
            if (!dgv.Contains(nameFieldName))
            {
                XtraMessageBox.Show("无法找到列" + nameFieldName);
                return;
            }
            RepositoryItemComboBox ritem = new RepositoryItemComboBox();
            ritem.TextEditStyle = textEditStyles;
            dgv.Columns[nameFieldName].ColumnEdit = ritem;
            ritem.ShowToolTipForTrimmedText = DefaultBoolean.False;
            ritem.Buttons.Clear();
            EditorButton editorButton = new EditorButton();
            editorButton.Kind = buttonKind;
            ritem.Buttons.Add(editorButton);
            dgv.GridControl.RepositoryItems.Add(ritem);

            // The date mode takes no module ID, so an empty string is passed here and multiple is
            // always false.
            new GridComboboxClick("", nameFieldName, valueFieldName, false, HelperType.DateTime).SetClick(ritem, dgv);
        }

        /// <summary>
        /// 将各列当前宽度保存到列宽缓存
        /// </summary>
        /// <param name="dgv">GridView控件</param>
        /// <param name="moduleId">模块ID</param>
        public static void UpdateColumnWidth(this GridView dgv, string moduleId)
        {
            // Every column in dgv.Columns is written, visible or hidden; for example, a column
            // with FieldName "Qty" and Width 80 results in UpdateWidthCache(moduleId, "Qty", 80).
            foreach (DevExpress.XtraGrid.Columns.GridColumn col in dgv.Columns)
            {
                GridManager.UpdateWidthCache(moduleId, col.FieldName, col.Width);
            }
        }
    }
}
