/*
 * Checks the rows loaded from an Excel sheet into the grid `dgv` before import, using rules chosen
 * by `ModuleName`. Each row is copied into a `DataTable` from `GetImportDataTable`. Along the way,
 * rows with codes already known to the database are either renamed with a suffix or rejected, and
 * codes repeated within the sheet are rejected. At the end the grid is rebound to the built table
 * and the toolbar buttons are switched for import. The first failing row stops the check with a
 * message and returns false. The cursor and progress bar are reset on every exit from the try
 * block.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using ZalbeRio;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using ZalbeRio.Common;
using System.Data.SqlClient;

namespace RaldeRel
{
    /// <summary>
    /// Excel导入 
    /// </summary>
    public partial class ExcelDataImportFrm : BaseListFrm
    {
        /// <summary>
        /// 验证导入的数据是否符合要求    
        /// </summary>        
        /// <returns></returns>
        private bool CheckData()
        {
            #region 验证正确性
            // These two early exits happen before the progress bar and wait cursor are set, so
            // nothing needs resetting; no message is shown here when the column type check fails.
            if (this.dgv.RowCount == 0)//无数据
            {
                MsgBox(GlobalClass.MESSAGEID.VALIDATE_RESULT_NORESULT, MsgType.Msg);
                return false;
            }
            if (CheckDataTableColumnDataType(ModuleName) == false)
            {
                return false;
            }
            #endregion

            // `num` is the 1-based number of the row being checked and ends as the total
            // processed. `num2` counts rows not flagged ISEX, i.e. the rows reported as
            // importable. `fieldName` and `value` sit outside the try so the catch can report
            // where it stopped.
            int rowCount = this.dgv.RowCount;
            bool result = false;
            string fieldName = "";
            int num = 0;
            int num2 = 0;
            object value = null;

            // `Maximum` equals the row count and `PerformStep` runs once per row, so the bar fills
            // exactly when the last row starts.
            this.pgr.Visible = true;
            this.pgr.BringToFront();
            this.pgr.Maximum = rowCount;//设置进度条的最大值
            this.pgr.Minimum = 0;
            this.pgr.Step = 1;
            this.Cursor = Cursors.WaitCursor;

            // These two lists hold code values already seen earlier in the sheet, compared as
            // strings; `value + ""` turns a null cell into an empty string instead of throwing.
            List<string> 验证是否存在List = new List<string>();
            List<string> 验证是否重复List = new List<string>();
            try
            {   
                // The columns of this table drive the inner loop, so only its columns are read
                // from the grid and checked.
                DataTable dtImport = this.GetImportDataTable(this.ModuleName);
                List<string> 必填列 = new List<string>();
                // A module name matching none of the cases adds no rows here, so `num2` stays 0,
                // the "验证完成" message is shown and the method still returns true.
                switch (ModuleName)
                {
                    case "Service_ReturnRepairNotice":
                        #region 验证
                        必填列.Add("TurnReceiveCode");
                        必填列.Add("OutFactoryCatalog");
                        //验证编号是否存在
                        if (this.ExistsValue(this.dgv, "TurnReceiveCode")==true)
                        { 
                            // Returning from inside the try still runs the finally block, which
                            // restores the cursor and hides the progress bar.
                            return false;
                        }
                        if (this.ExistsValue(this.dgv, "OutFactoryCatalog") == true)
                        {
                            return false;
                        }
                        //验证必填项，验证编码是否重复
                        foreach (DataGridViewRow row in this.dgv.Rows)
                        {
                           
                            // A fresh row is filled column by column and added to `dtImport` only
                            // after all its columns pass.
                            DataRow dr = dtImport.NewRow(); 
                            //验证数据是否正确
                            num++;
                            this.pgr.PerformStep();
                            // A row whose ISEX cell is true is still copied into the table but
                            // skips the database checks and is not counted in `num2`.
                            bool isEx = DataGridViewHelper.GetBoolValue(row, "ISEX",false).Value;//判断是否需要验证
                            foreach (DataColumn col in dtImport.Columns)
                            {
                                fieldName = col.ColumnName;
                                value = row.Cells[fieldName].Value;

                                // When `IsAllowEmpty` reports a problem with a required column,
                                // the whole check stops at this row.
                                if (this.IsAllowEmpty(必填列, fieldName, value) == false)
                                {
                                    return false;
                                }

                                if (this.dgv.Columns.Contains(fieldName))
                                {
                                    dr[fieldName] = value;

                                    // `continue` moves to the next column, so for an ISEX row the
                                    // in-sheet duplicate tracking below is skipped as well.
                                    if (isEx == true)
                                    {
                                        //无须验证此行数据
                                        continue;
                                    }

                                    // When the catalog already exists, the cell, `value` and the
                                    // new row all get an underscore and a suffix from
                                    // `GetCodeSuffix`, e.g. "C100" becomes "C100_" plus the
                                    // suffix. The renamed value is what the duplicate check below
                                    // records.
                                    if (fieldName == "OutFactoryCatalog")//编码已存在时重新生成
                                    {
                                        if (ExistsNoticeCatalog(-1, value.ToString()))
                                        {
                                            row.Cells[fieldName].Value = string.Format("{0}_{1}", value, GetCodeSuffix());
                                            value = row.Cells[fieldName].Value;
                                            dr[fieldName] = value;
                                        }
                                    }
                                    else if (fieldName == "TurnReceiveCode")//验证编码是否存在
                                    {
                                        // An existing TurnReceiveCode is rejected only when
                                        // automatic coding is off; with it on, the code is
                                        // accepted as it stands.
                                        if (this.chkAutoCode.Checked == false && ExistsNoticeCode(-1, value.ToString()))
                                        {
                                            ShowMsg(num, fieldName, value, string.Format(GlobalClass.MESSAGEID.VALIDATE_WFALT_ALREADY, fieldName, value));
                                            return false;
                                        }
                                    }
                                }

                                // Argument {1} is the total and {0} the current row, so row 4 of
                                // 10 reads "一共10行数据,正在验证第4行数据!".
                                this.ttsInfo.Text = string.Format("一共{1}行数据,正在验证第{0}行数据!", num, rowCount);

                                // TurnReceiveCode and OutFactoryCatalog are tracked in separate
                                // lists in this case. If rows 1 and 3 both carry "T1", the check
                                // stops at row 3.
                                if (fieldName == "TurnReceiveCode")//验证编码是否重复
                                {
                                    if (验证是否存在List.Contains(value + ""))
                                    {
                                        ShowMsg(num, fieldName, value, "编码已经在Excel存在!");
                                        return false;
                                    }
                                    验证是否存在List.Add(value + "");
                                }
                                if (fieldName == "OutFactoryCatalog")//验证编码是否重复
                                {
                                    if (验证是否重复List.Contains(value + ""))
                                    {
                                        ShowMsg(num, fieldName, value, "编码已经在Excel存在!");
                                        return false;
                                    }
                                    验证是否重复List.Add(value + "");
                                }
                            }
                            // Only rows that went through validation count toward the importable
                            // total.
                            if (isEx == false)
                            {
                                num2++;
                            }
                            dtImport.Rows.Add(dr);
                        }
                        #endregion
                        break;

                    // Only OutFactoryCatalog is checked in this case. With automatic coding on, a
                    // catalog already in the database is renamed. With it off, the value must pass
                    // `IsValidCode` and must not already exist.
                    case "Service_ReturnRepairNoticeNew":
                        #region 验证
                        必填列.Add("OutFactoryCatalog");
                        必填列.Add("OutFactoryCatalog");
                        //验证编号是否存在
                        if (this.ExistsValue(this.dgv, "OutFactoryCatalog") == true)
                        {
                            return false;
                        }
                        if (this.ExistsValue(this.dgv, "OutFactoryCatalog") == true)
                        {
                            return false;
                        }
                        //验证必填项，验证编码是否重复
                        foreach (DataGridViewRow row in this.dgv.Rows)
                        {

                            DataRow dr = dtImport.NewRow();
                            //验证数据是否正确
                            num++;
                            this.pgr.PerformStep();
                            bool isEx = DataGridViewHelper.GetBoolValue(row, "ISEX", false).Value;//判断是否需要验证
                            foreach (DataColumn col in dtImport.Columns)
                            {
                                fieldName = col.ColumnName;
                                value = row.Cells[fieldName].Value;

                                if (this.IsAllowEmpty(必填列, fieldName, value) == false)
                                {
                                    return false;
                                }

                                if (this.dgv.Columns.Contains(fieldName))
                                {
                                    dr[fieldName] = value;

                                    if (isEx == true)
                                    {
                                        //无须验证此行数据
                                        continue;
                                    }

                                    // With automatic coding on, only existing catalogs are
                                    // renamed, and the new value replaces `value` and the row's
                                    // field before the duplicate tracking runs.
                                    if (fieldName == "OutFactoryCatalog" && this.chkAutoCode.Checked)//编码已存在时重新生成
                                    {
                                        if (ExistsNewNoticeCatalog(-1, value.ToString()))
                                        {
                                            row.Cells[fieldName].Value = string.Format("{0}_{1}", value, GetCodeSuffix());
                                            value = row.Cells[fieldName].Value;
                                            dr[fieldName] = value;
                                        }
                                    }
                                    else if (fieldName == "OutFactoryCatalog")//验证编码是否存在
                                    {
                                        if (this.chkAutoCode.Checked == false)
                                        {
                                            // The format check runs before the database lookup, so
                                            // a malformed code is reported as a format error even
                                            // if it also exists.
                                            if (IsValidCode(value) == false)
                                            {
                                                ShowMsg(num, fieldName, value, string.Format("{0}的值{1}格式不正确!", fieldName, value));
                                                return false;
                                            }
                                            if (ExistsNewNoticeCode(-1, value.ToString()))
                                            {
                                                ShowMsg(num, fieldName, value, string.Format(GlobalClass.MESSAGEID.VALIDATE_WFALT_ALREADY, fieldName, value));
                                                return false;
                                            }
                                        }
                                    }
                                }

                                this.ttsInfo.Text = string.Format("一共{1}行数据,正在验证第{0}行数据!", num, rowCount);

                                // Both lists receive the same OutFactoryCatalog values in this
                                // case, so a repeat within the sheet is caught here and stops the
                                // check.
                                if (fieldName == "OutFactoryCatalog")//验证编码是否重复
                                {
                                    if (验证是否存在List.Contains(value + ""))
                                    {
                                        ShowMsg(num, fieldName, value, "编码已经在Excel存在!");
                                        return false;
                                    }
                                    验证是否存在List.Add(value + "");
                                }
                                if (fieldName == "OutFactoryCatalog")//编码重复时重新生成
                                {
                                    if (验证是否重复List.Contains(value + ""))
                                    {
                                        // Only the grid cell gets the hyphen suffix here; `value`
                                        // and the row built for `dtImport` keep the value assigned
                                        // earlier.
                                        row.Cells[fieldName].Value = string.Format("{0}-{1}", value, GetCodeSuffix());
                                    }
                                    验证是否重复List.Add(value + "");
                                }
                            }
                            if (isEx == false)
                            {
                                num2++;
                            }
                            dtImport.Rows.Add(dr);
                        }
                        #endregion
                        break;

                    // Unlike the other two cases, no `IsAllowEmpty` check runs here, so an empty
                    // OutFactoryCatalog is not rejected by a required-column rule.
                    case "Service_ReturnRepairNoticeOut":
                        #region 验证
                        必填列.Add("OutFactoryCatalog");
                        必填列.Add("OutFactoryCatalog");
                        //验证编号是否存在
                        if (this.ExistsValue(this.dgv, "OutFactoryCatalog") == true)
                        {
                            return false;
                        }
                        if (this.ExistsValue(this.dgv, "OutFactoryCatalog") == true)
                        {
                            return false;
                        }
                        //验证编码是否重复
                        foreach (DataGridViewRow row in this.dgv.Rows)
                        {

                            DataRow dr = dtImport.NewRow();
                            //验证数据是否正确
                            num++;
                            this.pgr.PerformStep();
                            bool isEx = DataGridViewHelper.GetBoolValue(row, "ISEX", false).Value;//判断是否需要验证
                            foreach (DataColumn col in dtImport.Columns)
                            {
                                fieldName = col.ColumnName;
                                value = row.Cells[fieldName].Value;

                                if (this.dgv.Columns.Contains(fieldName))
                                {
                                    dr[fieldName] = value;

                                    if (isEx == true)
                                    {
                                        //无须验证此行数据
                                        continue;
                                    }

                                    // When automatic coding is on, a catalog that
                                    // `ExistsOutNoticeCatalog` finds gets an underscore suffix,
                                    // and the renamed value is written to the new row.
                                    if (fieldName == "OutFactoryCatalog" && this.chkAutoCode.Checked)//编码已存在时重新生成
                                    {
                                        if (ExistsOutNoticeCatalog(-1, value.ToString()))
                                        {
                                            row.Cells[fieldName].Value = string.Format("{0}_{1}", value, GetCodeSuffix());
                                            value = row.Cells[fieldName].Value;
                                            dr[fieldName] = value;
                                        }
                                    }
                                    else if (fieldName == "OutFactoryCatalog")//验证编码是否存在
                                    {
                                        // When automatic coding is off, a code that
                                        // `ExistsOutNoticeCode` finds already in the database
                                        // stops the check.
                                        if (this.chkAutoCode.Checked == false && ExistsOutNoticeCode(-1, value.ToString()))
                                        {
                                            ShowMsg(num, fieldName, value, string.Format(GlobalClass.MESSAGEID.VALIDATE_WFALT_ALREADY, fieldName, value));
                                            return false;
                                        }
                                    }
                                }

                                this.ttsInfo.Text = string.Format("一共{1}行数据,正在验证第{0}行数据!", num, rowCount);

                                // A value already recorded from an earlier row of the sheet stops
                                // the check at the current row.
                                if (fieldName == "OutFactoryCatalog")//验证编码是否重复
                                {
                                    if (验证是否存在List.Contains(value + ""))
                                    {
                                        ShowMsg(num, fieldName, value, "编码已经在Excel存在!");
                                        return false;
                                    }
                                    验证是否存在List.Add(value + "");
                                }
                                if (fieldName == "OutFactoryCatalog")//编码重复时重新生成
                                {
                                    if (验证是否重复List.Contains(value + ""))
                                    {
                                        row.Cells[fieldName].Value = string.Format("{0}_{1}", value, GetCodeSuffix());
                                        value = row.Cells[fieldName].Value;
                                    }
                                    验证是否重复List.Add(value + "");
                                }
                            }
                            if (isEx == false)
                            {
                                num2++;
                            }
                            // Rows are added whether or not they were flagged ISEX, so the rebound
                            // grid shows every sheet row.
                            dtImport.Rows.Add(dr);
                        }
                        #endregion
                        break;
                }

                // Rebinding replaces the grid's source with the built table, so renamed catalogs
                // appear in the grid as they will be imported.
                this.dgv.DataSource = dtImport;
                this.Cursor = Cursors.Default;
                this.pgr.Visible = false;

                // Import and file editing are enabled and Check disabled only when at least one
                // row counts as importable. For example, 10 rows with 3 flagged ISEX read
                // "一共10行数据,可以导入7行数据!".
                if (num2 > 0)
                {
                    this.tbtnEditFile.Enabled = true;
                    this.tbtnImport.Enabled = true;
                    this.tbtnCheck.Enabled = false;
                    MsgBox(string.Concat("一共", num, "行数据,可以导入", num2, "行数据!"), MsgType.Msg);
                }
                else
                {
                    MsgBox(string.Concat("验证完成,一共", num, "行数据,可导入数据为", num2, "行!"), MsgType.Msg);
                }

                // Reached only when every row passed or was skipped, and no early return or
                // exception happened.
                result = true;
            }
            catch (Exception ex)
            {
                // The row number, field and value reported are those in use when the exception was
                // thrown.
                ShowMsg(num, fieldName, value, ex.Message);
                result = false;
            }
            finally
            {
                // Runs on success, early return and exception alike, so the form never stays in
                // its busy state.
                this.Cursor = Cursors.Default;
                this.pgr.Visible = false;
                this.pgr.Value = 0;
            }
            // True only when the try block finished normally; an early return inside the switch
            // has already returned false.
            return result;
        }
    }
}
