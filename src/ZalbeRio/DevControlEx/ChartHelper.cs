/*
 * Replaces all of a chart's titles with one new title, so repeated calls never stack titles.
 */
using DevExpress.XtraCharts;

namespace ZalbeRio.DevControlEx
{
    public static class ChartHelper
    {
        public static void SetChartTitle(this ChartControl value, string title)
        {
            value.Titles.Clear();
            ChartTitle title2 = new ChartTitle();
            title2.Text = title;
            value.Titles.Add(title2);
        }
    }
}
