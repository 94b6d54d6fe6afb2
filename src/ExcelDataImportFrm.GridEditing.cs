/*
 * Keeps one column of the import grid free of repeated values and handles the grid's editing menu.
 * Both duplicate checks scan the named column, rename the first repeat they find by appending a
 * random suffix, colour that row yellow, and then rescan through ExistsValue until no repeat is
 * left. The menu handlers pass the grid to shared cut, copy and paste helpers or remove the
 * current row. Mouse-down hands the grid and cmsMain to an inherited handler.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;
using NPOI.HSSF.UserModel;
using System.Data.SqlClient;

namespace RaldeRel
{
    public partial class ExcelDataImportFrm : BaseListFrm
    {
        /// <summary>
        /// Returns false when the column is missing or every value is already distinct. Returns
        /// true once a cell has been renamed; the rescan's own result is ignored because the first
        /// rename already decides the answer.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool ExistsValue(DataGridView dgv, string colName)
        {
            if (!dgv.Columns.Contains(colName))
            {
                return false;
            }
            List<string> values = new List<string>();
            foreach (DataGridViewRow row in dgv.Rows)
            {
                // Appending an empty string turns a null cell into empty text, so null cells are
                // compared as empty values.
                string value = row.Cells[colName].Value + "";
                if (!values.Contains(value))
                {
                    values.Add(value);
                    continue;
                }
                // The suffix is the first hyphen-separated group of a new GUID, eight hex digits.
                // For example, a second "A100" becomes something like "A100-3f2a9c1e".
                string suffix = string.Empty;
                Guid guid = Guid.NewGuid();
                string[] parts = guid.ToString().Split(new char[] { '-' });
                if (parts.Length != 5)
                {
                    int number = new Random().Next(99999);
                    suffix = number.ToString();
                }
                else
                {
                    suffix = parts[0];
                }
                row.Cells[colName].Value = string.Format("{0}-{1}", value, suffix);
                row.DefaultCellStyle.BackColor = Color.Yellow;
                // Renaming alters the rows being scanned, so the scan starts over. Each call fixes
                // one repeat: three equal cells take two renames and then one clean pass.
                ExistsValue(dgv, colName);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Same scan as ExistsValue but joins the suffix with an underscore. Later repeats are
        /// renamed by the ExistsValue rescan, so they get a hyphen instead.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool ExistsProductValue(DataGridView dgv, string colName)
        {
            if (!dgv.Columns.Contains(colName))
            {
                return false;
            }
            List<string> values = new List<string>();
            foreach (DataGridViewRow row in dgv.Rows)
            {
                string value = row.Cells[colName].Value + "";
                if (!values.Contains(value))
                {
                    values.Add(value);
                    continue;
                }
                string suffix = string.Empty;
                Guid guid = Guid.NewGuid();
                string[] parts = guid.ToString().Split(new char[] { '-' });
                if (parts.Length != 5)
                {
                    int number = new Random().Next(99999);
                    suffix = number.ToString();
                }
                else
                {
                    suffix = parts[0];
                }
                row.Cells[colName].Value = string.Format("{0}_{1}", value, suffix);
                row.DefaultCellStyle.BackColor = Color.Yellow;
                ExistsValue(dgv, colName);
                return true;
            }
            return false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void 剪切ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ZalbeRio.Common.DataGridViewHelper.Cut(dgv);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void 复制ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ZalbeRio.Common.DataGridViewHelper.Copy(dgv);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void 粘贴ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ZalbeRio.Common.DataGridViewHelper.Paste(dgv);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void 删除行ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Only the row holding the current cell is removed, even if more rows are selected.
            // With no current cell, the user sees a prompt instead.
            if (dgv.CurrentRow != null)
            {
                dgv.Rows.Remove(dgv.CurrentRow);
            }
            else
            {
                MessageBox.Show("请选择要删除的行。");
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void dgv_MouseDown(object sender, MouseEventArgs e)
        {
            // An empty grid gets no context-menu handling at all.
            if (dgv.Rows.Count == 0)
            {
                return;
            }
            // The empty array passes no extra menu items along with cmsMain.
            dgv_MouseDown(dgv, cmsMain, e, new ToolStripMenuItem[0]);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            // components is released only on an explicit Dispose, not when called from a
            // finaliser.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
