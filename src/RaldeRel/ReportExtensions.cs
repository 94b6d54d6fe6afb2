using grproLib;
using System.Data;

namespace RaldeRel
{
    /// <summary>
    /// 报表的扩展方法：按模块加载默认报表文件
    /// </summary>
    public static class ReportExtensions
    {
        //加载模块的报表文件
        public static bool LoadReportFile(this GridppReport report, string moduleId)
        {
            return ReportHelper.LoadReportFile(report, moduleId);
        }

        //加载模块的报表文件（报表参数取自报表文件）
        public static bool SetReportParamFromFile(this GridppReport report, string moduleId)
        {
            return ReportHelper.LoadReportFile(report, moduleId);
        }

        //加载模块的报表文件（报表数据源的定义）
        public static bool SetReportDataSource(this GridppReport report, string moduleId)
        {
            return ReportHelper.LoadReportFile(report, moduleId);
        }
    }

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
