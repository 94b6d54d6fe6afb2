// Stands in for Grid++Report's page drawing and export (part of the grproLib stand-in): draws the report's table
// on pages (print, image, PDF) and writes the export files: CSV, HTML, RTF, XLS (NPOI), PDF (the drawn pages as
// images) and an image of the whole table.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Text;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using FontFamily = System.Drawing.FontFamily;

namespace grproLib
{
    /// <summary>Draws a sheet page by page: title and box texts on the first page, column headers on each.</summary>
    internal sealed class GRPages
    {
        private readonly GRSheet sheet;
        private readonly Font titleFont = new Font(FontFamily.GenericSansSerif, 14f, FontStyle.Bold);
        private readonly Font font = new Font(FontFamily.GenericSansSerif, 9f);
        private int next = -1;      // next row to draw; -1: the first page is still to come

        public GRPages(GRSheet sheet)
        {
            this.sheet = sheet;
        }

        /// <summary>Draws the next page into the area; true while rows are left for another page.</summary>
        public bool Draw(Graphics g, Rectangle area)
        {
            float y = area.Top;
            float h = font.GetHeight(g) + 6f;
            if (next < 0)
            {
                var center = new StringFormat { Alignment = StringAlignment.Center };
                g.DrawString(sheet.Title, titleFont, Brushes.Black, new RectangleF(area.Left, y, area.Width, titleFont.GetHeight(g) + 4f), center);
                y += titleFont.GetHeight(g) + 10f;
                foreach (string line in sheet.Lines)
                {
                    g.DrawString(line, font, Brushes.Black, area.Left, y);
                    y += h;
                }
                y += 4f;
                next = 0;
            }
            float[] widths = Widths(g, area.Width);
            DrawRow(g, sheet.Headers, widths, area.Left, y, h, true);
            y += h;
            do
            {
                if (next >= sheet.Rows.Count) break;
                DrawRow(g, sheet.Rows[next++], widths, area.Left, y, h, false);
                y += h;
            }
            while (y + h <= area.Bottom);
            return next < sheet.Rows.Count;
        }

        /// <summary>Height of the whole sheet drawn on one page.</summary>
        public int Height(Graphics g)
        {
            float h = font.GetHeight(g) + 6f;
            return (int)Math.Ceiling(titleFont.GetHeight(g) + 14f + h * (sheet.Lines.Count + sheet.Rows.Count + 1));
        }

        /// <summary>Widths the columns want (text plus padding), shrunk in proportion to fit the width.</summary>
        public float[] Widths(Graphics g, float width)
        {
            float[] w = sheet.Headers.Select((head, i) =>
                sheet.Rows.Take(200).Select(r => g.MeasureString(r[i], font).Width)
                    .Concat(new[] { g.MeasureString(head, font).Width }).Max() + 10f).ToArray();
            float sum = w.Sum();
            if (sum > width) w = w.Select(x => x * width / sum).ToArray();
            return w;
        }

        private void DrawRow(Graphics g, string[] cells, float[] widths, float x, float y, float h, bool header)
        {
            var format = new StringFormat { LineAlignment = StringAlignment.Center, Trimming = StringTrimming.EllipsisCharacter, FormatFlags = StringFormatFlags.NoWrap };
            for (int i = 0; i < cells.Length; i++)
            {
                var cell = new RectangleF(x, y, widths[i], h);
                if (header) g.FillRectangle(Brushes.Gainsboro, cell);
                g.DrawRectangle(Pens.Black, cell.X, cell.Y, cell.Width, cell.Height);
                g.DrawString(cells[i], font, Brushes.Black, new RectangleF(cell.X + 3f, cell.Y, cell.Width - 4f, cell.Height), format);
                x += widths[i];
            }
        }
    }

    internal static class GRFile
    {
        public static string Extension(GRExportType type)
        {
            switch (type)
            {
                case GRExportType.gretXLS: return "xls";
                case GRExportType.gretHTM: return "html";
                case GRExportType.gretRTF: return "rtf";
                case GRExportType.gretPDF: return "pdf";
                case GRExportType.gretIMG: return "tif";
                default: return "csv";
            }
        }

        public static GRExportType TypeOf(string fileName)
        {
            switch (Path.GetExtension(fileName ?? string.Empty).TrimStart('.').ToLowerInvariant())
            {
                case "xls": case "xlsx": return GRExportType.gretXLS;
                case "htm": case "html": return GRExportType.gretHTM;
                case "rtf": case "doc": return GRExportType.gretRTF;
                case "pdf": return GRExportType.gretPDF;
                case "tif": case "tiff": case "png": case "jpg": case "jpeg": case "bmp": case "gif": return GRExportType.gretIMG;
                default: return GRExportType.gretCSV;
            }
        }

        public static void Write(GRExportType type, string fileName, GRSheet sheet)
        {
            switch (type)
            {
                case GRExportType.gretXLS: WriteXls(fileName, sheet); break;
                case GRExportType.gretHTM: File.WriteAllText(fileName, Html(sheet), new UTF8Encoding(true)); break;
                case GRExportType.gretRTF: File.WriteAllText(fileName, Rtf(sheet), Encoding.ASCII); break;
                case GRExportType.gretPDF: WritePdf(fileName, sheet); break;
                case GRExportType.gretIMG: WriteImage(fileName, sheet); break;
                default: File.WriteAllText(fileName, Csv(sheet), new UTF8Encoding(true)); break;
            }
        }

        private static string Csv(GRSheet sheet)
        {
            var sb = new StringBuilder();
            foreach (string[] row in new[] { sheet.Headers }.Concat(sheet.Rows))
                sb.AppendLine(string.Join(",", row.Select(c => c.IndexOfAny(new[] { ',', '"', '\r', '\n' }) < 0 ? c : "\"" + c.Replace("\"", "\"\"") + "\"")));
            return sb.ToString();
        }

        private static string Html(GRSheet sheet)
        {
            var sb = new StringBuilder();
            sb.AppendFormat("<!DOCTYPE html>\n<html><head><meta charset=\"utf-8\"><title>{0}</title></head><body>\n<h2>{0}</h2>\n", Html(sheet.Title));
            foreach (string line in sheet.Lines) sb.AppendFormat("<p>{0}</p>\n", Html(line));
            sb.Append("<table border=\"1\" cellspacing=\"0\" cellpadding=\"3\">\n<tr>");
            foreach (string head in sheet.Headers) sb.AppendFormat("<th>{0}</th>", Html(head));
            sb.Append("</tr>\n");
            foreach (string[] row in sheet.Rows)
                sb.Append("<tr>").Append(string.Concat(row.Select(c => "<td>" + Html(c) + "</td>"))).Append("</tr>\n");
            sb.Append("</table>\n</body></html>\n");
            return sb.ToString();
        }

        private static string Html(string text)
        {
            return text.Replace("&", "&amp;").Replace("<", "&lt;").Replace(">", "&gt;").Replace("\"", "&quot;");
        }

        private static string Rtf(GRSheet sheet)
        {
            var sb = new StringBuilder(@"{\rtf1\ansi\deff0{\fonttbl{\f0 SimSun;}}\fs20" + "\n");
            sb.Append(@"{\pard\qc\b\fs32 ").Append(RtfText(sheet.Title)).Append(@"\par}" + "\n");
            foreach (string line in sheet.Lines) sb.Append(@"{\pard ").Append(RtfText(line)).Append(@"\par}" + "\n");
            int n = Math.Max(1, sheet.Headers.Length);
            foreach (string[] row in new[] { sheet.Headers }.Concat(sheet.Rows))
            {
                sb.Append(@"\trowd\trgaph60");
                for (int i = 1; i <= row.Length; i++)
                    sb.Append(@"\clbrdrt\brdrs\clbrdrl\brdrs\clbrdrb\brdrs\clbrdrr\brdrs\cellx").Append(9600 * i / n);
                sb.Append("\n");
                foreach (string cell in row) sb.Append(@"\pard\intbl ").Append(RtfText(cell)).Append(@"\cell");
                sb.Append("\\row\n");
            }
            return sb.Append(@"\pard\par}").ToString();
        }

        private static string RtfText(string text)
        {
            var sb = new StringBuilder();
            foreach (char c in text)
            {
                if (c == '\\' || c == '{' || c == '}') sb.Append('\\').Append(c);
                else if (c > 127) sb.Append(@"\u").Append((short)c).Append('?');
                else if (c >= 32) sb.Append(c);
            }
            return sb.ToString();
        }

        private static void WriteXls(string fileName, GRSheet sheet)
        {
            var book = new HSSFWorkbook();
            ISheet s = book.CreateSheet("Sheet1");
            int r = 0;
            s.CreateRow(r++).CreateCell(0).SetCellValue(sheet.Title);
            foreach (string line in sheet.Lines) s.CreateRow(r++).CreateCell(0).SetCellValue(line);
            foreach (string[] cells in new[] { sheet.Headers }.Concat(sheet.Rows))
            {
                IRow row = s.CreateRow(r++);
                for (int i = 0; i < cells.Length; i++) row.CreateCell(i).SetCellValue(cells[i]);
            }
            for (int i = 0; i < sheet.Headers.Length; i++)
                s.SetColumnWidth(i, 256 * Math.Min(60, 2 + sheet.Rows.Select(x => x[i]).Concat(new[] { sheet.Headers[i] }).Max(x => Encoding.UTF8.GetByteCount(x))));
            using (var stream = File.Create(fileName)) book.Write(stream);
        }

        /// <summary>The whole sheet on one image, 1000 pixels wide or as wide as the columns want.</summary>
        private static Bitmap Image(GRSheet sheet)
        {
            int width, height;
            using (var probe = new Bitmap(1, 1))
            using (Graphics g = Graphics.FromImage(probe))
            {
                var pages = new GRPages(sheet);
                width = (int)Math.Min(4000, Math.Max(1000, pages.Widths(g, float.MaxValue).Sum() + 40));
                height = pages.Height(g) + 40;
            }
            var bitmap = new Bitmap(width, height, PixelFormat.Format24bppRgb);
            using (Graphics g = Graphics.FromImage(bitmap))
            {
                g.Clear(Color.White);
                new GRPages(sheet).Draw(g, new Rectangle(20, 20, width - 40, height));
            }
            return bitmap;
        }

        private static void WriteImage(string fileName, GRSheet sheet)
        {
            ImageFormat format;
            switch (Path.GetExtension(fileName).ToLowerInvariant())
            {
                case ".tif": case ".tiff": format = ImageFormat.Tiff; break;
                case ".jpg": case ".jpeg": format = ImageFormat.Jpeg; break;
                case ".bmp": format = ImageFormat.Bmp; break;
                case ".gif": format = ImageFormat.Gif; break;
                default: format = ImageFormat.Png; break;
            }
            using (Bitmap bitmap = Image(sheet)) bitmap.Save(fileName, format);
        }

        /// <summary>A PDF of A4 pages, each page the drawn sheet as a JPEG image (100 dpi).</summary>
        private static void WritePdf(string fileName, GRSheet sheet)
        {
            var jpegs = new List<byte[]>();
            var pages = new GRPages(sheet);
            bool more = true;
            while (more)
            {
                using (var bitmap = new Bitmap(827, 1169))
                {
                    using (Graphics g = Graphics.FromImage(bitmap))
                    {
                        g.Clear(Color.White);
                        more = pages.Draw(g, new Rectangle(50, 50, 727, 1069));
                    }
                    using (var ms = new MemoryStream())
                    {
                        bitmap.Save(ms, ImageFormat.Jpeg);
                        jpegs.Add(ms.ToArray());
                    }
                }
            }
            using (var stream = File.Create(fileName))
            {
                var offsets = new List<long>();
                Action<string> put = text => { byte[] b = Encoding.ASCII.GetBytes(text); stream.Write(b, 0, b.Length); };
                Action<string> obj = text => { offsets.Add(stream.Position); put(string.Format("{0} 0 obj\n{1}\nendobj\n", offsets.Count, text)); };
                put("%PDF-1.4\n");
                obj("<< /Type /Catalog /Pages 2 0 R >>");
                obj(string.Format("<< /Type /Pages /Count {0} /Kids [{1}] >>", jpegs.Count,
                    string.Join(" ", jpegs.Select((j, i) => (3 + 3 * i) + " 0 R"))));
                const string draw = "q 595 0 0 842 0 0 cm /Im0 Do Q";
                for (int i = 0; i < jpegs.Count; i++)
                {
                    int page = 3 + 3 * i;
                    obj(string.Format("<< /Type /Page /Parent 2 0 R /MediaBox [0 0 595 842] /Resources << /XObject << /Im0 {0} 0 R >> >> /Contents {1} 0 R >>", page + 1, page + 2));
                    offsets.Add(stream.Position);
                    put(string.Format("{0} 0 obj\n<< /Type /XObject /Subtype /Image /Width 827 /Height 1169 /ColorSpace /DeviceRGB /BitsPerComponent 8 /Filter /DCTDecode /Length {1} >>\nstream\n", offsets.Count, jpegs[i].Length));
                    stream.Write(jpegs[i], 0, jpegs[i].Length);
                    put("\nendstream\nendobj\n");
                    obj(string.Format("<< /Length {0} >>\nstream\n{1}\nendstream", draw.Length, draw));
                }
                long xref = stream.Position;
                put(string.Format("xref\n0 {0}\n0000000000 65535 f \n", offsets.Count + 1));
                foreach (long offset in offsets) put(offset.ToString("D10") + " 00000 n \n");
                put(string.Format("trailer\n<< /Size {0} /Root 1 0 R >>\nstartxref\n{1}\n%%EOF\n", offsets.Count + 1, xref));
            }
        }
    }
}
