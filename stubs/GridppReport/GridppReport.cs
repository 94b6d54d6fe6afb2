// Stands in for Grid++Report (the COM report renderer grproLib: GridppReport, IGridppReport, its controls, export
// types and the FetchRecord event), which the program prints, previews and exports its lists and orders with.
// Plain: a report file (*.grf, plain text, see src/Report/Default.grf) gives the title, the named static and memo
// boxes and, if it wants, the columns shown; the program hands the rows in (mostly from its FetchRecord handler);
// preview, print and export show those rows as a table under the title and the box texts.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;

namespace grproLib
{
    public enum GRExportType { gretXLS, gretCSV, gretHTM, gretRTF, gretPDF, gretIMG }

    public delegate void _IGridppReportEvents_FetchRecordEventHandler();

    public interface _IGridppReportEvents_Event
    {
        /// <summary>Raised each time the report is made (preview, print, export): the program hands its rows in.</summary>
        event _IGridppReportEvents_FetchRecordEventHandler FetchRecord;
    }

    public interface IGRStaticBox
    {
        string Text { get; set; }
        bool Visible { get; set; }
    }

    public interface IGRMemoBox
    {
        string Text { get; set; }
        bool Visible { get; set; }
    }

    public interface IGRControl
    {
        IGRStaticBox AsStaticBox { get; }
        IGRMemoBox AsMemoBox { get; }
    }

    public interface IGRExportOption
    {
        string FileName { get; set; }
        bool ShowOptionDlg();
    }

    public interface IGridppReport
    {
        string Title { get; set; }
        string PrinterName { get; set; }
        object ObjectType { get; set; }
        bool LoadFromFile(string fileName);
        IGRControl ControlByName(string name);

        /// <summary>Appends the rows of the table to the report's records.</summary>
        void FillRecordToReport(DataTable table);
        /// <summary>The next ones replace the records with the rows of the data (a DataTable, DataView or list of objects).</summary>
        void LoadDataSource(DataTable table);
        void SetDataSource(DataTable table);
        void SetMasterDataSource(DataTable table);
        void RegisterData(object data);
        object DataSource { get; set; }
        DataTable RepairGood { set; }

        void PrintPreview(bool showModal);
        void Print(bool showPrintDlg);
        void AbortPrint();
        IGRExportOption PrepareExport(GRExportType exportType);
        void Export(bool doneOpen);
        void UnprepareExport();
        /// <summary>Writes the report to the file; the file's extension gives the type.</summary>
        void ExportDirect(string fileName, bool showOptionDlg, bool doneOpen, object options);
    }

    [ComImport, Guid("2ED2E4C1-3DAC-4D4B-9E52-5C8E2C3B7A01"), CoClass(typeof(GridppReportClass))]
    public interface GridppReport : IGridppReport, _IGridppReportEvents_Event, IDisposable
    {
    }

    internal abstract class GRBox : IGRControl
    {
        public string Name;
        public string Text { get; set; }
        public bool Visible { get; set; } = true;
        public IGRStaticBox AsStaticBox { get { return this as IGRStaticBox; } }
        public IGRMemoBox AsMemoBox { get { return this as IGRMemoBox; } }
    }

    internal sealed class GRStaticBox : GRBox, IGRStaticBox { }

    internal sealed class GRMemoBox : GRBox, IGRMemoBox { }

    /// <summary>What preview, print and export show: title, box texts, column headers and rows as text.</summary>
    internal sealed class GRSheet
    {
        public string Title;
        public List<string> Lines;
        public string[] Headers;
        public List<string[]> Rows;
    }

    internal sealed class GRExportOption : IGRExportOption
    {
        public readonly GRExportType Type;
        public string FileName { get; set; }

        public GRExportOption(GRExportType type, string fileName)
        {
            Type = type;
            FileName = fileName;
        }

        public bool ShowOptionDlg()
        {
            string ext = GRFile.Extension(Type);
            using (var dlg = new SaveFileDialog())
            {
                dlg.Title = "导出";
                dlg.Filter = string.Format("{0}文件 (*.{1})|*.{1}|所有文件 (*.*)|*.*", ext.ToUpper(), ext);
                string path = (FileName ?? string.Empty).Replace('\\', Path.DirectorySeparatorChar);
                dlg.FileName = Path.GetFileName(path);
                string dir = Path.GetDirectoryName(path);
                if (!string.IsNullOrEmpty(dir) && Directory.Exists(dir)) dlg.InitialDirectory = dir;
                if (dlg.ShowDialog() != DialogResult.OK) return false;
                FileName = dlg.FileName;
                return true;
            }
        }
    }

    public class GridppReportClass : GridppReport
    {
        private readonly List<GRBox> boxes = new List<GRBox>();
        private readonly List<KeyValuePair<string, string>> columns = new List<KeyValuePair<string, string>>();
        private readonly DataTable records = new DataTable();
        private object dataSource;
        private GRExportOption export;
        private bool abort;

        public string Title { get; set; }
        public string PrinterName { get; set; }
        /// <summary>Kept for the program; the plain report shows nothing of it.</summary>
        public object ObjectType { get; set; }

        public event _IGridppReportEvents_FetchRecordEventHandler FetchRecord;

        /// <summary>
        /// Reads a report file: lines "Title=…", "StaticBox name=text", "MemoBox name=text", "Column field=caption";
        /// lines starting with ';' and other lines are skipped. Without Title the title stays as it is.
        /// </summary>
        public bool LoadFromFile(string fileName)
        {
            if (string.IsNullOrEmpty(fileName) || !File.Exists(fileName)) return false;
            boxes.Clear();
            columns.Clear();
            foreach (string raw in File.ReadAllLines(fileName, Encoding.UTF8))
            {
                string line = raw.Trim();
                int eq = line.IndexOf('=');
                if (line.StartsWith(";") || eq < 0) continue;
                string[] key = line.Substring(0, eq).Split(new[] { ' ', '\t' }, 2, StringSplitOptions.RemoveEmptyEntries);
                string value = line.Substring(eq + 1).Trim();
                if (key.Length == 1 && key[0] == "Title")
                {
                    if (value.Length > 0) Title = value;
                }
                else if (key.Length == 2 && key[0] == "StaticBox")
                    boxes.Add(new GRStaticBox { Name = key[1].Trim(), Text = value });
                else if (key.Length == 2 && key[0] == "MemoBox")
                    boxes.Add(new GRMemoBox { Name = key[1].Trim(), Text = value });
                else if (key.Length == 2 && key[0] == "Column")
                    columns.Add(new KeyValuePair<string, string>(key[1].Trim(), value.Length > 0 ? value : key[1].Trim()));
            }
            return true;
        }

        public IGRControl ControlByName(string name)
        {
            return boxes.FirstOrDefault(b => string.Equals(b.Name, name, StringComparison.OrdinalIgnoreCase));
        }

        #region 数据
        public void FillRecordToReport(DataTable table)
        {
            AddRows(table);
        }

        public void LoadDataSource(DataTable table)
        {
            SetData(table);
        }

        public void SetDataSource(DataTable table)
        {
            SetData(table);
        }

        public void SetMasterDataSource(DataTable table)
        {
            SetData(table);
        }

        public void RegisterData(object data)
        {
            SetData(data);
        }

        public object DataSource
        {
            get { return dataSource; }
            set { dataSource = value; SetData(value); }
        }

        public DataTable RepairGood
        {
            set { SetData(value); }
        }

        private void SetData(object data)
        {
            records.Clear();
            records.Columns.Clear();
            AddRows(data);
        }

        private void AddRows(object data)
        {
            DataTable table = data as DataTable;
            if (table == null && data is DataView) table = ((DataView)data).ToTable();
            if (table == null && data is IEnumerable && !(data is string)) table = ToTable((IEnumerable)data);
            if (table == null) return;
            foreach (DataColumn c in table.Columns)
                if (!records.Columns.Contains(c.ColumnName)) records.Columns.Add(c.ColumnName, typeof(object));
            foreach (DataRow row in table.Rows)
            {
                DataRow r = records.NewRow();
                foreach (DataColumn c in table.Columns) r[c.ColumnName] = row[c];
                records.Rows.Add(r);
            }
        }

        private static DataTable ToTable(IEnumerable items)
        {
            var table = new DataTable();
            foreach (object item in items)
            {
                if (item == null) continue;
                PropertyInfo[] props = item.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance)
                    .Where(p => p.GetIndexParameters().Length == 0).ToArray();
                foreach (PropertyInfo p in props)
                    if (!table.Columns.Contains(p.Name)) table.Columns.Add(p.Name, typeof(object));
                DataRow row = table.NewRow();
                foreach (PropertyInfo p in props) row[p.Name] = p.GetValue(item, null) ?? DBNull.Value;
                table.Rows.Add(row);
            }
            return table;
        }

        /// <summary>Makes the report: the program's FetchRecord handlers, if any, hand the rows anew.</summary>
        internal GRSheet Generate()
        {
            if (FetchRecord != null)
            {
                records.Clear();
                records.Columns.Clear();
                FetchRecord();
            }
            // the columns the report file names, in its order; all columns of the data when it names none of them
            var shown = columns.Where(c => records.Columns.Contains(c.Key)).ToList();
            if (shown.Count == 0)
                shown = records.Columns.Cast<DataColumn>().Select(c => new KeyValuePair<string, string>(c.ColumnName, c.ColumnName)).ToList();
            return new GRSheet
            {
                Title = Title ?? string.Empty,
                Lines = boxes.Where(b => b.Visible && !string.IsNullOrEmpty(b.Text)).Select(b => b.Text).ToList(),
                Headers = shown.Select(c => c.Value).ToArray(),
                Rows = records.Rows.Cast<DataRow>().Select(r => shown.Select(c => Format(r[c.Key])).ToArray()).ToList()
            };
        }

        private static string Format(object value)
        {
            if (value == null || value is DBNull) return string.Empty;
            if (value is DateTime)
            {
                var d = (DateTime)value;
                return d.TimeOfDay == TimeSpan.Zero ? d.ToString("yyyy-MM-dd") : d.ToString("yyyy-MM-dd HH:mm:ss");
            }
            if (value is bool) return (bool)value ? "是" : "否";
            return value.ToString();
        }
        #endregion

        #region 预览、打印
        public void PrintPreview(bool showModal)
        {
            var form = new AxgrproLib.GRPreviewForm(this);
            if (showModal)
                using (form) form.ShowDialog();
            else
                form.Show();
        }

        public void Print(bool showPrintDlg)
        {
            abort = false;
            GRSheet sheet = Generate();
            using (var doc = new PrintDocument())
            {
                doc.DocumentName = sheet.Title;
                if (!string.IsNullOrEmpty(PrinterName)) doc.PrinterSettings.PrinterName = PrinterName;
                if (showPrintDlg)
                    using (var dlg = new PrintDialog { Document = doc, UseEXDialog = true })
                        if (dlg.ShowDialog() != DialogResult.OK) return;
                var pages = new GRPages(sheet);
                doc.PrintPage += (s, e) =>
                {
                    e.Cancel = abort;
                    e.HasMorePages = !abort && pages.Draw(e.Graphics, e.MarginBounds);
                };
                try
                {
                    doc.Print();
                }
                catch (InvalidPrinterException ex)
                {
                    MessageBox.Show(ex.Message, "打印", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
        }

        /// <summary>Stops the pages of a print under way.</summary>
        public void AbortPrint()
        {
            abort = true;
        }
        #endregion

        #region 导出
        public IGRExportOption PrepareExport(GRExportType exportType)
        {
            export = new GRExportOption(exportType, string.Empty);
            return export;
        }

        public void Export(bool doneOpen)
        {
            if (export != null) Write(export.Type, export.FileName, doneOpen);
        }

        public void UnprepareExport()
        {
            export = null;
        }

        public void ExportDirect(string fileName, bool showOptionDlg, bool doneOpen, object options)
        {
            var option = new GRExportOption(GRFile.TypeOf(fileName), fileName);
            if (showOptionDlg && !option.ShowOptionDlg()) return;
            Write(option.Type, option.FileName, doneOpen);
        }

        private void Write(GRExportType type, string fileName, bool doneOpen)
        {
            GRFile.Write(type, fileName, Generate());
            if (doneOpen) Process.Start(fileName);
        }
        #endregion

        public void Dispose()
        {
            records.Dispose();
        }
    }
}
