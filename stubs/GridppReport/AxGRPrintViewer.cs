// Stands in for AxgrproLib.AxGRPrintViewer, Grid++Report's ActiveX print-preview control (part of the grproLib
// stand-in), and for the preview window of GridppReport.PrintPreview: a plain control showing the report it is
// given: title, box texts and the rows in a grid.
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using grproLib;

namespace AxgrproLib
{
    public class AxGRPrintViewer : Control, ISupportInitialize
    {
        private readonly Label lblTitle = new Label { Dock = DockStyle.Top, Height = 36, TextAlign = ContentAlignment.MiddleCenter, Font = new Font(FontFamily.GenericSansSerif, 14f, FontStyle.Bold) };
        private readonly Label lblLines = new Label { Dock = DockStyle.Top, AutoSize = false, Padding = new Padding(6, 0, 6, 4) };
        private readonly Label lblCount = new Label { Dock = DockStyle.Bottom, Height = 22, TextAlign = ContentAlignment.MiddleLeft };
        private readonly DataGridView grid = new DataGridView
        {
            Dock = DockStyle.Fill,
            ReadOnly = true,
            AllowUserToAddRows = false,
            AllowUserToDeleteRows = false,
            RowHeadersVisible = false,
            BackgroundColor = Color.White,
            AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.DisplayedCells
        };

        public AxGRPrintViewer()
        {
            BackColor = Color.White;
            Controls.Add(grid);
            Controls.Add(lblCount);
            Controls.Add(lblLines);
            Controls.Add(lblTitle);
        }

        /// <summary>The report shown.</summary>
        public GridppReport Report { get; set; }

        /// <summary>The designer's saved state of the ActiveX control; kept, nothing in it is used.</summary>
        public AxHost.State OcxState { get; set; }

        /// <summary>Makes the report (its FetchRecord handlers hand the rows) and shows it.</summary>
        public void Start()
        {
            var report = Report as GridppReportClass;
            if (report == null) return;
            GRSheet sheet = report.Generate();
            lblTitle.Text = sheet.Title;
            lblLines.Text = string.Join("\n", sheet.Lines);
            lblLines.Height = sheet.Lines.Count == 0 ? 0 : sheet.Lines.Count * (Font.Height + 2) + 4;
            grid.Columns.Clear();
            foreach (string head in sheet.Headers)
                grid.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = head, SortMode = DataGridViewColumnSortMode.NotSortable });
            foreach (string[] row in sheet.Rows) grid.Rows.Add(row);
            lblCount.Text = string.Format(" 共 {0} 条记录", sheet.Rows.Count);
        }

        /// <summary>Clears the view.</summary>
        public void Stop()
        {
            grid.Rows.Clear();
            grid.Columns.Clear();
            lblTitle.Text = lblLines.Text = lblCount.Text = string.Empty;
        }

        void ISupportInitialize.BeginInit()
        {
        }

        void ISupportInitialize.EndInit()
        {
        }
    }

    /// <summary>The window of GridppReport.PrintPreview: the viewer with 打印 and 关闭.</summary>
    internal sealed class GRPreviewForm : Form
    {
        public GRPreviewForm(GridppReportClass report)
        {
            var viewer = new AxGRPrintViewer { Report = report, Dock = DockStyle.Fill };
            var tools = new ToolStrip { GripStyle = ToolStripGripStyle.Hidden };
            tools.Items.Add("打印", null, (s, e) => report.Print(true));
            tools.Items.Add("关闭", null, (s, e) => Close());
            Text = "打印预览 - " + report.Title;
            Size = new Size(960, 640);
            StartPosition = FormStartPosition.CenterScreen;
            Controls.Add(viewer);
            Controls.Add(tools);
            Load += (s, e) => viewer.Start();
        }
    }
}
