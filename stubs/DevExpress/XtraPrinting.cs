// Stand-in for DevExpress WinForms: namespace DevExpress.XtraPrinting (the export options of grid views and the
// printable link), as far as the program's files use it, and the grid export itself: a view's visible columns and
// rows, as shown, written to an Excel file with NPOI (.xls or .xlsx) or to a plain PDF (Chinese text in the
// standard STSong-Light font, which PDF readers provide).
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing.Printing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using DevExpress.XtraGrid.Views.Base;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;

namespace DevExpress.XtraPrinting
{
    /// <summary>Text: cells hold the texts shown; Value: numbers are written as numbers.</summary>
    public enum TextExportMode { Value, Text }

    public class XlsExportOptionsBase
    {
        public TextExportMode TextExportMode { get; set; } = TextExportMode.Value;
        public string SheetName { get; set; } = "Sheet1";
        public bool ShowGridLines { get; set; } = true;
    }

    public class XlsExportOptions : XlsExportOptionsBase
    {
    }

    public class XlsxExportOptions : XlsExportOptionsBase
    {
    }

    /// <summary>The page settings with which a component is printed.</summary>
    public class PrintableComponentLink : Component
    {
        public object Component { get; set; }
        public PaperKind PaperKind { get; set; } = PaperKind.A4;
        public bool Landscape { get; set; }
        public Margins Margins { get; set; } = new Margins(100, 100, 100, 100);
    }

    /// <summary>Writes what a grid view shows to a file.</summary>
    internal static class GridExporter
    {
        internal static void ExportToExcel(BaseView view, string path, bool xlsx, XlsExportOptionsBase options)
        {
            string[] captions, footer;
            List<string[]> rows;
            view.GetExportTable(out captions, out rows, out footer);
            IWorkbook book = xlsx ? (IWorkbook)new XSSFWorkbook() : new HSSFWorkbook();
            var sheet = book.CreateSheet(SheetName(options.SheetName));
            sheet.DisplayGridlines = options.ShowGridLines;
            var headerStyle = book.CreateCellStyle();
            var bold = book.CreateFont();
            bold.Boldweight = (short)FontBoldWeight.Bold;
            headerStyle.SetFont(bold);
            WriteRow(sheet.CreateRow(0), captions, headerStyle, TextExportMode.Text);
            for (int r = 0; r < rows.Count; r++) WriteRow(sheet.CreateRow(r + 1), rows[r], null, options.TextExportMode);
            if (footer != null && footer.Any(t => t.Length > 0)) WriteRow(sheet.CreateRow(rows.Count + 1), footer, headerStyle, TextExportMode.Text);
            for (int c = 0; c < captions.Length; c++)
            {
                int chars = rows.Select(r => TextWidth(r[c])).Concat(new[] { TextWidth(captions[c]) }).Max();
                sheet.SetColumnWidth(c, Math.Min(255, Math.Max(8, chars + 2)) * 256);
            }
            using (var stream = new FileStream(path, FileMode.Create, FileAccess.Write)) book.Write(stream);
        }

        private static void WriteRow(IRow row, string[] texts, ICellStyle style, TextExportMode mode)
        {
            for (int c = 0; c < texts.Length; c++)
            {
                var cell = row.CreateCell(c);
                double number;
                if (mode == TextExportMode.Value && texts[c].Length > 0 && double.TryParse(texts[c], NumberStyles.Number, CultureInfo.CurrentCulture, out number)) cell.SetCellValue(number);
                else cell.SetCellValue(texts[c]);
                if (style != null) cell.CellStyle = style;
            }
        }

        private static string SheetName(string name)
        {
            var text = new string((name ?? string.Empty).Where(ch => "[]:*?/\\".IndexOf(ch) < 0).ToArray()).Trim();
            if (text.Length == 0) text = "Sheet1";
            return text.Length > 31 ? text.Substring(0, 31) : text;
        }

        /// <summary>The width of a text in half-width characters (a Chinese character counts two).</summary>
        private static int TextWidth(string text)
        {
            return text.Sum(ch => ch < 0x2E80 ? 1 : 2);
        }

        private const float PageWidth = 842f, PageHeight = 595f, Margin = 30f, FontSize = 9f, RowHeight = 14f;

        /// <summary>Writes the table on A4 landscape pages, the header on each page.</summary>
        internal static void ExportToPdf(BaseView view, string path)
        {
            string[] captions, footer;
            List<string[]> rows;
            view.GetExportTable(out captions, out rows, out footer);
            var all = new List<string[]>(rows);
            if (footer != null && footer.Any(t => t.Length > 0)) all.Add(footer);
            int n = captions.Length;
            var widths = new float[n];
            for (int c = 0; c < n; c++) widths[c] = Math.Max(TextWidth(captions[c]), all.Count == 0 ? 0 : all.Max(r => TextWidth(r[c]))) * 1.2f + 2;
            float total = Math.Max(1f, widths.Sum()), usable = PageWidth - 2 * Margin;
            for (int c = 0; c < n; c++) widths[c] = widths[c] / total * usable;
            int perPage = (int)((PageHeight - 2 * Margin) / RowHeight) - 1;
            var pages = new List<string>();
            for (int start = 0; start == 0 || start < all.Count; start += perPage)
            {
                var content = new StringBuilder();
                float y = PageHeight - Margin;
                WritePdfRow(content, captions, widths, y);
                y -= RowHeight;
                foreach (var row in all.Skip(start).Take(perPage))
                {
                    WritePdfRow(content, row, widths, y);
                    y -= RowHeight;
                }
                content.AppendFormat(CultureInfo.InvariantCulture, "0.5 w {0:0.##} {1:0.##} m {2:0.##} {1:0.##} l S\n", Margin, y, PageWidth - Margin);
                pages.Add(content.ToString());
            }
            WritePdf(path, pages);
        }

        private static void WritePdfRow(StringBuilder content, string[] texts, float[] widths, float top)
        {
            float x = Margin;
            content.AppendFormat(CultureInfo.InvariantCulture, "0.5 w {0:0.##} {1:0.##} m {2:0.##} {1:0.##} l S\n", Margin, top, PageWidth - Margin);
            for (int c = 0; c < texts.Length; c++)
            {
                var text = Fit(texts[c], widths[c] - 4);
                float cx = x + 2;
                // runs of half-width characters in Courier (0.6 em each), the others in STSong-Light (1 em each)
                for (int i = 0; i < text.Length;)
                {
                    bool ascii = IsAscii(text[i]);
                    int j = i;
                    while (j < text.Length && IsAscii(text[j]) == ascii) j++;
                    var run = text.Substring(i, j - i);
                    var shown = ascii ? "(" + run.Replace("\\", "\\\\").Replace("(", "\\(").Replace(")", "\\)") + ")" : "<" + Hex(run) + ">";
                    content.AppendFormat(CultureInfo.InvariantCulture, "BT /{0} {1:0.#} Tf {2:0.##} {3:0.##} Td {4} Tj ET\n", ascii ? "F2" : "F1", FontSize, cx, top - RowHeight + 4, shown);
                    cx += run.Length * CharWidth(text[i]);
                    i = j;
                }
                x += widths[c];
            }
        }

        private static bool IsAscii(char ch)
        {
            return ch >= 0x20 && ch < 0x7F;
        }

        private static float CharWidth(char ch)
        {
            return IsAscii(ch) ? FontSize * 0.6f : FontSize;
        }

        /// <summary>The part of a text that fits a width.</summary>
        private static string Fit(string text, float width)
        {
            float used = 0;
            var fitted = new StringBuilder();
            foreach (char ch in text.Replace('\r', ' ').Replace('\n', ' '))
            {
                if (char.IsSurrogate(ch) || ch < 0x20) continue;
                used += CharWidth(ch);
                if (used > width) break;
                fitted.Append(ch);
            }
            return fitted.ToString();
        }

        private static string Hex(string text)
        {
            var hex = new StringBuilder();
            foreach (char ch in text) hex.Append(((int)ch).ToString("X4", CultureInfo.InvariantCulture));
            return hex.ToString();
        }

        private static void WritePdf(string path, List<string> pages)
        {
            var objects = new List<string>
            {
                "<< /Type /Catalog /Pages 2 0 R >>",
                "<< /Type /Pages /Kids [" + string.Join(" ", pages.Select((p, i) => (7 + 2 * i) + " 0 R")) + "] /Count " + pages.Count + " >>",
                "<< /Type /Font /Subtype /Type0 /BaseFont /STSong-Light /Encoding /UniGB-UCS2-H /DescendantFonts [4 0 R] >>",
                "<< /Type /Font /Subtype /CIDFontType0 /BaseFont /STSong-Light /CIDSystemInfo << /Registry (Adobe) /Ordering (GB1) /Supplement 2 >> /FontDescriptor 5 0 R /DW 1000 >>",
                "<< /Type /FontDescriptor /FontName /STSong-Light /Flags 6 /FontBBox [-25 -254 1000 880] /ItalicAngle 0 /Ascent 880 /Descent -120 /CapHeight 880 /StemV 93 >>",
                "<< /Type /Font /Subtype /Type1 /BaseFont /Courier /Encoding /WinAnsiEncoding >>",
            };
            for (int i = 0; i < pages.Count; i++)
            {
                objects.Add("<< /Type /Page /Parent 2 0 R /MediaBox [0 0 842 595] /Resources << /Font << /F1 3 0 R /F2 6 0 R >> >> /Contents " + (8 + 2 * i) + " 0 R >>");
                objects.Add("<< /Length " + Encoding.ASCII.GetByteCount(pages[i]) + " >>\nstream\n" + pages[i] + "endstream");
            }
            using (var stream = new FileStream(path, FileMode.Create, FileAccess.Write))
            using (var writer = new StreamWriter(stream, Encoding.ASCII))
            {
                writer.NewLine = "\n";
                var offsets = new List<long>();
                writer.Write("%PDF-1.4\n");
                for (int i = 0; i < objects.Count; i++)
                {
                    writer.Flush();
                    offsets.Add(stream.Position);
                    writer.Write((i + 1) + " 0 obj\n" + objects[i] + "\nendobj\n");
                }
                writer.Flush();
                long xref = stream.Position;
                writer.Write("xref\n0 " + (objects.Count + 1) + "\n0000000000 65535 f \n");
                foreach (var offset in offsets) writer.Write(offset.ToString("D10", CultureInfo.InvariantCulture) + " 00000 n \n");
                writer.Write("trailer\n<< /Size " + (objects.Count + 1) + " /Root 1 0 R >>\nstartxref\n" + xref + "\n%%EOF\n");
            }
        }
    }
}
