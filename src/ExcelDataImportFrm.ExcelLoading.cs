/*
 * Loads the Excel file named in txtFileName into the grid and drives the toolbar so data must be
 * checked before it can be imported. GetExcelData reads the sheet into a DataTable and puts a
 * false Column.Checked flag and a running Column.RowNo counter in front of it. LoadData binds that
 * table, then enables the buttons and stores the path as a default. Editing a cell or toggling
 * chkAutoCode re-enables tbtnCheck and disables tbtnImport, so a new check is needed after any
 * change.
 */
using DevExpress.XtraEditors;
using System;
using System.Data;
using System.Windows.Forms;
using ZalbeRio.Common;
using ZalbeRio.BLL;

namespace RaldeRel
{
    public partial class ExcelDataImportFrm : BaseListFrm
    {
        protected  override   void picHeader_Paint(object sender, PaintEventArgs e)
        {
            base.picHeader_Paint(sender, e);
        }

        /// <summary>
        /// Check is enabled only when the grid has rows, and Import is always disabled, because the
        /// auto-code choice changes what a check would report.
        /// </summary>
        private void chkAutoCode_CheckedChanged(object sender, EventArgs e)
        {
            if (this.dgv.Rows.Count > 0)
            {
                this.tbtnCheck.Enabled = true;
            }
            else
            {
                this.tbtnCheck.Enabled = false;
            }
            this.tbtnImport.Enabled = false;
        }

        private void dgv_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            this.tbtnCheck.Enabled = true;
            this.tbtnImport.Enabled = false;
        }

        /// <summary>
        /// Sets the starting button state before any file is loaded and restores the auto-code
        /// option from the saved setting, using false if it cannot be read.
        /// </summary>
        protected override void LoadDefaultData()
        {
            this.tbtnReload.Enabled = true;
            this.tbtnOpenFile.Enabled = true;
            this.tbtnEditFile.Enabled = false;
            this.tbtnCheck.Enabled = false;
            this.tbtnImport.Enabled = false;
            this.chkAutoCode.Checked = Utils.ToBool(CommonHelper.GetDefaultValue(SettingName.Default_ImportExcelFileAutoCode), false);
        }

        protected override void LoadData()
        {
            // A blank or missing path returns quietly, leaving the grid and buttons as they were.
            if (this.txtFileName.Text.Trim() == "")
            {
                return;
            }
            if (!System.IO.File.Exists(this.txtFileName.Text))
            {
                return;
            }

            //载入数据到dataGridView:
            DataTable dt = this.GetExcelData();
            // A null table means GetExcelData has already shown an error, so nothing is bound.
            if (dt == null)
            {
                return;
            }

            //如果加载数据成功后,才绑定:
            this.dgv.DataSource = dt;//加载datatable数据源
            // Columns 0 and 1 are the flag and counter columns that GetExcelData moved to the
            // front.
            this.dgv.Columns[0].Width = 50;
            this.dgv.Columns[1].Width = 60;
            this.tssInfo.Text = "数据已载入，请先验证再导入。";

            //判断状态:
            if (this.dgv.Rows.Count >= 1)
            {
                this.tbtnEditFile.Enabled = true;
                this.tbtnCheck.Enabled = true;
            }
            else
            {
                // With no rows, only Edit File is disabled; Check stays enabled in both branches.
                this.tbtnEditFile.Enabled = false;
                this.tbtnCheck.Enabled = true;
            }
            this.tbtnImport.Enabled = false;
            this.tbtnReload.Enabled = true;
            // The path is saved only after a successful load.
            CommonHelper.SetDefaultValue(SettingName.Default_ImportExcelFilePath, this.txtFileName.Text, String.Empty);
        }

        /// <summary>
        /// 获取excel数据.
        /// </summary>
        /// <returns></returns>
        private DataTable GetExcelData()
        {

            try
            {
                ExcelHelper excel = new ExcelHelper();
                DataTable dataTable = excel.Excel2DataTable(this.txtFileName.Text.Trim()); //调用方法:

                //为了统一化流程,暂时,在获取excel所有数据的时候,先插入2列,且依次为:
                //第一列:IsError(bool);是否有问题,
                //第二列:excel行号(int);
                dataTable.Columns.Add(new DataColumn(Column.Checked, System.Type.GetType("System.Boolean"))); //
                // SetOrdinal moves the newly added column from the end to position 0.
                dataTable.Columns[Column.Checked].SetOrdinal(0);//是否有问题

                dataTable.Columns.Add(new DataColumn(Column.RowNo, System.Type.GetType("System.Int32"))); //
                dataTable.Columns[Column.RowNo].SetOrdinal(1);//excel行号
                // The counter starts at 1 for the first data row, so the third DataRow gets RowNo
                // 3.
                int excelcolumnIndex = 1;//起始行,
                foreach (DataRow dr in dataTable.Rows)
                {
                    dr[Column.RowNo] = excelcolumnIndex;//第二列,excel 原始行号

                    dr[Column.Checked] = false;//第一列,判断是否有问题,

                    excelcolumnIndex++;
                }

                return dataTable;

            }
            catch (Exception e)
            {
                // The "file not found" case is recognised only by an exact match on the exception
                // message text.
                if (e.Message == "要转换的Excel文件不存在！")
                {

                    MsgBox("找不到Excel文件：" + this.txtFileName.Text, MsgType.Msg, null);
                }
                else
                {
                    MsgBox(e);
                }
            }
            // Reached only after an exception.
            return null;
        }
    }
}
