// Stand-in for DevExpress WinForms: namespace DevExpress.XtraCharts (the chart control with its titles, the kinds of
// series view), as far as the program's files use it. The program gives a chart only titles; the control draws them.
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.XtraCharts
{
    public enum ViewType { Bar, StackedBar, FullStackedBar, Pie, Doughnut, Point, Line, StepLine, Spline, Area, StackedArea, SplineArea }

    public class ChartTitle
    {
        public string Text { get; set; } = string.Empty;
    }

    public class ChartTitleCollection : CollectionBase
    {
        private readonly Control owner;

        internal ChartTitleCollection(Control owner)
        {
            this.owner = owner;
        }

        public ChartTitle this[int index] { get { return (ChartTitle)List[index]; } }

        public int Add(ChartTitle title)
        {
            return List.Add(title);
        }

        protected override void OnInsertComplete(int index, object value)
        {
            owner.Invalidate();
        }

        protected override void OnRemoveComplete(int index, object value)
        {
            owner.Invalidate();
        }

        protected override void OnClearComplete()
        {
            owner.Invalidate();
        }
    }

    /// <summary>A chart: draws its titles centred one under another at the top.</summary>
    public class ChartControl : Control
    {
        public ChartControl()
        {
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint, true);
            BackColor = Color.White;
            Titles = new ChartTitleCollection(this);
        }

        public ChartTitleCollection Titles { get; private set; }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            int y = 4;
            foreach (ChartTitle title in Titles)
            {
                var font = new Font(Font.FontFamily, 14f, FontStyle.Bold);
                var size = TextRenderer.MeasureText(title.Text, font);
                TextRenderer.DrawText(e.Graphics, title.Text, font, new Rectangle(0, y, Width, size.Height), ForeColor, TextFormatFlags.HorizontalCenter);
                y += size.Height + 2;
            }
        }
    }
}
