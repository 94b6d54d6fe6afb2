using grproLib;
using System.Data;

namespace RaldeRel
{
    /// <summary>
    /// 报表数据填充
    /// </summary>
    public static class Utility
    {
        //把表中的记录填充到报表
        public static void FillRecordToReport(IGridppReport report, DataTable table)
        {
            report.FillRecordToReport(table);
        }
    }
}
