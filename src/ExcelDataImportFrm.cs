/*
 * Imports rows from an Excel sheet shown in a grid into customer, supplier or product data, with
 * the target chosen by the module name passed to the constructor. On load it restores the last
 * file path from settings and calls LoadData. The open and reload buttons reload the grid, and the
 * check button runs CheckData. The import button walks every grid row, skips rows already marked
 * in the Checked column, and hands each remaining row to the importer for the module. Importers
 * and the loop share the progress bar: an importer that hides it signals the loop to stop, while a
 * visible bar lets the loop carry on past a failed row.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using System.Reflection;
using ZalbeRio.Common;
using ZalbeRio.BLL;
using ZalbeRio.Data;
using NPOI.HSSF.UserModel;

namespace RaldeRel
{
    /// <summary>
    /// Excel数据导入窗体
    /// </summary>
    public partial class ExcelDataImportFrm : BaseListFrm
    {
        /// <summary>
        /// Module name given to the constructor. The import loop compares it with the text of
        /// ModuleID.Customer, Supplier and Product to pick the importer, and it also appears in the
        /// window title, the help page name and the log entry.
        /// </summary>
        private string ModuleName;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel tssInfo;
        private System.Windows.Forms.ContextMenuStrip cmsMain;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem 剪切ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 复制ToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem 粘贴ToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem 删除行ToolStripMenuItem;
        private System.Windows.Forms.ToolStripContainer toolStripContainer1;
        private System.Windows.Forms.ToolStrip toolBar;
        private System.Windows.Forms.ToolStripButton tbtnOpenFile;
        private System.Windows.Forms.ToolStripButton tbtnReload;
        private System.Windows.Forms.ToolStripButton tbtnEditFile;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripButton tbtnCheck;
        private System.Windows.Forms.ToolStripButton tbtnImport;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton tbtnClose;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton tbtnHelp;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.SplitContainer spcMain;
        private System.Windows.Forms.PictureBox picHeader;
        /// <summary>
        /// Progress bar for the import loop. Besides showing progress, its Visible flag tells the
        /// loop whether an importer asked to abort (hidden) or to go on (visible).
        /// </summary>
        private System.Windows.Forms.ProgressBar pgr;
        private System.Windows.Forms.DataGridView dgv;
        private DevExpress.XtraEditors.CheckEdit chkAutoCode;
        private DevExpress.XtraEditors.LabelControl lblAutoCode;
        private DevExpress.XtraEditors.LabelControl lblFileName;
        private DevExpress.XtraEditors.TextEdit txtFileName;
        private DevExpress.XtraEditors.LabelControl lblTitle;
        private System.Windows.Forms.Timer timerLoad;

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="moduleName">导入的模块：ModuleID.Customer、ModuleID.Supplier 或 ModuleID.Product</param>
        public ExcelDataImportFrm(string moduleName)
        {
            InitializeComponent();
            ModuleName = moduleName;
        }

        /// <summary>
        /// Load
        /// </summary>
        private void ExcelDataImportFrm_Load(object sender, EventArgs e)
        {
            SetForm(false);
            SetForm(false);

            SetFromInfo(this, "数据导入助手 - " + ModuleName);
            tssInfo.Text = "请选择导入Excel设定文件。";

            //载入配置
            this.txtFileName.Text = CommonHelper.GetDefaultValue(SettingName.Default_ImportExcelFilePath);

            dgv.AllowUserToAddRows = false;
            hideGrid(this);
            // The grid is filled from the restored path at once, so the form opens showing the
            // last saved file when a path was stored.
            LoadData();
        }

        /// <summary>
        /// timerLoad_Tick
        /// </summary>
        private void timerLoad_Tick(object sender, EventArgs e)
        {
            // Disabling the timer on its first tick makes it fire only once each time it is
            // enabled.
            timerLoad.Enabled = false;
        }

        /// <summary>
        /// 选择文件
        /// </summary>
        private void tbtnOpenFile_Click(object sender, EventArgs e)
        {
            string s, dir;
            OpenFileDialog dlgOpen;

            s = this.txtFileName.Text.Trim();
            dir = string.Empty;
            if (s.HasValue())
            {
                dir = Path.GetDirectoryName(s);
            }

            dlgOpen = new OpenFileDialog();
            // The dialog starts in the folder of the current path; with an empty text box it gets
            // an empty initial folder.
            dlgOpen.InitialDirectory = (s == "") ? "" : dir;
            dlgOpen.Filter = "Excel文件|*.xls;*.xlsx";
            dlgOpen.RestoreDirectory = true;
            dlgOpen.FilterIndex = 1;
            // LoadData runs after the dialog whether it was confirmed or cancelled, so cancelling
            // reloads the file already named in the box.
            if (dlgOpen.ShowDialog() == DialogResult.OK)
            {
                this.txtFileName.Text = dlgOpen.FileName;
            }

            //载入数据
            LoadData();
        }
        /// <summary>
        /// 刷新数据。
        /// </summary>
        private void tbtnReload_Click(object sender, EventArgs e)
        {
            LoadData();
        }
        /// <summary>
        /// 编辑数据。
        /// </summary>
        private void tbtnEdit_Click(object sender, EventArgs e)
        {
            // After editing, the check button is turned on and import is turned off.
            tbtnCheck.Enabled = true;
            tbtnImport.Enabled = false;
        }

        private void tbtnEditFile_Click(object sender, EventArgs e)
        {
            tbtnImport.Enabled = false;
            tbtnEditFile.Enabled = false;
            tbtnImport.Enabled = false;

            // The import and edit-file buttons are switched off before the trimmed path is handed
            // to Utils.OpenBrowser.
            Utils.OpenBrowser(txtFileName.Text.Trim());
        }

        private void tbtnCheck_Click(object sender, EventArgs e)
        {
            CheckData();
        }

        private void tbtnHelp_Click(object sender, EventArgs e)
        {
            // The help page address is the product web site, "/", the module name and ".html". For
            // example, ModuleName "Customer" gives WebSite + "/Customer.html".
            OpenOfficialWebSite(ProductItem.WebSite + "/" + ModuleName + ".html");
        }



        private void tbtnImport_Click(object sender, EventArgs e)
        {
            int num;
            bool? IsOk;
            string _mn;

            try
            {
                //记住参数 
                CommonHelper.SetDefaultValue(SettingName.Default_ImportExcelFileAutoCode, chkAutoCode.Checked, "编辑工作表时是否自动填入系统编码。");

                // num2 counts every grid row visited, including skipped ones. num3 counts rows not
                // already marked Checked, which are the rows passed to an importer.
                int num2 = 0;
                int num3 = 0;
                int totalnum = this.dgv.Rows.Count;

                this.pgr.Show();
                // Maximum is set to the row count, and the bar advances by its Step once per row.
                this.pgr.Maximum = totalnum;
                this.pgr.Minimum = 0;
                this.pgr.Value = 0;
                this.pgr.Visible = true;
                this.Cursor = Cursors.WaitCursor;

                foreach (DataGridViewRow row in this.dgv.Rows)
                {
                    num2++;
                    this.pgr.PerformStep();
                    num = 0;

                    // Rows whose Checked cell is true are skipped, which is what ImportProductData
                    // sets after a successful save; a missing value reads as false.
                    IsOk = DataGridViewHelper.GetBoolValue(row, Column.Checked, false);
                    if (IsOk.Value)
                    {
                        continue;
                    }

                    num3++;
                    _mn = ModuleName;
                    // If ModuleName matches none of the three modules, num stays 0 but the bar is
                    // still visible. The row is then only counted and the loop goes on.
                    if (_mn == ModuleID.Customer.ToString())
                    {
                        num = ImportCustomerData(row, num2);
                    }
                    else if (_mn == ModuleID.Supplier.ToString())
                    {
                        num = ImportSupplierData(row, num2);
                    }
                    else if (_mn == ModuleID.Product.ToString())
                    {
                        num = ImportProductData(row, num2);
                    }

                    // The loop stops only when the importer returned 0 and also hid the progress
                    // bar. For example, ImportProductData returns 0 after a failed category add
                    // with the bar still visible, so the loop moves on. When the user declines to
                    // skip an error, it hides the bar and returns 0, so this check ends the import
                    // without the summary, the log entry or the grid reset.
                    if (num != 0 || this.pgr.Visible)
                    {
                        this.tssInfo.Text = "正在导入第" + num2 + "/" + totalnum + "行数据...";
                        continue;
                    }

                    this.Cursor = Cursors.Default;
                    this.pgr.Visible = false;
                    return;
                }

                // The summary reports num2 as total rows and num3 as the rows handed to an
                // importer; rows skipped as Checked are left out of num3.
                MsgBox("数据导入完成，共计" + num2 + "行，" + "成功导入" + num3 + "行", MsgType.Msg);

                hideGrid(this);

                this.Cursor = Cursors.Default;

                // The log entry records the same two totals under ActionType.Import.
                LogWrite(this, MethodInfo.GetCurrentMethod(), ActionType.Import, ModuleName + "共计" + num2 + "行，" + "成功导入" + num3 + "行");

                this.pgr.Hide();
                EnableGrid(this);
            }
            catch (Exception ex)
            {
                throw ex;
            }

        }

        /// <param name="row"></param>
        /// <returns>1：成功导入。0：导入失败。</returns>
        private int ImportProductData(DataGridViewRow row, int rowIndex)
        {
            string s_categoryname;
            TBaseCategoryInfo fmBase;

            ReturnInfo r;

            string s_no;
            string s_name;
            string s_suffix;
            string s_colorname;
            string s_colorid;
            string s_norm;

            string s_Sap;
            string s_fabric;
            string s_origin;

            decimal D_CostPrice;
            decimal D_SalePrice;
            decimal D_MinPrice;
            string s_Remark;

            string s_supplierNo;
            int i_Period;
            string s_itemNo;

            VBaseInfo fmColor;
            int i_colorId;
            VBaseInfo fmModel;

            TSupplier fmSupplier;

            s_categoryname = DataGridViewHelper.GetStringValue(row, Column.CategoryName, "");
            fmBase = new TBaseCategoryInfo();
            r = new ReturnInfo(1, "");

            //查询或新建分类
            fmBase = (TBaseCategoryInfo)BaseCategoryInfoManager.GetCategoryInfoByName(ModuleID.ProductCategory, s_categoryname);
            // A missing category is added by name. If the add returns a code other than 1, the row
            // is abandoned with a message and 0, and the bar stays visible so the loop continues.
            if (fmBase == null)
            {
                r = BaseCategoryInfoManager.Add(ModuleID.ProductCategory, s_categoryname, 0, true, false);
                if (r.Code != 1)
                {
                    MessageBox.Show("尝试导入分类数据时发生错误。");
                    return 0;
                }
            }
            // The category is read again after the add so fmBase carries the CategoryId used in
            // the final save.
            if (fmBase == null)
            {
                fmBase = (TBaseCategoryInfo)BaseCategoryInfoManager.GetCategoryInfoByName(ModuleID.ProductCategory, s_categoryname);
            }

            s_no = DataGridViewHelper.GetStringValue(row, Column.No, "");
            // With auto-code on, the sheet's code is replaced by ProductManager.GetNewCode(-1).
            // Otherwise an existing code only shows a message, and the row is still saved with
            // that code.
            if (chkAutoCode.Checked)
            {
                s_no = ProductManager.GetNewCode(-1);
            }
            else if (ProductManager.ExistsCode(-1, s_no))
            {
                MessageBox.Show("编号为：" + rowIndex + "的数据编码" + s_no + "已存在。");
            }

            s_name = DataGridViewHelper.GetStringValue(row, Column.Name, "");
            // A duplicate name is made distinct by appending an underscore and six characters from
            // GetRandomString. For example, "Shirt" becomes "Shirt_" followed by six characters.
            if (ProductManager.ExistsName(-1, s_name))
            {
                s_suffix = GetRandomString(6);
                s_name = string.Format("{0}_{1}", s_name, s_suffix);
            }

            s_colorname = DataGridViewHelper.GetStringValue(row, Column.ColorName, "");
            s_colorid = DataGridViewHelper.GetStringValue(row, Column.ColorId, "");
            s_norm = DataGridViewHelper.GetStringValue(row, Column.Norm, "");
            s_Sap = DataGridViewHelper.GetStringValue(row, Column.Sap, "");
            s_fabric = DataGridViewHelper.GetStringValue(row, Column.Fabric, "");
            s_origin = DataGridViewHelper.GetStringValue(row, Column.Origin, "");

            D_CostPrice = DataGridViewHelper.GetDecimalValue(row, Column.CostPrice, 0);
            D_SalePrice = DataGridViewHelper.GetDecimalValue(row, Column.SalePrice, 0);
            D_MinPrice = DataGridViewHelper.GetDecimalValue(row, Column.MinPrice, 0);

            s_Remark = DataGridViewHelper.GetStringValue(row, Column.Remark, "");
            s_supplierNo = DataGridViewHelper.GetStringValue(row, Column.SupplierNo, "");

            fmSupplier = null;
            // A supplier number that is given but not found is added and then read back; a failed
            // add abandons the row with 0. An empty number is still looked up. If no supplier
            // results, the default supplier or a new empty TSupplier is used, so fmSupplier is not
            // null at the save.
            if (s_supplierNo.HasValue())
            {
                fmSupplier = SupplierManager.Get(s_supplierNo);
                if (fmSupplier == null)
                {
                    r = SupplierManager.Add(s_supplierNo);
                    if (r.Code != 1)
                    {
                        MessageBox.Show("尝试导入供应商数据时发生错误。");
                        return 0;
                    }
                }
            }
            else
            {
                s_supplierNo = string.Empty;
            }
            if (fmSupplier == null)
            {
                fmSupplier = SupplierManager.Get(s_supplierNo);
            }
            if (fmSupplier == null)
            {
                fmSupplier = SupplierManager.GetDefault() ?? new TSupplier();
            }

            i_Period = DataGridViewHelper.GetIntValue(row, Column.Period, 0);
            s_itemNo = DataGridViewHelper.GetStringValue(row, Column.ItemNo, "");

            // A missing model is added without checking the result. If the second lookup still
            // finds none, the save gets model id 0 and the raw norm text.
            fmModel = BaseInfoManager.GetBaseInfoByName(ModuleID.ProductModel, s_norm);
            if (fmModel == null)
            {
                r = BaseInfoManager.Add(ModuleID.ProductModel, s_norm, true);
            }
            if (fmModel == null)
            {
                fmModel = BaseInfoManager.GetBaseInfoByName(ModuleID.ProductModel, s_norm);
            }

            // The color is looked up by the ColorId column but added and read back by the
            // ColorName column. i_colorId stays -1 if neither lookup yields a color, and a failed
            // add abandons the row with 0.
            fmColor = BaseInfoManager.GetBaseInfoByName(ModuleID.ProductColor, s_colorid);
            i_colorId = -1;
            if (fmColor == null)
            {
                r = BaseInfoManager.Add(ModuleID.ProductColor, s_colorname, true, false, 0);

                if (r.Code != 1)
                {
                    MessageBox.Show("尝试导入颜色数据时发生错误。");
                    return 0;
                }
            }
            else
            {
                i_colorId = fmColor.InfoId;
            }

            if (fmColor == null)
            {
                fmColor = BaseInfoManager.GetBaseInfoByName(ModuleID.ProductColor, s_colorname);
                if (fmColor != null)
                {
                    i_colorId = fmColor.InfoId;
                }
            }

            try
            {
                // Passes the gathered values to ImportTProduct. The literal false, 0 and true
                // arguments are the same for every imported product.
                r = ImportTProduct(fmBase.CategoryId, s_no, s_name, s_colorname, fmModel == null ? 0 : fmModel.InfoId, fmModel == null ? s_norm : fmModel.InfoName, i_colorId, s_colorid, s_Sap, s_fabric, s_origin, D_CostPrice, D_SalePrice, D_MinPrice, false, 0, true, s_Remark, fmSupplier.SupplierId, i_Period, s_itemNo);

                // On a failure code the user chooses what happens. Declining to skip resets the
                // cursor, hides the bar and returns 0, which stops the caller's loop. Accepting
                // falls through and returns 1 without marking the row.
                if (r.Code != 1 )
                {
                    if (!MsgBox("编号为：" + rowIndex.ToString() + "的数据导入时发生意外错误：\r\n" + r.Message + "\r\n是否要跳过该错误？", MsgType.Ask))
                    {
                        this.Cursor = Cursors.Default;
                        pgr.Hide();
                        return 0;
                    }
                }

                // Only a success code marks the row Checked, so a later import run skips it.
                if (r.Code == 1) DataGridViewHelper.SetRowValue(dgv, row.Index, Column.Checked, true);
                return 1;
            }
            catch (Exception ex)
            {
                // An exception also asks the user. Declining hides the bar so the loop stops,
                // while skipping leaves it visible; either way the row returns 0.
                if (!MsgBox("编号为：" + rowIndex + "的数据导入时发生意外错误：\r\n" + MethodInfo.GetCurrentMethod() + ex.Message, MsgType.Ask))
                {
                    this.Cursor = Cursors.Default;
                    pgr.Hide();
                }
                return 0;
            }
        }
    }
}
