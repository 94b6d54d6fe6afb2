using System.Data;
using System.IO;
using System.Text;
using System.Web;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;

namespace ZalbeRio.Common
{
    /// <summary>
    /// 用NPOI导出Excel
    /// </summary>
    public static class NPOIExcelHelper
    {
        /// <summary>
        /// 数据表写成Excel（.xls）
        /// </summary>
        /// <param name="dt">数据</param>
        /// <param name="headerText">表头标题，为空则不加标题行</param>
        public static MemoryStream Export(DataTable dt, string headerText)
        {
            var workbook = new HSSFWorkbook();
            ISheet sheet = workbook.CreateSheet(string.IsNullOrEmpty(dt.TableName) ? "Sheet1" : dt.TableName);
            int rowIndex = 0;
            if (!string.IsNullOrEmpty(headerText))
            {
                sheet.CreateRow(rowIndex++).CreateCell(0).SetCellValue(headerText);
            }
            IRow header = sheet.CreateRow(rowIndex++);
            for (int i = 0; i < dt.Columns.Count; i++)
            {
                header.CreateCell(i).SetCellValue(dt.Columns[i].ColumnName);
            }
            foreach (DataRow row in dt.Rows)
            {
                IRow dataRow = sheet.CreateRow(rowIndex++);
                for (int i = 0; i < dt.Columns.Count; i++)
                {
                    dataRow.CreateCell(i).SetCellValue(ObjectExt.ObjToString(row[i], ""));
                }
            }
            var ms = new MemoryStream();
            workbook.Write(ms);
            return new MemoryStream(ms.ToArray());
        }

        /// <summary>
        /// 数据表导出成Excel，作为附件输出到当前网页响应
        /// </summary>
        /// <param name="dt">数据</param>
        /// <param name="headerText">表头标题</param>
        /// <param name="fileName">文件名（不含扩展名）</param>
        public static void ExportByWeb(DataTable dt, string headerText, string fileName)
        {
            HttpContext context = HttpContext.Current;
            context.Response.ContentType = "application/vnd.ms-excel";
            context.Response.ContentEncoding = Encoding.UTF8;
            context.Response.Charset = "";
            context.Response.AppendHeader("Content-Disposition", "attachment;filename=" + HttpUtility.UrlEncode(fileName + ".xls", Encoding.UTF8));
            using (MemoryStream ms = Export(dt, headerText))
            {
                context.Response.BinaryWrite(ms.ToArray());
            }
            context.Response.End();
        }
    }
}
