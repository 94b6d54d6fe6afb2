/*
 * A dialog that adds a report file to a module, or edits the title and printer settings of an
 * existing report. The constructor used picks the mode: a source file name means add, a report id
 * means edit. On load the form fills the printer list and the fields. The import button then runs
 * UpdateData for add or UpdateModify for edit. After a successful save the form raises
 * DataChanged, shows a message, writes a log entry and closes.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.Utils;
using System.Reflection;
using ZalbeRio.BLL;
using ZalbeRio.Common;
using System.Drawing.Printing;

namespace RaldeRel
{
    public partial class ReportAddFrm : BaseFrm
    {
        /// <summary>
        /// Preset path shown in add mode. When it is empty, UpdateData logs the first of its two
        /// action labels.
        /// </summary>
        private string SourceFileName = "";
        private ZalbeRio.Data.TModule CurrentModuleItem = null;
        private int? ReportId = null; //如果为null则是增加，不为null则为修改

        public ReportAddFrm(ZalbeRio.Data.TModule moduleItem, string sourceFileName)
        {
            InitializeComponent();
            CurrentModuleItem = moduleItem;
            SourceFileName = sourceFileName;
        }

        public ReportAddFrm(ZalbeRio.Data.TModule moduleItem, int reportId)
        {
            InitializeComponent();
            CurrentModuleItem = moduleItem;
            ReportId = reportId;
        }
        /// <summary>
        /// Backing delegate for DataChanged. The custom accessors only combine and remove handlers,
        /// so OnChanged invokes this field directly.
        /// </summary>
        private DataChangedEventHandler bak;
        public event DataChangedEventHandler DataChanged
        {
            add
            {
                bak += value;
            }
            remove
            {
                bak -= value;
            }
        }

        private void ReportAddFrm_Load(object sender, EventArgs e)
        {
            SetFromInfo(this, CurrentModuleItem.Title);
            LoadDefaultData();
        }

        /// <summary>
        /// A null or non-positive id counts as add. The form closes only when the save returns
        /// true, so a failed check or save keeps the dialog open for correction.
        /// </summary>
        private void btnImport_Click(object sender, EventArgs e)
        {
            if (!ReportId.HasValue || ReportId <= 0)
            { //增加
                if (UpdateData()) Close();
            }
            else
            { //修改
                if (UpdateModify()) Close();
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void txtFile_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            var openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            string fileName = "";

            openFileDialog1.Filter = @"报表文件（*.grf）|*.grf";
            // Cancelling the dialog leaves fileName empty, so the text box is cleared instead of
            // keeping the previous path.
            if (openFileDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                fileName = openFileDialog1.FileName;
            }

            txtFile.Text = fileName;
        }

        /// <summary>
        /// The printer list is filled before either mode runs. In edit mode a missing record shows
        /// a message and returns, leaving the title and file fields empty.
        /// </summary>
        private void LoadDefaultData()
        {
            //显示打印机列表
            foreach (var printer in GetLocalPrinters())
            {
                lstPrinter.Items.Add(printer);
            }

            txtModuleID.Text = string.Format("所属模块：{0}({1})", CurrentModuleItem.Title, CurrentModuleItem.ModuleId);
            if (ReportId.HasValue && ReportId > 0)
            { //修改
                var moduleItem = ReportManager.Get(ReportId.Value);
                if (moduleItem == null)
                {
                    MsgBox("报表数据不存在！");
                    return;
                }
                txtTitle.Text = moduleItem.Title;
                txtFile.Text = moduleItem.ReportName;
                // The file cannot change in edit mode because UpdateModify only sends the title
                // and printer settings.
                txtFile.Enabled = false;
                chkDefaultPrinter.Checked = moduleItem.IsDefaultPrinter;
                txtPrinterName.Text = moduleItem.PrinterName;
            }
            else
            { //增加
                txtTitle.Text = CurrentModuleItem.Title;
                txtFile.Text = SourceFileName;
                txtFile.Enabled = true;

                txtTitle.Focus();
                txtTitle.Select();
            }
        }

        /// <summary>
        /// A printer name is required unless the default-printer box is checked. Any return value
        /// from ReportManager.Update other than 1 counts as failure.
        /// </summary>
        private bool UpdateModify()
        {
            var name = txtTitle.Text.Trim();

            if (!chkDefaultPrinter.Checked && string.IsNullOrEmpty(txtPrinterName.Text))
            {
                MsgBox("请选择打印机！");
                return false;
            }

            if (ReportManager.Update(ReportId.Value, name, chkDefaultPrinter.Checked, txtPrinterName.Text.Trim()) != 1)
            {
                MsgBox("保存失败！");
                return false;
            }

            OnChanged(new DataEventArgs(true, null));
            MsgBox("保存成功！");
            // Placeholder {3} takes the edit label and {2} is empty, because editing never stores
            // a new file.
            LogWrite(this, MethodBase.GetCurrentMethod(), ActionType.Import, string.Format("{0}：{3}报表'{1}'{2}", CurrentModuleItem.Title, txtTitle.Text, string.Empty, "修改"));
            return true;
        }

        /// <summary>
        /// Checks run in order: non-blank title, file exists, .grf extension (compared in lower
        /// case), then no duplicate title within the module. The file is read into bytes only after
        /// every check passes.
        /// </summary>
        private bool UpdateData()
        {
            var name = txtTitle.Text.Trim();
            var filePath = txtFile.Text;

            if (string.IsNullOrWhiteSpace(name))
            {
                MsgBox("请输入'" + lblRptTitle.Text + "'！");
                txtTitle.Focus();
                txtTitle.SelectAll();
                return false;
            }

            if (!System.IO.File.Exists(filePath))
            {
                MsgBox(lblRptFile.Text + "不存在！");
                txtFile.Focus();
                return false;
            }
            else if (!filePath.ToLower().EndsWith(@".grf"))
            {
                MsgBox("请选择grf报表文件");
                txtFile.Focus();
                return false;
            }

            if (ReportManager.ExistsName(CurrentModuleItem.ModuleId, name))
            {
                MsgBox("报表名称'" + txtTitle.Text + "'已存在，不能重复添加！");
                return false;
            }

            var bytes = FileHelper.GetFileToByte(filePath);
            // A module with no default report yet gets this one as its default. For example,
            // module 12 then stores "12.grf"; otherwise the stored name is "12_" plus a
            // yyyyMMddHHmmss stamp, so later files do not reuse the default name.
            var isDefault = ReportManager.GetDefault(CurrentModuleItem.ModuleId) == null;
            var fileName = isDefault
                ? string.Format("{0}{1}", CurrentModuleItem.ModuleId, ".grf")
                : string.Format(@"{0}_{1}{2}", CurrentModuleItem.ModuleId, DateTime.Now.ToString("yyyyMMddHHmmss"), ".grf");
            // isDefault fills two arguments of Add. Only a result of 1 is treated as a successful
            // save.
            if (ReportManager.Add(CurrentModuleItem.ModuleId, name, fileName, bytes, isDefault, isDefault, chkDefaultPrinter.Checked, txtPrinterName.Text) == 1)
            {
                OnChanged(new DataEventArgs(true, null));
            }
            else
            {
                MsgBox("保存失败！");
                return false;
            }

            MsgBox("保存成功！");
            // The last placeholder picks the action label by whether the form was opened with a
            // source file.
            LogWrite(this, MethodBase.GetCurrentMethod(), ActionType.Import, string.Format("{0}：{3}报表'{1}'{2}", CurrentModuleItem.Title, txtTitle.Text, fileName, SourceFileName == "" ? "导入" : "模板"));
            return true;
        }

        private void OnChanged(DataEventArgs e)
        {
            // With no subscribers the delegate is null, so the check prevents a
            // NullReferenceException.
            if (bak != null)
                bak(e);
        }


        [System.Runtime.InteropServices.DllImport("winspool.drv", EntryPoint = "SetDefaultPrinter")]
        public static extern bool SetDefaultPrinter(string Name);

        /// <summary>
        /// 打印机对象
        /// </summary>
        static PrintDocument fPrintDocument = new PrintDocument();
        /// <summary>  
        /// 获得当前设置的默认打印机  
        /// </summary>  
        /// <returns> 系统默认打印机名称 </returns>  
        public static string DefaultPrinter()
        {
            return fPrintDocument.PrinterSettings.PrinterName;
        }

        /// <summary>
        /// 获取本地默认打印机列表
        /// </summary>
        /// <returns></returns>
        public static List<string> GetLocalPrinters()
        {
            var list = new List<string>();
            list.Add(DefaultPrinter());
            foreach (string item in PrinterSettings.InstalledPrinters)
            {
                if (!list.Contains(item))
                {
                    list.Add(item);
                }
            }
            return list;
        }

        private void lstPrinter_SelectedIndexChanged(object sender, EventArgs e)
        {
            txtPrinterName.Text = lstPrinter.SelectedItem.ObjToString("");
        }

        /// <summary>
        /// Checking the box clears the name, which is why the save skips the printer check, and
        /// locks the list. Unchecking fills in the system default printer and unlocks the list.
        /// </summary>
        private void chkDefaultPrinter_CheckedChanged(object sender, EventArgs e)
        {
            if (chkDefaultPrinter.Checked)
            {
                txtPrinterName.Text = string.Empty;
                lstPrinter.Enabled = false;
                return;
            }
            else
            {
                if (!chkDefaultPrinter.Checked) //未选
                {
                    txtPrinterName.Text = DefaultPrinter();
                }

            }
            lstPrinter.Enabled = true;

        }

    }


}
