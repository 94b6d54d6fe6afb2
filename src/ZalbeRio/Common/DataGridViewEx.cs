/*
 * Extension methods for a WinForms DataGridView that move data in and out of the grid: clipboard
 * copy, cut and paste of tab-separated blocks, read-only toggling, a countdown column, export to a
 * DataTable, typed reads of a cell's Value or Tag, column value lists, row numbering, row lookup
 * and deletion, checkbox bulk edits, and list binding. The typed getters go through private
 * object-typed overloads. Each of these first checks that the column exists, then reads the cell
 * through GetCellValue, then converts the value with a Utils or DateTimeHelper helper. Most cell
 * writes go through SetRowValue, which skips unknown columns and replaces the cell's Tag. Cut and
 * Paste measure the clipboard block in the same way, from its tab and newline counts.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.Linq;
using System.Runtime.CompilerServices;
namespace ZalbeRio.Common
{
    public static class DataGridViewHelper
    {
        /// <summary>
        ///  设置datagridview合计行,必须为第一行
        /// </summary>
        /// <param name="dgv"></param>
        public static void SetTotal(this DataGridView dgv, Dictionary<string, decimal> items)
        {
            // Totals always go into row 0, so an empty grid has nowhere to put them. Each key
            // names a column and is written through SetRowValue, so keys with no matching column
            // are skipped, and each written cell's Tag is reset to null.
            if (dgv.Rows.Count == 0)
            {
                return;
            }
            // items must not be null, because foreach over a null dictionary throws.
            foreach (var item in items)
            {
                SetRowValue(dgv, 0, item.Key, item.Value);
            }
        }

        /// <summary>
        /// 复制datagridview 内的数据
        /// </summary>
        /// <param name="dgv"></param>
        public static void Copy(this DataGridView dgv)
        {
            // Puts the selected cells on the clipboard in the formats produced by the grid's
            // ClipboardCopyMode.
            Clipboard.SetDataObject(dgv.GetClipboardContent());
        }
        /// <summary>
        /// 剪切datagridview 内的数据
        /// </summary>
        /// <param name="dgv"></param>
        public static void Cut(this DataGridView dgv)
        {
            // Cut first copies the selection, then reads the clipboard text back to find out how
            // large a block of cells to blank.
            Clipboard.SetDataObject(dgv.GetClipboardContent());
            int i;
            int j;
            int rowCout;
            int colCount;
            int minRow;
            int minCol;
            //复制
            string pasteText = Clipboard.GetText();
            // With no text on the clipboard there is no block size to work from, so nothing is
            // cleared.
            if (string.IsNullOrEmpty(pasteText))
            {
                return;
            }
            rowCout = 0;
            colCount = 0;
            // Counts every tab and every newline in the text. For example, "a\tb\r\nc\td\r\n"
            // holds 2 tabs and 2 newlines.
            for (i = 0; i < pasteText.Length; i++)
            {
                if (pasteText.Substring(i, 1) == "\t")
                {
                    colCount++;
                }
                if (pasteText.Substring(i, 1) == "\n")
                {
                    rowCout++;
                }
            }
            // A trailing newline ends the last row instead of starting a new one, so rowCout
            // becomes the index of the last row. In the example, 2 becomes 1, giving rows 0 and 1.
            if (pasteText.Substring(pasteText.Length - 1, 1) == "\n")
            {
                rowCout--;
            }
            // The tabs are assumed to be spread evenly over the rows, so total tabs divided by row
            // count gives the index of the last column. In the example, 2 / 2 = 1, giving columns
            // 0 and 1.
            colCount /= (rowCout + 1);
            // The top-left corner of the selection anchors the block that is cleared.
            minRow = dgv.SelectedCells.Cast<DataGridViewCell>().Min(c => c.RowIndex);
            minCol = dgv.SelectedCells.Cast<DataGridViewCell>().Min(c => c.ColumnIndex);
            //剪切
            for (i = 0; i <= rowCout; i++)
            {
                for (j = 0; j <= colCount; j++)
                {
                    // Cells are set to an empty string, not null. The block must fit inside the
                    // grid, or the row or cell indexer throws.
                    dgv.Rows[minRow + i].Cells[minCol + j].Value = "";
                }
            }
        }

        /// <summary>
        ///  datagridview 粘帖剪贴板中的数据,从当前单元格开始
        /// </summary>
        /// <param name="dgv"></param>
        public static void Paste(this DataGridView dgv)
        {
            // Any exception while parsing or writing is caught and reported with a single message
            // box. This includes a block running past the last row or column, or having no current
            // cell. Cells written before the failure keep their new values.
            try
            {
                string pasteText = Clipboard.GetText();
                if (string.IsNullOrEmpty(pasteText))
                {
                    return;
                }
                int i, j;
                int colCount = 0;
                int rowCout = 0;
                // Uses the same counting as Cut: tabs per row give the last column index, and
                // newlines minus a trailing one give the last row index.
                for (i = 0; i < pasteText.Length; i++)
                {
                    if (pasteText.Substring(i, 1) == "\t")
                    {
                        colCount++;
                    }
                    if (pasteText.Substring(i, 1) == "\n")
                    {
                        rowCout++;
                    }
                }
                if (pasteText.Substring(pasteText.Length - 1, 1) == "\n")
                {
                    rowCout--;
                }
                colCount /= (rowCout + 1);
                // Holds the parsed block, (rowCout + 1) rows by (colCount + 1) columns, before
                // anything is written to the grid.
                object[,] cells = new object[rowCout + 1, colCount + 1];
                string data = "";
                for (int iRow = 0; iRow <= rowCout; iRow++)
                {
                    for (int iCol = 0; iCol <= colCount; iCol++)
                    {
                        // Every column except the last takes the text up to the next tab and then
                        // removes it. The last column takes the text up to "\r\n", or the whole
                        // remainder when no "\r\n" is left.
                        if (iCol != colCount)
                        {
                            data = pasteText.Substring(0, pasteText.IndexOf("\t"));
                            pasteText = pasteText.Substring(pasteText.IndexOf("\t") + 1);
                        }
                        else if (pasteText.IndexOf("\r\n") != -1)
                        {
                            data = pasteText.Substring(0, pasteText.IndexOf("\r\n"));
                        }
                        else
                        {
                            data = pasteText.Substring(0);
                        }
                        cells[iRow, iCol] = data;
                    }
                    // Moves past the next "\n" for the next row. Trace for "a\tb\r\nc\td": row 0
                    // gives "a" and "b", the text becomes "c\td", and row 1 gives "c" and "d".
                    pasteText = pasteText.Substring(pasteText.IndexOf("\n") + 1);
                }

                //粘贴
                int startColIndex = dgv.CurrentRow.Cells.IndexOf(dgv.CurrentCell);
                int startRowIndex = dgv.CurrentRow.Index;
                for (i = 0; i <= rowCout; i++)
                {
                    for (j = 0; j <= colCount; j++)
                    {
                        // Every value is written as the parsed string, whatever the column's
                        // ValueType is.
                        dgv.Rows[i + startRowIndex].Cells[j + startColIndex].Value = cells[i, j];
                    }
                }
            }
            catch
            {
                MessageBox.Show("复制数据失败!");
            }
        }



        /// <summary>
        /// 按照columnname设置 datagridview是否只读，可支持多个
        /// </summary>
        /// <param name="dgv"></param>
        /// <param name="realonly"></param>
        /// <param name="columnName"></param>
        public static void SetColumnReadonly(this DataGridView dgv, bool realonly, params string[] columnName)
        {
            foreach (DataGridViewColumn item in dgv.Columns)
            {
                // With no names given (null or an empty params array), the flag applies to every
                // column. Otherwise only columns whose Name exactly matches a given name change.
                // Names that match no column are ignored.
                if (columnName == null || columnName.Count() == 0)
                {
                    item.ReadOnly = realonly;
                    continue;
                }
                if (!columnName.Contains(item.Name))
                {
                    continue;
                }
                item.ReadOnly = realonly;
            }
        }



        /// <summary>
        /// 扩展datagridview控件倒计时
        /// </summary>
        /// <param name="dgv"></param>
        /// <param name="columnName"></param>
        /// <param name="targetColumnName"></param>
        public static void SetCountDownTime(this DataGridView dgv, string columnName, string targetColumnName, string noStartMessage, int days = 0)
        {
            string result;
            //开始时间
            DateTime? dt;
            // For each row, reads the start value from targetColumnName and converts it with
            // DateTimeHelper.ToDateTime, falling back to null. It then formats a countdown and
            // writes the text into columnName.
            foreach (DataGridViewRow item in dgv.Rows)
            {
                // 变为时间格式
                dt = DateTimeHelper.ToDateTime(GetCellValue(item, targetColumnName, false), null);
                // The day offset is applied only when a date was parsed. A negative days moves the
                // start earlier.
                if (dt != null && days != 0)
                {
                    dt = dt.Value.AddDays(days);
                }
                result = DateTimeHelper.GetCountDownDateString(dt, noStartMessage, out bool isOvertime);
                // Results equal to these two literals are wrapped by StrExt.GetColorHtmlValue with
                // a colour. Any other result is written unchanged.
                if (result == "OVERDUE_TEXT")
                {
                    result = StrExt.GetColorHtmlValue(result, "red");
                }
                else if (result == "WARNING_TEXT")
                {
                    result = StrExt.GetColorHtmlValue(result, "WARNING_COLOR");
                }
                // SetRowValue skips a missing columnName and clears the cell's Tag.
                SetRowValue(dgv, item.Index, columnName, result);
                // Unlike SetRowValue, this indexer needs columnName to exist. Selecting and then
                // deselecting leaves the cell unselected, whatever its state was before.
                dgv[columnName, item.Index].Selected = true;
                dgv[columnName, item.Index].Selected = false;
            }
        }

        /// <summary>
        /// 将Datetview 转化为Datatable
        /// </summary>
        /// <param name="dgv"></param>
        /// <returns></returns>
        public static DataTable ToDataTable(this DataGridView dgv, bool exportVisible = false)
        {

            try
            {
                DataTable dataTable = new DataTable();
                //添加表头
                for (int j = 0; j < dgv.Columns.Count; j++)
                {
                    // Hidden columns are left out unless exportVisible is true. So true exports
                    // every column, hidden ones included.
                    if (!exportVisible && !dgv.Columns[j].Visible)
                        continue;
                    DataColumn column = new DataColumn();
                    // The DataTable column name is the header text with "●" removed. Two headers
                    // that end up equal make Columns.Add throw a DuplicateNameException.
                    column.ColumnName = dgv.Columns[j].HeaderText.Replace("●", string.Empty);
                    try
                    {
                        // ValueType.ToString gives the full type name, such as "System.Decimal".
                        // The two markers are stripped from it, Boolean columns are typed as
                        // Int32, and Type.GetType resolves the remaining name.
                        string typeName = dgv.Columns[j].ValueType.ToString();
                        typeName = typeName.Replace("NULLABLE_PREFIX", string.Empty);
                        typeName = typeName.Replace("NULLABLE_SUFFIX", string.Empty);
                        if (typeName.Contains("System.Boolean"))
                            typeName = "System.Int32";
                        column.DataType = Type.GetType(typeName);
                    }
                    catch
                    {
                        // Any failure while resolving the type, such as a null ValueType, leaves
                        // the column typed as object.
                        column.DataType = typeof(object);
                    }
                    dataTable.Columns.Add(column);
                }

                //添加数据
                for (int i = 0; i < dgv.Rows.Count; i++)
                {
                    // Every entry in Rows becomes a DataRow, including the new-row placeholder
                    // when AllowUserToAddRows is on.
                    DataRow dr = dataTable.NewRow();
                    // ihead counts only exported columns, so it stays in step with the DataTable
                    // when grid columns are skipped.
                    int ihead = 0;
                    for (int j = 0; j < dgv.Columns.Count; j++)
                    {
                        if (!exportVisible && !dgv.Columns[j].Visible) continue;
                        if (dgv.Rows[i].Cells[j].Value == null)
                        {
                            // A null cell value becomes DBNull, which DataTable uses for missing
                            // values.
                            dr[ihead] = DBNull.Value;
                        }
                        else
                        {
                            dr[ihead] = dgv.Rows[i].Cells[j].Value;
                        }

                        ihead++;
                    }
                    dataTable.Rows.Add(dr);
                }

                return dataTable;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }




        /// <summary>
        /// 获取行,当前单元格的值
        /// </summary>
        /// <param name="row"></param>
        /// <param name="columnName"></param>
        /// <param name="defaultValue"></param>
        /// <param name="isTag"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)] static string GetStringValue(this object row, object columnName, string defaultValue = "", bool isTag = false)
        {
            // Casting to DataGridViewElement reaches the owning grid so the column name can be
            // checked first. A missing column returns an empty string. Otherwise the cell's Value
            // or Tag is converted by Utils.ObjectToString with "" as the fallback.
            if (!((DataGridViewElement)row).DataGridView.Columns.Contains((string)columnName))
            {
                return string.Empty;
            }
            return Utils.ObjectToString(GetCellValue((DataGridViewRow)row, (string)columnName, isTag), "");
        }


        /// <summary>
        /// Public form that reads the cell's Value as a string.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetStringValue(this DataGridViewRow row, string columnName, string defaultValue = "")
        {
            return GetStringValue((object)row, (object)columnName, string.Empty, false);
        }

        /// <summary>
        /// Public form that reads the cell's Tag as a string.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetStringTag(this DataGridViewRow row, string columnName, string defaultValue = "")
        {
            return GetStringValue((object)row, (object)columnName, string.Empty, true);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static int GetIntValue(this object row, object columnName, int defaultValue = 0, bool isTag = false)
        {
            // A missing column returns defaultValue. A value that fails conversion falls back to 0
            // inside Utils.ToInt.
            if (!((DataGridViewElement)row).DataGridView.Columns.Contains((string)columnName))
            {
                return defaultValue;
            }
            return Utils.ToInt(GetCellValue((DataGridViewRow)row, (string)columnName, isTag), 0);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int GetIntValue(this DataGridViewRow row, string columnName, int defaultValue = 0)
        {
            // Both public int readers pass 0, so a missing column and an unconvertible value both
            // come back as 0.
            return GetIntValue((object)row, (object)columnName, 0, false);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int GetIntTag(this DataGridViewRow row, string columnName, int defaultValue = 0)
        {
            return GetIntValue((object)row, (object)columnName, 0, true);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static decimal GetDecimalValue(this object row, object columnName, decimal defaultValue = 0, bool isTag = false)
        {
            // A missing column returns defaultValue. A value that fails conversion falls back to
            // decimal.Zero.
            if (!((DataGridViewElement)row).DataGridView.Columns.Contains((string)columnName))
            {
                return defaultValue;
            }
            return Utils.ToDecimal(GetCellValue((DataGridViewRow)row, (string)columnName, isTag), decimal.Zero);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static decimal GetDecimalValue(this DataGridViewRow row, string columnName, decimal defaultValue = 0)
        {
            // The caller's defaultValue is used only when the column is missing.
            return GetDecimalValue((object)row, (object)columnName, defaultValue, false);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static decimal GetDecimalTag(this DataGridViewRow row, string columnName, decimal defaultValue = 0)
        {
            return GetDecimalValue((object)row, (object)columnName, defaultValue, true);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        static DateTime? GetDateTimeValue(this object row, object columnName, DateTime? defaultValue = null, bool isTag = false)
        {
            // defaultValue serves both as the missing-column result and as the conversion
            // fallback.
            if (!((DataGridViewElement)row).DataGridView.Columns.Contains((string)columnName))
            {
                return defaultValue;
            }
            return DateTimeHelper.ToDateTime(GetCellValue((DataGridViewRow)row, (string)columnName, isTag), defaultValue);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static DateTime? GetDateTimeValue(this DataGridViewRow row, string columnName, DateTime? defaultValue = null)
        {
            return GetDateTimeValue((object)row, (object)columnName, defaultValue, false);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static DateTime? GetDateTimeTag(this DataGridViewRow row, string columnName, DateTime? defaultValue = null)
        {
            return GetDateTimeValue((object)row, (object)columnName, defaultValue, true);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static bool? GetBoolValue(this object row, object columnName, bool? defaultValue = null, bool isTag = false)
        {
            // defaultValue serves both as the missing-column result and as the fallback given to
            // Utils.ToNullBool.
            if (!((DataGridViewElement)row).DataGridView.Columns.Contains((string)columnName))
            {
                return defaultValue;
            }
            return Utils.ToNullBool(GetCellValue((DataGridViewRow)row, (string)columnName, isTag), defaultValue);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool? GetBoolValue(this DataGridViewRow row, string columnName, bool? defaultValue = null)
        {
            return GetBoolValue((object)row, (object)columnName, defaultValue, false);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool? GetBoolTag(this DataGridViewRow row, string columnName, bool? defaultValue = null)
        {
            return GetBoolValue((object)row, (object)columnName, defaultValue, true);
        }
        /// <summary>
        /// 读取 datagridviw 当前单元格内的值和tag值
        /// </summary>
        /// <param name="row"></param>
        /// <param name="columnName"></param>
        /// <param name="isTag">是否返回tag值</param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static object GetCellValue(this DataGridViewRow row, string columnName, bool isTag = false)
        {
            // Cells[columnName] throws for an unknown column. The private typed readers check
            // Columns.Contains before calling this.
            return isTag ? row.Cells[columnName].Tag : row.Cells[columnName].Value;
        }

        /// <summary>
        /// 读取 datagridview 当前单元格内的值和tag值
        /// </summary>
        /// <param name="dgv"></param>
        /// <param name="columnName"></param>
        /// <param name="isTag">是否返回tag值</param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static object GetCellValue(this DataGridView dgv, string columnName, bool isTag = false)
        {
            // With no current row there is no cell to read, so null is returned.
            if (dgv.CurrentRow == null)
            {
                return null;
            }
            return isTag ? dgv.CurrentRow.Cells[columnName].Tag : dgv.CurrentRow.Cells[columnName].Value;
        }




        /// <summary>
        /// 获取指定列信息
        /// </summary>
        /// <param name="dgv"></param>
        /// <param name="isTag"></param>
        /// <param name="columnName"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static List<string> GetColumnList(this object dgv, bool isTag, string columnName = "SerialNumber", bool isSelected = false)
        {
            List<string> result = new List<string>();
            // Reads the given column from every row as a string, either Value or Tag, and skips
            // null or whitespace results. With isSelected, only rows whose Selected flag is true
            // are kept, which depends on whole-row selection.
            foreach (DataGridViewRow item in ((DataGridView)dgv).Rows)
            {
                string value = string.Empty;
                if (isTag)
                {
                    value = item.GetStringTag(columnName);
                }
                else
                {
                    value = GetStringValue((object)item, (object)columnName, string.Empty, isTag);
                }
                // Blank values are left out, so the list can be shorter than the row count and
                // does not line up with row indexes.
                if (string.IsNullOrWhiteSpace(value)) continue;
                if (isSelected)
                {
                    if (item.Selected)
                    {
                        result.Add(value);
                    }
                }
                else
                {
                    result.Add(value);
                }
            }
            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static List<string> GetValueList(this DataGridView dgv, string columnName = "SerialNumber", bool isSelected = false)
        {
            return GetColumnList(dgv, false, columnName, isSelected);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static List<string> GetTagList(this DataGridView dgv, string columnName = "SerialNumber", bool isSelected = false)
        {
            return GetColumnList(dgv, true, columnName, isSelected);
        }



        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CreateDetailsCode(this DataGridView dgv, string columnName = "DetailsIndex", int length = 0)
        {
            // Writes 1-based row numbers into the column. A missing column means nothing is
            // written.
            if (!dgv.Columns.Contains(columnName))
            {
                return;
            }
            foreach (DataGridViewRow item in dgv.Rows)
            {
                // length 0 stores the number as an int. Otherwise it is a zero-padded string: row
                // index 4 with length 3 gives "005". PadLeft never truncates, so index 999 with
                // length 2 gives "1000".
                if (length == 0)
                {
                    item.Cells[columnName].Value = item.Index + 1;
                    continue;
                }
                item.Cells[columnName].Value = (item.Index + 1).ToString().PadLeft(length, '0');
            }

        }

        /// <summary>
        /// 根据值来设置指定行的某列
        /// </summary>
        /// <param name="rowIndex"></param>
        /// <param name="columnName"></param>
        /// <param name="value"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SetRowValue(this DataGridView dgv, int rowIndex, string columnName, object value, object tagValue = null)
        {
            // An unknown column is skipped silently. A row index out of range throws.
            if (!dgv.Columns.Contains(columnName))
            {
                return;
            }
            dgv.Rows[rowIndex].Cells[columnName].Value = value;
            // The Tag is always overwritten, so calling without tagValue clears any Tag already on
            // the cell.
            dgv.Rows[rowIndex].Cells[columnName].Tag = tagValue;
        }


        /// <summary>
        /// 根据字段与目标值查找行号,相等的行索引
        /// </summary>
        /// <param name="dgv"></param>
        /// <param name="columnName"></param>
        /// <param name="equalsValue"></param>
        /// <param name="isTag"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int GetRowIndex(this DataGridView dgv, string columnName, string equalsValue, bool isTag = false)
        {
            // result counts the rows passed before a match, so it equals the matching row's
            // position in Rows.
            int result = 0;
            bool bFind = false;
            foreach (DataGridViewRow item in dgv.Rows)
            {
                // Values are compared as strings with exact, case-sensitive equality. The first
                // matching row wins. Here GetCellValue throws if the column does not exist.
                if (Utils.ObjectToString(item.GetCellValue(columnName, isTag), "") == equalsValue)
                {
                    bFind = true;
                    break;
                }
                result++;
            }
            if (bFind)
            {
                return result;
            }
            // -1 means no row matched, including when the grid is empty.
            return -1;
        }

        /// <summary>
        /// 删除((光标上)DataGridView)的行
        /// </summary>
        /// <param name="deleteAll">是否删除全部</param> 
        /// <returns>
        /// true 删除的行 false 没有删除任何行true 删除的行 false 没有删除任何行
        /// </returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool DeleteRows(this DataGridView dgv, bool deleteAll = false)
        {
            int interval;
            int i;
            // interval is the index of the last row, where the backwards scan starts.
            interval = dgv.Rows.Count - 1;
            if (dgv.Rows.Count == 0)
            {
                // An empty grid gets a message and false, before any confirmation is asked.
                MessageBox.Show("错误: 非数据行不能被删除", "删除行", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return false;
            }

            //'询问用户是否真要删除
            if (MessageBox.Show("是否要删除这行?", "询问", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                return false;

            //删除所有行
            if (deleteAll)
            {
                // deleteAll removes every row without looking at the selection.
                dgv.Rows.Clear();
                return true;
            }
            // Scanning from the last row to the first means removing a row never shifts the index
            // of a row that is still to be checked.
            for (i = interval; i >= 0; i -= 1)
            {
                //如果行被选中，将其删除
                if (dgv.Rows[i].Selected)
                {
                    dgv.Rows.RemoveAt(i);
                }
            }
            // 返回TRUE 表示已经删除行
            return true;
        }


        /// <summary>
        /// 选中删除 打勾的列
        /// </summary>
        /// <param name="dgv"></param>
        /// <param name="columnName"></param>
        /// <param name="checkValue"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SetCheckBoxState(this DataGridView dgv, string columnName, bool checkValue)
        {
            foreach (DataGridViewRow row in dgv.Rows)
            {
                // Writes the same value to every row through SetRowValue. A missing column changes
                // nothing, and each cell's Tag is cleared.
                dgv.SetRowValue(row.Index, columnName, checkValue);
            }
        }


        /// <summary>
        /// 复选框 反选
        /// </summary>
        /// <param name="dgv"></param>
        /// <param name="columnName"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SetCheckBoxReverse(this DataGridView dgv, string columnName)
        {
            foreach (DataGridViewRow row in dgv.Rows)
            {
                // A value that reads as false, or falls back to false, becomes true, and a true
                // value becomes false.
                dgv.SetRowValue(row.Index, columnName, !row.GetBoolValue(columnName, false));
            }
        }


        /// <summary>
        /// 加载数据 仅需要datagridview 绑定的列名 与 实体名称列名相同有效
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="dgv"></param>
        /// <param name="items"></param>
        /// <param name="resetDataSource"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void LoadData<T>(this DataGridView dgv, List<T> items, bool resetDataSource = false)
        {
            if (resetDataSource)
            {
                // Clearing DataSource first detaches the old binding before the new list is
                // attached.
                dgv.DataSource = null;
            }
            // The list is wrapped in a SortableBindingList<T> and bound. Grid columns fill from
            // entity properties whose names match the columns' bound property names.
            var provider = new SortableBindingList<T>(items);
            dgv.DataSource = provider;
        }

    }
}
