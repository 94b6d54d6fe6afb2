/*
 * Extension methods for DevExpress GridView that attach in-place editors (hyperlink, combo box,
 * lookup, search lookup, rich text) to columns, read typed cell values from a given or focused
 * row, and gather a column's values across all or selected rows. Most column-targeting methods
 * first call Contains, which matches field names case-insensitively, and either show a message
 * naming the field or return silently when it is missing. InitGridView clears the view and
 * rebuilds its columns from a VGrid metadata list, while RefreshGrid only restyles columns already
 * present, such as those InitGridView created. The row-numbering and empty-grid helpers take the
 * event args of the view's custom-draw events and do their work inside those handlers.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.Grid;
using ZalbeRio.Common;
using ZalbeRio.Data;

namespace ZalbeRio.DevControlEx
{
    /// <summary>
    /// 表格控件辅助类
    /// </summary>
    public static partial class GridViewHelper
    {

        /// <summary>
        /// Handler attached by SetRepositoryItemComboBox: replaces the parsed edit value with its
        /// ObjToString("") form and sets Handled, so the editor uses this converted value instead
        /// of parsing it itself.
        /// </summary>
        private static void ComboBoxEdit_ParseEditValue(object sender, ConvertEditValueEventArgs e)
        {
            e.Value = e.Value.ObjToString("");
            e.Handled = true;
        }
        /// <summary>
        /// Creates a hyperlink editor for fieldName and, when onClickEvent is given, subscribes it
        /// to the editor's Click. If the column is absent, a message naming the field is shown and
        /// nothing is registered. The editor is named "rhl_" plus the field name, so field "Code"
        /// gives "rhl_Code".
        /// </summary>
        public static void SetRepositoryItemHyperLinkEdit(this GridView dgv,string fieldName,EventHandler onClickEvent) {
            RepositoryItemHyperLinkEdit repositoryItemHyperLinkEdit;
            repositoryItemHyperLinkEdit = new RepositoryItemHyperLinkEdit();


            if (!dgv.Contains(fieldName))
            {
                XtraMessageBox.Show("Fields：" + fieldName);
                return;
            }
            repositoryItemHyperLinkEdit.Name = "rhl_" + fieldName;
            if (onClickEvent!=null)
            {
                // The handler is subscribed through its Invoke method, so the editor holds a new
                // delegate that calls the supplied one.
                repositoryItemHyperLinkEdit.Click +=onClickEvent.Invoke;
            }
            
            // The editor is registered in the GridControl's RepositoryItems before being bound to
            // the column; the rich text and both lookup setters follow the same order.
            dgv.GridControl.RepositoryItems.Add(repositoryItemHyperLinkEdit);
            dgv.Columns[fieldName].ColumnEdit = repositoryItemHyperLinkEdit;
        }


        /// <summary>
        /// Attaches a drop-down combo filled with the given MyListItem list; HideTextEditor lets
        /// the user pick a value but not type one. With hasFirstItem an empty string is inserted at
        /// index 0, so items [A, B] become ["", A, B] and a blank choice is offered. Unlike the
        /// other column setters, this editor is not added to RepositoryItems.
        /// </summary>
        public static void SetRepositoryItemComboBox(this GridView dgv, string fieldName, List<MyListItem> items,bool hasFirstItem=false)
        {
            if (!dgv.Contains(fieldName))
            {
                XtraMessageBox.Show("Fields：" + fieldName);
                return;
            }

            RepositoryItemComboBox item = new RepositoryItemComboBox();
            item.TextEditStyle = TextEditStyles.HideTextEditor;
            item.Items.AddRange(items);
            if (hasFirstItem)
            {
                item.Items.Insert(0, "");
            }

            dgv.Columns[fieldName].ColumnEdit = item;
            // Every parsed edit value goes through ComboBoxEdit_ParseEditValue, so the cell
            // receives the ObjToString result of the picked item rather than the item object.
            item.ParseEditValue += ComboBoxEdit_ParseEditValue;

        }


        /// <summary>
        /// Builds a lookup editor for a single cell from a CustomRowCellEdit event, so each row can
        /// get its own list. The value field is added as a hidden column captioned "编码" and the
        /// display field as a visible column captioned displayTitle, so the drop-down shows only
        /// display text. Null event args are ignored, and the editor is only placed on the args,
        /// never in a RepositoryItems collection.
        /// </summary>
        public static void LoadData(this CustomRowCellEditEventArgs value, object items, string valueMember, string displayMember = "Name", string displayTitle = "名称")
        {
            if (value != null)
            {
                RepositoryItemLookUpEdit repositoryItemLookUpEdit = new RepositoryItemLookUpEdit();
                repositoryItemLookUpEdit.DisplayMember = displayMember;
                repositoryItemLookUpEdit.ValueMember = valueMember;

                LookUpColumnInfo column = new LookUpColumnInfo(valueMember, "编码");
                column.Visible = false;

                repositoryItemLookUpEdit.Columns.Add(column);

                column = new LookUpColumnInfo(displayMember, displayTitle);

                repositoryItemLookUpEdit.Columns.Add(column);

                repositoryItemLookUpEdit.DataSource = items;

                value.RepositoryItem = repositoryItemLookUpEdit;
            }
        }

        /// <summary>
        /// Binds a rich text editor using docFormat to the column; when the field is absent it
        /// returns without any message.
        /// </summary>
        public static void SetRepositoryItemRichTextEdit(this GridView dgv, string fieldName, DevExpress.XtraRichEdit.DocumentFormat docFormat)
        {
            if (!dgv.Contains(fieldName))
            {
                return;
            }


            RepositoryItemRichTextEdit ICText = new RepositoryItemRichTextEdit();

            ICText.DocumentFormat = docFormat;

            dgv.GridControl.RepositoryItems.Add(ICText);
            dgv.Columns[fieldName].ColumnEdit = ICText;
        }


        /// <summary>
        /// Builds a lookup editor for the column named by valueMember: both the existence check and
        /// the ColumnEdit assignment use valueMember, so the grid column and the lookup's value
        /// field must share that name. An empty displayTitle falls back to "名称", and valueChanged,
        /// when given, is subscribed to EditValueChanged.
        /// </summary>
        public static void SetRepositoryItemLookUpEdit(this GridView dgv, object items, string valueMember, string displayMember, string displayTitle = "名称",
            SelectValueChanged valueChanged = null)
        {
            RepositoryItemLookUpEdit repositoryItemLookUpEdit;
            if (!dgv.Contains(valueMember))
            {
                XtraMessageBox.Show("Fields：" + valueMember);
                return;
            }

            if (!displayTitle.HasValue())
            {
                displayTitle = "名称";
            }

            if (!valueMember.HasValue())
            {
                displayMember = "Name";
            }

            repositoryItemLookUpEdit = new RepositoryItemLookUpEdit();
            repositoryItemLookUpEdit.DisplayMember = displayMember;
            repositoryItemLookUpEdit.ValueMember = valueMember;

            // The value column is added but hidden, so the drop-down lists only the display column
            // under displayTitle.
            LookUpColumnInfo column = new LookUpColumnInfo(valueMember, "编码");
            column.Visible = false;
            repositoryItemLookUpEdit.Columns.Add(column);

            column = new LookUpColumnInfo(displayMember, displayTitle);

            repositoryItemLookUpEdit.Columns.Add(column);

            repositoryItemLookUpEdit.DataSource = items;

            if (valueChanged != null)
            {
                repositoryItemLookUpEdit.EditValueChanged += valueChanged.Invoke;
            }

            repositoryItemLookUpEdit.DisplayMember = displayMember;
            repositoryItemLookUpEdit.ValueMember = valueMember;

            dgv.GridControl.RepositoryItems.Add(repositoryItemLookUpEdit);
            dgv.Columns[valueMember].ColumnEdit = repositoryItemLookUpEdit;
        }

        /// <summary>
        /// Binds a caller-built lookup editor to fieldName after overwriting its DisplayMember and
        /// ValueMember; valueMember defaults to an empty string. A missing column makes it return
        /// with no message and without registering the editor.
        /// </summary>
        public static void SetRepositoryItemLookUpEdit(this GridView dgv, string fieldName, RepositoryItemLookUpEdit lookUpEdit, string displayMember, string valueMember = "")
        {
            if (!dgv.Contains(fieldName))
            {
                return;
            }

            lookUpEdit.DisplayMember = displayMember;
            lookUpEdit.ValueMember = valueMember;

            dgv.GridControl.RepositoryItems.Add(lookUpEdit);
            dgv.Columns[fieldName].ColumnEdit = lookUpEdit;
        }

        /// <summary>
        /// Same steps as the lookup overload above, for a search lookup editor supplied by the
        /// caller.
        /// </summary>
        public static void SetRepositoryItemSearchLookUpEdit(this GridView dgv, string fieldName,
            RepositoryItemSearchLookUpEdit searchLookUpEdit, string displayMember, string valueMember = "")
        {
            if (!dgv.Contains(fieldName))
            {
                return;
            }

            searchLookUpEdit.DisplayMember = displayMember;
            searchLookUpEdit.ValueMember = valueMember;

            dgv.GridControl.RepositoryItems.Add(searchLookUpEdit);
            dgv.Columns[fieldName].ColumnEdit = searchLookUpEdit;
        }
        
        /// <summary>
        /// Copies the Value of the MyListItem selected in a ComboBoxEdit sender into columnName of
        /// the focused row through SetRowValue, which skips unknown columns. If sender is not a
        /// ComboBoxEdit or its selection is not a MyListItem, the cast yields null and the member
        /// access throws; the catch passes that exception on to the caller.
        /// </summary>
        public static void SetValue(this GridView dgv, object sender,string columnName)
        {
            try
            {
                MyListItem selectedItem = (sender as ComboBoxEdit).SelectedItem as MyListItem;

                dgv.SetRowValue(dgv.FocusedRowHandle, columnName, selectedItem.Value);
            }
            catch (Exception e)
            {
                throw e;
            }
        }
        
        /// <summary>
        /// The row-specific readers fetch the cell at rowIndex and hand it, together with the
        /// caller's default, to the matching conversion extension.
        /// </summary>
        public static string GetStringValue(this GridView gv, int rowIndex, string fieldName, string defaultValue = "")
        {
            return gv.GetRowCellValue(rowIndex, fieldName).ObjToString(defaultValue);
        }

        public static int GetIntValue(this GridView gv, int rowIndex, string fieldName, int defaultValue = 0)
        {
            return gv.GetRowCellValue(rowIndex, fieldName).ToInt(defaultValue);
        }

        public static decimal GetDecimalValue(this GridView gv, int rowIndex, string fieldName, int defaultValue = 0)
        {
            return gv.GetRowCellValue(rowIndex, fieldName).ToDecimal(defaultValue);
        }

        public static DateTime? GetDateValue(this GridView gv, int rowIndex, string fieldName, DateTime? defaultValue = null)
        {
            return DateTimeHelper.ToDateTime(gv.GetRowCellValue(rowIndex, fieldName), defaultValue);
        }

        public static bool? GetBoolValue(this GridView gv, int rowIndex, string columnName, bool? defaultValue = null)
        {
            return gv.GetRowCellValue(rowIndex, columnName).ToNullBool(defaultValue);
        }


        /// <summary>
        /// These overloads take no row index and read from the focused row through
        /// GetFocusedRowCellValue, so the result depends on which row has focus at the time of the
        /// call.
        /// </summary>
        public static string GetStringValue(this GridView gv, string columnName, string defaultValue = "")
        {
            return gv.GetFocusedRowCellValue(columnName).ObjToString(defaultValue);
        }

        public static int GetIntValue(this GridView gv, string columnName, int defaultValue = 0)
        {
            return gv.GetFocusedRowCellValue(columnName).ToInt(defaultValue);
        }

        public static decimal GetDecimalValue(this GridView gv, string columnName, decimal defaultValue = 0)
        {
            return gv.GetFocusedRowCellValue(columnName).ToDecimal(defaultValue);
        }

        public static bool? GetBoolValue(this GridView gv, string columnName, bool? defaultValue = null)
        {
            return gv.GetFocusedRowCellValue(columnName).ToNullBool(defaultValue);
        }

        public static DateTime? GetDateValue(this GridView gv, string columnName, DateTime? defaultValue = null)
        {
            return DateTimeHelper.ToDateTime(gv.GetFocusedRowCellValue(columnName), defaultValue);
        }

        /// <summary>
        ///     类型字符串
        /// </summary>
        /// <param name="gv"></param>
        /// <param name="columnName"></param>
        /// <param name="isSelected"></param>
        /// <returns></returns>
        public static List<string> GetStringList(this GridView gv, string columnName, bool isSelected = false)
        {
            // When isSelected is false, the call binds to the two-parameter overload, because C#
            // prefers a candidate that needs no default argument; this method is therefore not
            // re-entered. When isSelected is true, only selected rows are read.
            return isSelected ? gv.GetStringSelectRowsList(columnName) : gv.GetStringList(columnName);
        }


        /// <summary>
        ///     返回字符串列表
        /// </summary>
        /// <param name="gv"></param>
        /// <param name="columnName"></param>
        /// <returns></returns>
        public static List<string> GetStringList(this GridView gv, string columnName)
        {
            List<string> list = new List<string>();
            // Walks row handles 0 through RowCount-1 and keeps only strings for which HasValue is
            // true, so cells "A", "", "B" give ["A", "B"].
            for (int i = 0; i < gv.RowCount; i++)

            {
                string id = gv.GetRowCellValue(i, columnName).ObjToString("");
                if (id.HasValue())
                {
                    list.Add(id);
                }
            }
            return list;
        }

        /// <summary>
        ///     返回数值列表
        /// </summary>
        /// <param name="gv"></param>
        /// <param name="columnName"></param>
        /// <returns></returns>
        public static List<decimal> GetDecimalList(this GridView gv, string columnName)
        {
            List<decimal> list = new List<decimal>();
            for (int i = 0; i < gv.RowCount; i++)

            {
                // Unlike the string and int lists, every row adds an entry here, with 0 passed as
                // the fallback, so the list has exactly RowCount items.
                decimal id = gv.GetRowCellValue(i, columnName).ToDecimal(0);
                list.Add(id);
            }
            return list;
        }

        /// <summary>
        ///     返回整数列表
        /// </summary>
        /// <param name="gv"></param>
        /// <param name="columnName"></param>
        /// <returns></returns>
        public static List<int> GetIntList(this GridView gv, string columnName)
        {
            List<int> list = new List<int>();
            for (int i = 0; i < gv.RowCount; i++)

            {
                // Only rows for which ToNullInt yields a value are added, so the list may be
                // shorter than RowCount.
                int? id = gv.GetRowCellValue(i, columnName).ToNullInt();
                if (id != null)
                {
                    list.Add(id.Value);
                }
            }
            return list;
        }


        public static List<int> GetIntSelectRowsList(this GridView gv, string columnName)
        {
            List<int> list = new List<int>();

            // Uses the selected row handles and keeps only ids greater than zero, so a cell that
            // converts to 0 or to a negative number is dropped.
            foreach (int rowIndex in gv.GetSelectedRows())
            {
                int id = gv.GetRowCellValue(rowIndex, columnName).ToInt();
                if (id > 0)
                {
                    list.Add(id);
                }
            }
            return list;
        }

        public static List<string> GetStringSelectRowsList(this GridView gv, string columnName)
        {
            List<string> list = new List<string>();

            // Same filter as GetStringList, applied to the selected rows only.
            foreach (int rowIndex in gv.GetSelectedRows())
            {
                string id = gv.GetRowCellValue(rowIndex, columnName).ObjToString("");
                if (id.HasValue())
                {
                    list.Add(id);
                }
            }
            return list;
        }

        /// <summary>
        ///     返回带标题数据表
        /// </summary>
        /// <param name="gv"></param>
        /// <param name="columnName"></param>
        /// <returns></returns>
        public static DataTable GetDataTableSelectRowsList(this GridView gv, string columnName, bool all = true)
        {
            // Returns a one-column string DataTable whose column is named columnName. With all
            // true, the values come from every row through GetStringList, not from the selection.
            // With all false, only the focused row's value is used, and a blank or whitespace
            // value such as "  " gives an empty table.
            DataTable tbl;
            List<string> list;
            if (all)
            {
                list = gv.GetStringList(columnName);
            }
            else
            {
                string s = gv.GetStringValue(columnName);
                list = new List<string>();
                if (!string.IsNullOrWhiteSpace(s))
                {
                    list.Add(s);
                }
            }

            tbl = new DataTable();
            tbl.Columns.Add(columnName, typeof(string));

            foreach (string s in list)
            {
                if (s.HasValue())
                {
                    DataRow row = tbl.NewRow();
                    row[columnName] = s;
                    tbl.Rows.Add(row);
                }
            }
            return tbl;
        }

        

        /// <summary>
        ///     返回选定的数值列表
        /// </summary>
        /// <param name="gv"></param>
        /// <param name="columnName"></param>
        /// <returns></returns>
        public static List<decimal> GetDecimalSelectRowsList(this GridView gv, string columnName)
        {
            List<decimal> list = new List<decimal>();

            foreach (int rowIndex in gv.GetSelectedRows())
            {
                // Every selected row adds an entry, with 0 as the conversion fallback.
                decimal id = gv.GetRowCellValue(rowIndex, columnName).ToDecimal(0);
                list.Add(id);
            }
            return list;
        }
        
        /// <summary>
        /// Writes only when ColumnByFieldName finds the column and otherwise does nothing, so
        /// SetValue, SetCheckBoxState and SetCheckBoxReverse are harmless for absent columns.
        /// </summary>
        public static void SetRowValue(this GridView gv, int rowIndex, string columnName, object value)
        {
            if (gv.Columns.ColumnByFieldName(columnName) != null)
            {
                gv.SetRowCellValue(rowIndex, columnName, value);
            }
        }

        public static void SetCheckBoxState(this GridView gv, string columnName, bool checkValue)
        {
            // Sets the cell in each row from handle 0 to RowCount-1 to checkValue.
            for (int i = 0; i < gv.RowCount; i++)

            {
                gv.SetRowValue(i, columnName, checkValue);
            }
        }
        public static void SetCheckBoxReverse(this GridView gv, string columnName)
        {
            for (int i = 0; i < gv.RowCount; i++)

            {
                // Flips each row's value. The read uses false as the fallback, so a cell that
                // yields the fallback is written back as true.
                gv.SetRowValue(i, columnName, !gv.GetBoolValue(i, columnName, false));
            }
        }

        /// <summary>
        ///     判断DataGridView是否存在某列
        /// </summary>
        /// <param name="value"></param>
        /// <param name="fieldName"></param>
        /// <returns></returns>
        public static bool Contains(this GridView value, string fieldName)
        {
            // Both sides are lower-cased, so "Code" matches a column whose FieldName is "CODE".
            string fName = fieldName.ToLower();
            return value.Columns.Where(e => e.FieldName.ToLower() == fName).Count() > 0;
        }


        #region 元数据相关

        /// <summary>
        ///     根据元数据刷新GRID
        /// </summary>
        /// <param name="dgv">表格</param>
        /// <param name="gItems">Grid元数据</param>
        public static void RefreshGrid(this GridView dgv, List<VGrid> gItems)
        {

            // Applies only entries whose FieldsName is non-empty and names an existing column;
            // other entries are skipped. A visible column gets ColWidth, or DefaultColWidth when
            // ColWidth is 0 (ColWidth 0 and DefaultColWidth 80 give 80). A hidden column is set to
            // Visible false and width 0.
            foreach (VGrid item in gItems)
            {
                if (item.FieldsName.HasValue() && dgv.Contains(item.FieldsName))
                {

                    GridColumn col = dgv.Columns[item.FieldsName];
                    if (col != null)
                    {
                        if (item.ColVisible)
                        {
                            col.Visible = item.ColVisible;
                            if (item.ColWidth != 0)
                            {
                                col.Width = item.ColWidth;
                            }
                            else
                            {
                                col.Width = item.DefaultColWidth;
                            }
                        }
                        else
                        {
                            col.Visible = false;
                            col.Width = 0;
                        }
                        // The integer metadata for alignment and sort mode is cast directly to
                        // DevExpress enums, so it must hold those enums' numeric values.
                        col.AppearanceHeader.Options.UseTextOptions = true;
                        col.AppearanceHeader.TextOptions.HAlignment = (DevExpress.Utils.HorzAlignment)item.ColumnHeaderHAlignment;
                        col.AppearanceCell.Options.UseTextOptions = true;
                        col.AppearanceCell.TextOptions.HAlignment = (DevExpress.Utils.HorzAlignment)item.ColumnCellHAlignment;
                        col.AppearanceCell.TextOptions.HAlignment = (DevExpress.Utils.HorzAlignment)item.ColumnCellHAlignment;
                        col.SortMode = (DevExpress.XtraGrid.ColumnSortMode)item.ColSortMode;

                        // A custom display format is applied only when ColDataType equals 3 and
                        // ColFormat is non-empty.
                        if (item.ColFormat.HasValue() && item.ColDataType == 3)
                        {
                            col.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
                            col.DisplayFormat.FormatString = item.ColFormat;
                        }


                        if (item.Frozen)
                        {
                            col.Fixed = FixedStyle.Left;
                        }
                        else
                        {
                            col.Fixed = FixedStyle.None;
                        }

                        col.OptionsColumn.AllowEdit = !item.Readonly;
                        col.OptionsColumn.ReadOnly = item.Readonly;

                        // An editable column gets the Info background and an editable tooltip. If
                        // it is also required (AllowEmpty false), its header turns red and the
                        // tooltip is replaced by the required-field text.
                        if (!item.Readonly)
                        {
                            col.AppearanceCell.BackColor = System.Drawing.SystemColors.Info;
                            col.ToolTip = "该单元格可编辑！";
                            if (!item.AllowEmpty)
                            {
                                col.AppearanceHeader.ForeColor = System.Drawing.Color.Red;
                                col.ToolTip = "该单元格为必填项，不允许为空！";
                            }
                        }
                    }

                }
            }
        }

        /// <summary>
        ///     初始化DataGridView
        /// </summary>
        /// <param name="dgv"></param>
        /// <param name="frozen"></param>
        /// <param name="gridItems">网格配置对象</param>
        /// <param name="oddRowBackColor">单双行背景色</param>
        public static void InitGridView(this GridView dgv, List<VGrid> gridItems, bool frozen = true, bool oddRowBackColor = true)
        {
            // These view options are set even when no settings entry exists and the method returns
            // early below.
            dgv.OptionsCustomization.AllowQuickHideColumns = false;
            dgv.OptionsView.ShowGroupPanel = false;
            dgv.OptionsMenu.EnableColumnMenu = false;
            dgv.OptionsView.ColumnAutoWidth = false;
            dgv.Appearance.HeaderPanel.Options.UseTextOptions = true;

            // The first entry flagged IsAllSetting supplies the view-wide options. Without such an
            // entry, no columns are cleared or created.
            VGrid entity = gridItems.Where(e => e.IsAllSetting).FirstOrDefault();
            if (entity == null)
            {
                return;
            }

            #region 基本设置

            // Existing columns, including any from an earlier call, are removed before the
            // metadata columns are added.
            dgv.Columns.Clear();

            dgv.OptionsCustomization.AllowSort = entity.AllowSort;

            // MultiSelect is only ever turned on here; a view already in multi-select stays so
            // when the entry's MultiSelect is false.
            if (entity.MultiSelect)
            {
                dgv.OptionsSelection.MultiSelect = entity.MultiSelect;
            }

            dgv.OptionsSelection.MultiSelectMode = (GridMultiSelectMode)entity.MultiSelectMode;

            dgv.OptionsBehavior.EditorShowMode = (DevExpress.Utils.EditorShowMode)entity.EditorShowMode;
            dgv.OptionsBehavior.EditingMode = (GridEditingMode)entity.EditingMode;
            dgv.OptionsBehavior.Editable = entity.Editable;

            if (oddRowBackColor)
            {
                dgv.Appearance.OddRow.BackColor = System.Drawing.Color.White;
                dgv.OptionsView.EnableAppearanceOddRow = true;
                //单双行有不同的背景色
                dgv.Appearance.EvenRow.BackColor = System.Drawing.Color.WhiteSmoke;
                dgv.OptionsView.EnableAppearanceEvenRow = true;
            }
            #endregion

            dgv.OptionsView.ShowFooter = entity.AllowShowSumRow; //显示合计行

            dgv.Appearance.FooterPanel.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;

            try
            {
                // Ordering by !IsAllSetting puts settings entries first, since false sorts before
                // true, and the stable OrderBy keeps the others in list order. The settings entry
                // also becomes a column.
                List<VGrid> items =
                    gridItems.OrderBy(e => !e.IsAllSetting).ToList();
                if (items.Count <= 0)
                {
                    return;
                }

                foreach (VGrid item in items)
                {
                    GridColumn col = new GridColumn();

                    if (item.CustomTitle.HasValue())
                    {
                        // CustomTitle, when present, takes precedence over Title for the caption.
                        col.Caption = item.CustomTitle.ToString().Trim();
                    }
                    else
                    {
                        col.Caption = item.Title.ToString().Trim();
                    }

                    if (item.ColVisible)
                    {
                        col.Visible = item.ColVisible;
                        if (item.ColWidth != 0)
                        {
                            col.Width = item.ColWidth;
                        }
                        else
                        {
                            col.Width = item.DefaultColWidth;
                        }
                    }
                    else
                    {
                        col.Width = 0;
                    }


                    // AliasesFieldsName, when present, becomes both FieldName and Name, so the
                    // column binds to the alias; RefreshGrid later looks columns up by FieldsName.
                    if (item.AliasesFieldsName.HasValue())
                    {
                        col.FieldName = item.AliasesFieldsName;
                        col.Name = item.AliasesFieldsName;
                    }
                    else
                    {
                        col.FieldName = item.FieldsName;
                        col.Name = item.FieldsName;
                    }

                    //设置左对齐右对齐
                    col.AppearanceHeader.Options.UseTextOptions = true;
                    col.AppearanceHeader.TextOptions.HAlignment = (DevExpress.Utils.HorzAlignment)item.ColumnHeaderHAlignment;

                    col.AppearanceCell.Options.UseTextOptions = true;
                    col.AppearanceCell.TextOptions.HAlignment = (DevExpress.Utils.HorzAlignment)item.ColumnCellHAlignment;
                    #region 设置合计

                    // A Sum summary is set only when both the entry and the view footer allow it;
                    // the footer flag comes from the settings entry. SumTitle becomes the display
                    // format unless it is empty or "0".
                    if (item.AllowShowSumRow && dgv.OptionsView.ShowFooter)
                    {
                        col.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
                        if (item.SumTitle.HasValue() && item.SumTitle != "0")
                        {
                            col.SummaryItem.DisplayFormat = item.SumTitle;
                        }
                    }


                    #endregion


                    col.AppearanceCell.TextOptions.HAlignment = (DevExpress.Utils.HorzAlignment)item.ColumnCellHAlignment;

                    col.SortMode = (DevExpress.XtraGrid.ColumnSortMode)item.ColSortMode;


                    if (item.ColFormat.HasValue() && item.ColDataType == 3)
                    {
                        col.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
                        col.DisplayFormat.FormatString = item.ColFormat;
                    }

                    // When frozen is false, Fixed is left at the new column's default and the
                    // entries' Frozen flags are ignored.
                    if (frozen)
                    {
                        if (item.Frozen)
                        {
                            col.Fixed = FixedStyle.Left;
                        }
                        else
                        {
                            col.Fixed = FixedStyle.None;
                        }
                    }


                    col.OptionsColumn.AllowEdit = !item.Readonly;
                    col.OptionsColumn.ReadOnly = item.Readonly;


                    dgv.Columns.Add(col);


                    // The editable and required styling comes after the column is added; it still
                    // applies because the same column object is changed.
                    if (!item.Readonly)
                    {
                        col.AppearanceCell.BackColor = System.Drawing.SystemColors.Info;
                        col.ToolTip = "该单元格可编辑！";
                        if (!item.AllowEmpty)
                        {
                            col.AppearanceHeader.ForeColor = System.Drawing.Color.Red;
                            col.ToolTip = "该单元格为必填项，不允许为空！";
                        }
                    }
                }

            }
            catch (Exception e)
            {
                // Any exception while columns are built is shown in a message box and swallowed,
                // and columns added before the failure stay in the view.
                XtraMessageBox.Show("初始化GRID时出错：" + e.Message, "错误", MessageBoxButtons.OK);
            }
        }
        

        #endregion

        #region 复制/粘贴/剪切

        /// <summary>
        ///     复制
        /// </summary>
        /// <param name="dgv"></param>
        public static void Copy(this GridView dgv)
        {
        }

        /// <summary>
        ///     剪切
        /// </summary>
        /// <param name="dgv"></param>
        public static void Cut(this GridView dgv)
        {
        }

        /// <summary>
        ///     粘贴
        /// </summary>
        /// <param name="dgv"></param>
        public static void Paste(this DataGridView dgv)
        {
        }

        #endregion

        #region 自动序号

        public static void SetIndicatorWidth(this GridView dgv, int width = 50)
        {
            // Sets the width of the row indicator area, 50 by default.
            dgv.IndicatorWidth = width;
        }

        /// <summary>
        /// Fills the row indicator during custom draw with a right-aligned number. Data rows show
        /// handle+1, so handle 0 shows "1". Negative handles from -1 to -999 show the raw handle on
        /// an AntiqueWhite background. Any other handle keeps its default text.
        /// </summary>
        public static void SetAutoIndicator(this GridView dgv, RowIndicatorCustomDrawEventArgs e)
        {
            string displayText;
            int indicatorRowHandle;

            e.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;

            if (e.Info.IsRowIndicator)
            {
                indicatorRowHandle = e.RowHandle + 1;
                displayText = indicatorRowHandle.ToString();
                if (e.RowHandle >= 0)
                {
                    e.Info.DisplayText = displayText;
                }
                else if (e.RowHandle < 0 && e.RowHandle > -1000)
                {
                    e.Info.Appearance.BackColor = System.Drawing.Color.AntiqueWhite;
                    e.Info.DisplayText = e.RowHandle.ToString();
                }
            }
        }

        #endregion

        #region 错误提示

        /// <summary>
        /// 提示用户修改
        /// </summary>
        /// <param name="dgv"></param>
        /// <param name="rowIndex"></param>
        /// <param name="fieldName"></param>
        /// <param name="customMsg"></param>
        public static void MsgBox(this GridView dgv, int rowIndex, string fieldName, string customMsg = "")
        {
            string caption;
            string msg;

            // The caption is empty when the field is absent. With rowIndex 2, caption "数量" and no
            // custom message, the text reads "行 3，第 数量 列发生了错误。"
            if (dgv.Contains(fieldName))
            {
                caption = dgv.Columns[fieldName].Caption;
            }
            else
            {
                caption = string.Empty;
            }

            if (!customMsg.HasValue())
            {
                msg = string.Empty;
            }
            else
            {
                msg = customMsg;
            }

            XtraMessageBox.Show(string.Format(
                "行 {0}，第 {1} 列发生了错误{2}。",
                (rowIndex + 1),
                caption,
                msg),
                "错误", MessageBoxButtons.OK);

            // Focus moves to the offending cell only when the column exists, after the message box
            // is closed.
            if (dgv.Contains(fieldName))
            {
                dgv.SelectCell(rowIndex, dgv.Columns[fieldName]);
            }
        }

        #endregion

        #region 汇总

        /// <summary>
        /// 设置汇总类型
        /// </summary>
        /// <param name="dgv">表格</param>
        public static void SetSummaryType(this GridView dgv, string columnNameTitle, params string[] columnNames)
        {
            // The footer is always turned on. The title column only gets the display format
            // "∑={0:N0}", not a summary type, and listed names that match no column are skipped.
            dgv.OptionsView.ShowFooter = true;
            if (dgv.Contains(columnNameTitle))
            {
                dgv.Columns[columnNameTitle].SummaryItem.DisplayFormat = "∑={0:N0}";
            }

            for (int i = 0; i < columnNames.Length; i++)
            {
                string columnName = columnNames[i];
                if (dgv.Contains(columnName))
                {
                    dgv.Columns[columnName].SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
                }
            }
        }

        #endregion

        /// <summary>
        /// Returns true when any band's Name equals bandsName with an ordinal, case-sensitive
        /// comparison.
        /// </summary>
        public static bool ContainsBands(this BandedGridView bd, string bandsName)
        {
            List<string> list = new List<string>();
            foreach (GridBand band in bd.Bands)
            {
                if (band.Columns.Count > 0)
                {
                    foreach (BandedGridColumn column in band.Columns)
                    {
                        list.Add(column.Name);
                    }
                }
                else
                {
                    list.Add(band.Name);
                }
            }

            if (bd.Bands.Where(e => e.Name == bandsName).Count() > 0)
            {
                return true;
            }
            return false;
        }
        
        public static bool IsRowVisible(this GridView dgv)
        {
            // True only when the last row, handle RowCount-1, is in the Visible state; on an empty
            // view the handle checked is -1.
            if (dgv.IsRowVisible(dgv.RowCount-1) == DevExpress.XtraGrid.Views.Grid.RowVisibleState.Visible)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Draws msg over the view area only when RowCount is 0, using a "楷体" font of fontSize,
        /// created on each call. The brush defaults to DarkOrange when fontColor is null, and the
        /// text rectangle is derived from the event bounds with small offsets.
        /// </summary>
        public static void SetCustomDrawEmptyForeground(
            this GridView dgv,
            DevExpress.XtraGrid.Views.Base.CustomDrawEventArgs e,
            string msg = "亲,没有数据了~",
            float fontSize = 12,
            System.Drawing.Brush fontColor = null)
        {

            //没有获取到数据的提示信息
            if (dgv.RowCount == 0)
            {
                System.Drawing.Font fot = new System.Drawing.Font("楷体", fontSize, System.Drawing.FontStyle.Regular);
                
                System.Drawing.Rectangle r = new System.Drawing.Rectangle(e.Bounds.Top+5, e.Bounds.Left+30, e.Bounds.Right - 5, e.Bounds.Height - 5);
                if (fontColor == null)
                {
                    fontColor = System.Drawing.Brushes.DarkOrange;
                }

                e.Graphics.DrawString(msg, fot, fontColor, r);
            }
        }
    }
}
