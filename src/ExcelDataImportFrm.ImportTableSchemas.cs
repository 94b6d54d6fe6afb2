/*
 * Builds the column schemas for three import modules and runs the checks made against the grid
 * before import. GetImportDataTable picks one of three schema properties by module name, and each
 * property builds a new DataTable on every read. CheckDataTableColumnDataType compares the column
 * types in that schema with the value types of the grid's columns. ShowMsg reports a bad cell
 * value, hides the progress bar and moves grid focus to that cell, while IsAllowEmpty rejects an
 * empty value in a required column. The grid dgv, the status label tssInfo and the progress bar
 * pgr are form state shared by these methods.
 */
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using ZalbeRio.Common;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using System.ServiceModel;
using System.Data.Entity;
using NPOI.HSSF.Util;
using NPOI.HSSF.UserModel;
using NPOI.HSSF;
using NPOI.SS.UserModel;

namespace RaldeRel
{
    public partial class ExcelDataImportFrm : BaseListFrm
    {

        /// <summary>
        /// Maps a module name to its schema by exact string comparison against "产品库", "客户资料" and
        /// "供应商". Any other name returns the table created first, which has no columns.
        /// </summary>
        private System.Data.DataTable GetImportDataTable(String moduleName)
        {
            // Fallback result for an unrecognised module name; each matched branch replaces it.
            System.Data.DataTable dt = new System.Data.DataTable();
            if ("产品库" == moduleName)
            {
                dt = ProductDataTable;
            }
            else if ("客户资料" == moduleName)
            {
                dt = CustomerDataTable;
            }
            else if ("供应商" == moduleName)
            {
                dt = SupplierDataTable;
            }
            return dt;
        }

        /// <summary>
        /// 检查列值类型
        /// </summary>
        /// <param name="moduleName"></param>
        /// <returns></returns>
        private bool CheckDataTableColumnDataType(String moduleName)
        {
            // Each read of a schema property builds a new table, so this call builds the schema
            // once for the whole loop. Schema columns that the grid lacks are skipped, so only
            // columns present in both are type-checked.
            foreach (System.Data.DataColumn dc in GetImportDataTable(moduleName).Columns)
            {
                if (dgv.Columns.Contains(dc.ColumnName))
                {
                    // Requires exact type equality. For example, the Int32 schema column "序号"
                    // against a grid column whose ValueType is String fails here.
                    if (dc.DataType != dgv.Columns[dc.ColumnName].ValueType)
                    {
                        BaseFrm.MsgBox(String.Format("表格[{0}]的列[{1}]列的数据类型与后台（服务器）的数据列类型不一致，不能导入到服务器【请通知程序员解决此问题】", moduleName, dc.ColumnName), MsgType.Msg);
                        // Stops at the first mismatch, so each call reports only one offending
                        // column.
                        return false;
                    }
                }
            }
            // Also reached for an unknown module, because its fallback table has no columns to
            // check.
            return true;
        }





        /// <summary>
        /// 产品库-模块
        /// </summary>
        private System.Data.DataTable ProductDataTable
        {
            // Builds a fresh table on each get, so a caller can change the result without
            // affecting later reads. The order in which columns are added sets their order in
            // Columns.
            get
            {
                System.Data.DataTable dt = new System.Data.DataTable("产品库");
                System.Data.DataColumn dc;
                // "序号" is the only Int32 column in this schema; every other column is a string,
                // including the price columns.
                dc = new System.Data.DataColumn("序号", Type.GetType("System.Int32"));
                dc.AllowDBNull = false;
                dt.Columns.Add(dc);
                dc = new System.Data.DataColumn("供应商", typeof(String));
                dc.AllowDBNull = false;
                dc.DefaultValue = false;
                dt.Columns.Add(dc);
                dc = new System.Data.DataColumn("产品型号", typeof(String));
                dc.AllowDBNull = false;
                dt.Columns.Add(dc);
                dc = new System.Data.DataColumn("产品描述", typeof(String));
                dc.AllowDBNull = false;
                dt.Columns.Add(dc);
                dc = new System.Data.DataColumn("供应商料号", typeof(String));
                dc.AllowDBNull = false;
                dt.Columns.Add(dc);
                // The price columns hold text and are nullable, unlike the identifying columns
                // above them.
                dc = new System.Data.DataColumn("常规价", typeof(String));
                dc.AllowDBNull = true;
                dt.Columns.Add(dc);
                dc = new System.Data.DataColumn("最低价", typeof(String));
                dc.AllowDBNull = true;
                dt.Columns.Add(dc);
                dc = new System.Data.DataColumn("会员价", typeof(String));
                dc.AllowDBNull = true;
                dt.Columns.Add(dc);
                dc = new System.Data.DataColumn("批发价", typeof(String));
                dc.AllowDBNull = true;
                dt.Columns.Add(dc);
                // Columns that do not set AllowDBNull keep the DataColumn default, which permits
                // null.
                dc = new System.Data.DataColumn("备注", typeof(String));
                dt.Columns.Add(dc);
                dc = new System.Data.DataColumn("产品备注", typeof(String));
                dc.AllowDBNull = true;
                dt.Columns.Add(dc);
                dc = new System.Data.DataColumn("套装中含有数量", typeof(String));
                dt.Columns.Add(dc);
                dc = new System.Data.DataColumn("柜号", typeof(String));
                dt.Columns.Add(dc);
                dc = new System.Data.DataColumn("货架", typeof(String));
                dt.Columns.Add(dc);
                dc = new System.Data.DataColumn("列", typeof(String));
                dt.Columns.Add(dc);
                dc = new System.Data.DataColumn("层", typeof(String));
                dt.Columns.Add(dc);
                dc = new System.Data.DataColumn("区", typeof(String));
                dt.Columns.Add(dc);
                dc = new System.Data.DataColumn("库位", typeof(String));
                dt.Columns.Add(dc);
                return dt;
            }
        }
        /// <summary>
        /// 客户资料-模块
        /// </summary>
        private System.Data.DataTable CustomerDataTable
        {
            get
            {
                // Uses the same pattern as the product schema, with a new table on each read.
                // Every column except the final "备注" is marked non-nullable.
                System.Data.DataTable dt = new System.Data.DataTable("客户资料");
                System.Data.DataColumn dc;
                dc = new System.Data.DataColumn("序号", Type.GetType("System.Int32"));
                dc.AllowDBNull = false;
                dc.DefaultValue = false;
                dt.Columns.Add(dc);
                dc = new System.Data.DataColumn("客户名称", typeof(String));
                dc.AllowDBNull = false;
                dt.Columns.Add(dc);
                dc = new System.Data.DataColumn("客户备注", typeof(String));
                dc.AllowDBNull = false;
                dt.Columns.Add(dc);
                dc = new System.Data.DataColumn("是否必填", typeof(String));
                dc.AllowDBNull = false;
                dt.Columns.Add(dc);
                dc = new System.Data.DataColumn("客户编码", typeof(String));
                dc.AllowDBNull = false;
                dt.Columns.Add(dc);
                dc = new System.Data.DataColumn("联系人", typeof(String));
                dc.AllowDBNull = false;
                dt.Columns.Add(dc);
                dc = new System.Data.DataColumn("职务", typeof(String));
                dc.AllowDBNull = false;
                dt.Columns.Add(dc);
                dc = new System.Data.DataColumn("手机", typeof(String));
                dc.AllowDBNull = false;
                dt.Columns.Add(dc);
                dc = new System.Data.DataColumn("固话", typeof(String));
                dc.AllowDBNull = false;
                dt.Columns.Add(dc);
                dc = new System.Data.DataColumn("传真", typeof(String));
                dc.AllowDBNull = false;
                dt.Columns.Add(dc);
                dc = new System.Data.DataColumn("邮箱", typeof(String));
                dc.AllowDBNull = false;
                dt.Columns.Add(dc);
                dc = new System.Data.DataColumn("收货人", typeof(String));
                dc.AllowDBNull = false;
                dt.Columns.Add(dc);
                dc = new System.Data.DataColumn("收货人手机", typeof(String));
                dc.AllowDBNull = false;
                dt.Columns.Add(dc);
                dc = new System.Data.DataColumn("收货人固话", typeof(String));
                dc.AllowDBNull = false;
                dt.Columns.Add(dc);
                dc = new System.Data.DataColumn("地址", typeof(String));
                dc.AllowDBNull = false;
                dt.Columns.Add(dc);
                dc = new System.Data.DataColumn("收货地址", typeof(String));
                dc.AllowDBNull = false;
                dt.Columns.Add(dc);
                dc = new System.Data.DataColumn("备注", typeof(String));
                dc.AllowDBNull = true;
                dt.Columns.Add(dc);
                return dt;
            }
        }

        /// <summary>
        /// 供应商-模块
        /// </summary>
        private System.Data.DataTable SupplierDataTable
        {
            get
            {
                // After "序号", this schema has the supplier name and code, then the same contact,
                // delivery and remark columns as the customer schema, in the same order and with
                // the same nullability.
                System.Data.DataTable dt = new System.Data.DataTable("客户资料");
                System.Data.DataColumn dc;
                dc = new System.Data.DataColumn("序号", Type.GetType("System.Int32"));
                dc.AllowDBNull = false;
                dc.DefaultValue = false;
                dt.Columns.Add(dc);
                dc = new System.Data.DataColumn("供应商名称", typeof(String));
                dc.AllowDBNull = false;
                dt.Columns.Add(dc);
                dc = new System.Data.DataColumn("供应商编码", typeof(String));
                dc.AllowDBNull = false;
                dt.Columns.Add(dc);
                dc = new System.Data.DataColumn("联系人", typeof(String));
                dc.AllowDBNull = false;
                dt.Columns.Add(dc);
                dc = new System.Data.DataColumn("职务", typeof(String));
                dc.AllowDBNull = false;
                dt.Columns.Add(dc);
                dc = new System.Data.DataColumn("手机", typeof(String));
                dc.AllowDBNull = false;
                dt.Columns.Add(dc);
                dc = new System.Data.DataColumn("固话", typeof(String));
                dc.AllowDBNull = false;
                dt.Columns.Add(dc);
                dc = new System.Data.DataColumn("传真", typeof(String));
                dc.AllowDBNull = false;
                dt.Columns.Add(dc);
                dc = new System.Data.DataColumn("邮箱", typeof(String));
                dc.AllowDBNull = false;
                dt.Columns.Add(dc);
                dc = new System.Data.DataColumn("收货人", typeof(String));
                dc.AllowDBNull = false;
                dt.Columns.Add(dc);
                dc = new System.Data.DataColumn("收货人手机", typeof(String));
                dc.AllowDBNull = false;
                dt.Columns.Add(dc);
                dc = new System.Data.DataColumn("收货人固话", typeof(String));
                dc.AllowDBNull = false;
                dt.Columns.Add(dc);
                dc = new System.Data.DataColumn("地址", typeof(String));
                dc.AllowDBNull = false;
                dt.Columns.Add(dc);
                dc = new System.Data.DataColumn("收货地址", typeof(String));
                dc.AllowDBNull = false;
                dt.Columns.Add(dc);
                dc = new System.Data.DataColumn("备注", typeof(String));
                dc.AllowDBNull = true;
                dt.Columns.Add(dc);
                return dt;
            }
        }

        /// <summary>
        /// rowIndex is one-based as shown to the user, and the grid row is rowIndex - 1, so
        /// rowIndex 3 selects grid row 2. colName must name an existing grid column for the cell
        /// lookups below.
        /// </summary>
        private void ShowMsg(int rowIndex,string colName, object cellValue, string msg)
        {
            String errorMsg =
            "^_^第" + rowIndex + "行数据‘" + colName + "’列的值【" + cellValue + "】不正确^_^………" + msg;
            // The status bar shows only the row number. The full message, with the column and the
            // value, goes to the dialog.
            this.tssInfo.Text = "第" + rowIndex + "行数据出错啦……";
            // Hides the progress bar so that a run which stops on an error does not leave it
            // showing.
            pgr.Visible = false;
            BaseFrm.MsgBox(errorMsg, MsgType.Error);
            // Skips reselection when the grid is empty, because there is no row to index.
            if (dgv.Rows.Count != 0)
            {
                // Clears the current row's selection before moving focus, so only the offending
                // cell stays highlighted.
                dgv.Rows[dgv.CurrentRow.Index].Selected = false;
                // Makes the offending cell the grid's current cell so the user lands on the value
                // to correct.
                dgv.CurrentCell = dgv.Rows[rowIndex - 1].Cells[colName];
                dgv.Rows[rowIndex - 1].Cells[colName].Selected = true;
            }
        }

        /// <summary>
        /// 检查是否允许空
        /// </summary>
        /// <param name="notAllowColumns"></param>
        /// <param name="columnName"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        private bool IsAllowEmpty(List<String> notAllowColumns, String columnName, object value)
        {
            // Returns false only when the column is in the required list and HasValue rejects the
            // value. A column not in the list passes whatever its value. For example, with a
            // required list of ["客户名称"], an empty value in "客户名称" shows the message and returns
            // false.
            if (notAllowColumns.Contains(columnName) && !value.HasValue())
            {
                BaseFrm.MsgBox("【" + columnName + "】禁止空值", MsgType.Msg);
                return false;
            }
            // True means the value is acceptable, so callers go on when this returns true and stop
            // when it returns false.
            return true;
        }
    }
}
