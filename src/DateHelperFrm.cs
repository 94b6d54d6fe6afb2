using System;
using System.Windows.Forms;
using ZalbeRio.Common;

namespace RaldeRel
{
    /// <summary>
    /// 日期帮助窗体：在月历中选一天
    /// </summary>
    public class DateHelperFrm : BaseHelperFrm
    {
        private MonthCalendar calDate;

        public DateHelperFrm()
            : base(string.Empty, string.Empty)
        {
            InitializeComponent();
        }

        private void calDate_DateSelected(object sender, DateRangeEventArgs e)
        {
            btnSelect_Click(sender, e);
        }

        protected override MyListItem GetSelectedItem()
        {
            return new MyListItem { Name = calDate.SelectionStart.ToString("yyyy-MM-dd") };
        }

        private void InitializeComponent()
        {
            this.calDate = new System.Windows.Forms.MonthCalendar();
            this.SuspendLayout();
            // 
            // calDate
            // 
            this.calDate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.calDate.MaxSelectionCount = 1;
            this.calDate.Name = "calDate";
            this.calDate.TabIndex = 0;
            this.calDate.DateSelected += new System.Windows.Forms.DateRangeEventHandler(this.calDate_DateSelected);
            // 
            // DateHelperFrm
            // 
            this.ClientSize = new System.Drawing.Size(344, 240);
            this.Controls.Add(this.calDate);
            this.Controls.SetChildIndex(this.calDate, 0);
            this.Name = "DateHelperFrm";
            this.Text = "选择日期";
            this.ResumeLayout(false);
        }
    }
}
