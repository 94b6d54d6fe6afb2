// Stand-in for DevExpress WinForms: namespaces DevExpress.XtraRichEdit and DevExpress.XtraRichEdit.Export.PlainText
// (the rich text control and its option objects, document formats) and the grid's rich text cell settings
// (RepositoryItemRichTextEdit), as far as the program's files use them. The control is a WinForms RichTextBox; a rich
// text cell shows the plain text of its RTF or HTML value.
using System.Net;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DevExpress.XtraRichEdit;
using DevExpress.XtraRichEdit.Export.PlainText;

namespace DevExpress.XtraRichEdit.Export.PlainText
{
    public enum ExportFinalParagraphMark { Always, Never }

    public class PlainTextDocumentExporterOptions
    {
        public ExportFinalParagraphMark ExportFinalParagraphMark { get; set; }
    }
}

namespace DevExpress.XtraRichEdit
{
    public enum DocumentFormat { Undefined, PlainText, Rtf, Html, OpenXml, Mht, WordML, OpenDocument, Doc }
    public enum RichEditViewType { Simple, Draft, PrintLayout }
    public enum RichEditRulerVisibility { Auto, Visible, Hidden }
    public enum PrintPreviewFormKind { Bars, Ribbon }

    public class RichEditDocumentExportOptions
    {
        public PlainTextDocumentExporterOptions PlainText { get; } = new PlainTextDocumentExporterOptions();
    }

    public class CopyPasteOptions
    {
        public bool MaintainDocumentSectionSettings { get; set; } = true;
    }

    public class FieldOptions
    {
        public bool UseCurrentCultureDateTimeFormat { get; set; } = true;
    }

    public class HorizontalRulerOptions
    {
        public bool ShowLeftIndent { get; set; } = true;
        public bool ShowRightIndent { get; set; } = true;
        public bool ShowTabs { get; set; } = true;
        public RichEditRulerVisibility Visibility { get; set; }
    }

    public class VerticalRulerOptions
    {
        public RichEditRulerVisibility Visibility { get; set; }
    }

    public class MailMergeOptions
    {
        public bool KeepLastParagraph { get; set; }
    }

    public class PrintingOptions
    {
        public PrintPreviewFormKind PrintPreviewFormKind { get; set; }
    }

    public class RichEditControlOptions
    {
        public CopyPasteOptions CopyPaste { get; } = new CopyPasteOptions();
        public FieldOptions Fields { get; } = new FieldOptions();
        public HorizontalRulerOptions HorizontalRuler { get; } = new HorizontalRulerOptions();
        public VerticalRulerOptions VerticalRuler { get; } = new VerticalRulerOptions();
        public MailMergeOptions MailMerge { get; } = new MailMergeOptions();
        public PrintingOptions Printing { get; } = new PrintingOptions();
    }

    /// <summary>A rich text editor: RtfText takes RTF (or plain text) and gives the RTF of what it holds.</summary>
    public class RichEditControl : RichTextBox
    {
        public RichEditControlOptions Options { get; } = new RichEditControlOptions();
        public RichEditViewType ActiveViewType { get; set; } = RichEditViewType.PrintLayout;
        public bool EnableToolTips { get; set; }

        public string RtfText
        {
            get { return Rtf; }
            set
            {
                if (DocumentText.IsRtf(value)) Rtf = value;
                else Text = value ?? string.Empty;
            }
        }
    }

    /// <summary>Turns RTF or HTML content into its plain text.</summary>
    internal static class DocumentText
    {
        private static RichTextBox converter;

        internal static bool IsRtf(string content)
        {
            return content != null && content.TrimStart().StartsWith(@"{\rtf");
        }

        internal static string ToPlainText(string content, DocumentFormat format)
        {
            if (string.IsNullOrEmpty(content)) return string.Empty;
            if (IsRtf(content))
            {
                if (converter == null) converter = new RichTextBox();
                try
                {
                    converter.Rtf = content;
                    return converter.Text;
                }
                catch (System.ArgumentException)
                {
                    return content;
                }
            }
            if (format != DocumentFormat.Html && !content.Contains("<")) return content;
            var text = Regex.Replace(content, @"<\s*(br|/p|/div|/tr)\s*/?\s*>", "\n", RegexOptions.IgnoreCase);
            text = Regex.Replace(text, @"<(script|style)[^>]*>.*?</\1>", string.Empty, RegexOptions.IgnoreCase | RegexOptions.Singleline);
            text = Regex.Replace(text, "<[^>]*>", string.Empty);
            return WebUtility.HtmlDecode(text).Trim();
        }
    }
}

namespace DevExpress.XtraEditors.Repository
{
    /// <summary>Settings of a rich text cell: the cell shows the plain text of its RTF or HTML value.</summary>
    public class RepositoryItemRichTextEdit : RepositoryItem
    {
        private DocumentFormat documentFormat = DocumentFormat.Rtf;

        public DocumentFormat DocumentFormat { get { return documentFormat; } set { documentFormat = value; OnPropertiesChanged(); } }
        public bool ShowCaretInReadOnly { get; set; } = true;
        public RichEditDocumentExportOptions OptionsExport { get; } = new RichEditDocumentExportOptions();

        public override string GetDisplayText(object editValue)
        {
            if (editValue == null || editValue is System.DBNull) return NullText;
            return DocumentText.ToPlainText(editValue.ToString(), documentFormat);
        }

        public override void Assign(RepositoryItem item)
        {
            BeginUpdate();
            base.Assign(item);
            var source = item as RepositoryItemRichTextEdit;
            if (source != null) documentFormat = source.documentFormat;
            EndUpdate();
        }
    }
}
