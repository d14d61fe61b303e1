// Stand-in for DevExpress: RichEditDocumentServer holds a document (text, paragraphs, fields) and gives it as plain text, RTF, HTML or .docx; it merges the document with a data source.
using System;
using System.IO;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DevExpress.Utils.Menu;
using DevExpress.XtraRichEdit.API.Native;
using DevExpress.XtraRichEdit.Internal;

namespace DevExpress.XtraRichEdit
{
    /// <summary>
    /// Holds one document and gives it as plain text, RTF, HTML or .docx, with DocumentIO reading
    /// or writing a stream in the chosen format and picking that format from the file's extension
    /// when none is given. Mail merge settings and the current record reach the document through
    /// the IMailMergeHost members, which read the control options. HtmlText here carries only the
    /// encoded text, with a br tag between lines, unlike DevExpress, whose HTML export keeps
    /// formatting and styles.
    /// </summary>
    public enum DocumentFormat { Undefined, PlainText, Rtf, Html, OpenXml, Mht, WordML, OpenDocument, ePub, Doc, FlatOpc }

    public partial class RichEditDocumentServer : IDisposable, IMailMergeHost
    {
        private Document _document;

        public RichEditDocumentServer()
        {
            _document = new Document(this);
        }

        public Document Document => _document;

        public RichEditControlOptions Options { get; } = new RichEditControlOptions();

        /// <summary>The document as plain text.</summary>
        public string Text
        {
            get { return _document.Text; }
            set { _document.Text = value ?? string.Empty; }
        }

        /// <summary>The document as RTF; RTF set and not changed since is given back as it was.</summary>
        public string RtfText
        {
            get { return _document.RtfText; }
            set { _document.RtfText = value; }
        }

        /// <summary>The document as HTML: the text, encoded, one line per paragraph.</summary>
        public string HtmlText
        {
            get
            {
                StringBuilder html = new StringBuilder("<html><body>");
                string[] lines = Text.Replace("\r\n", "\n").Split('\n');
                for (int i = 0; i < lines.Length; i++)
                {
                    if (i > 0) html.Append("<br/>");
                    html.Append(WebUtility.HtmlEncode(lines[i]));
                }
                return html.Append("</body></html>").ToString();
            }
            set
            {
                // Setting HTML keeps only the text: br tags and closing p and div tags become line
                // breaks and every other tag is dropped, whereas DevExpress also imports the
                // formatting.
                string text = Regex.Replace(value ?? string.Empty, @"<\s*(br|/p|/div)[^>]*>", "\n", RegexOptions.IgnoreCase);
                text = Regex.Replace(text, "<[^>]*>", string.Empty);
                Text = WebUtility.HtmlDecode(text).Trim('\n');
            }
        }

        public bool Modified { get; set; }

        public API.Layout.DocumentLayout DocumentLayout => new API.Layout.DocumentLayout(_document);

        internal static string RtfToText(string rtf) => DocModel.Text(DocModel.FromRtf(rtf));

        public void CreateNewDocument()
        {
            Text = string.Empty;
            Modified = false;
        }

        public MailMergeOptions CreateMailMergeOptions() => _document.CreateMailMergeOptions();

        public void MailMerge(MailMergeOptions options, Document target) => _document.MailMerge(options, target);

        public void LoadDocument(Stream stream, DocumentFormat format) => DocumentIO.Load(_document, stream, format);

        public void LoadDocument(string fileName, DocumentFormat format)
        {
            using (FileStream stream = File.OpenRead(fileName))
                LoadDocument(stream, format);
        }

        public void LoadDocument(string fileName) => LoadDocument(fileName, DocumentIO.FormatOf(fileName));

        public void SaveDocument(Stream stream, DocumentFormat format) => DocumentIO.Save(_document, stream, format, HtmlText);

        public void SaveDocument(string fileName, DocumentFormat format)
        {
            using (FileStream stream = File.Create(fileName))
                SaveDocument(stream, format);
        }

        /// <summary>The document as .docx bytes.</summary>
        public byte[] OpenXmlBytes
        {
            get
            {
                using (MemoryStream stream = new MemoryStream())
                {
                    SaveDocument(stream, DocumentFormat.OpenXml);
                    return stream.ToArray();
                }
            }
            set
            {
                using (MemoryStream stream = new MemoryStream(value))
                    LoadDocument(stream, DocumentFormat.OpenXml);
            }
        }

        /// <summary>
        /// Dispose does nothing in this stub, unlike DevExpress, which releases the server's
        /// document model here.
        /// </summary>
        public void Dispose() { }

        object IMailMergeHost.MailMergeDataSource => Options.MailMerge.DataSource;
        object IMailMergeHost.MergedRecord => DocModel.CurrentRecord(Options.MailMerge.DataSource);
        bool IMailMergeHost.ViewMergedData => Options.MailMerge.ViewMergedData;
        int? IMailMergeHost.CaretPosition => null;
        void IMailMergeHost.DocumentChanged() => Modified = true;
        void IMailMergeHost.RecordStarted(int index) { }
        void IMailMergeHost.RecordFinished(int index) { }
    }

    /// <summary>Reads and writes a document in the formats the stand-in knows.</summary>
    internal static class DocumentIO
    {
        public static DocumentFormat FormatOf(string fileName)
        {
            switch (Path.GetExtension(fileName ?? string.Empty).ToLowerInvariant())
            {
                case ".rtf": return DocumentFormat.Rtf;
                case ".docx": return DocumentFormat.OpenXml;
                case ".htm": case ".html": return DocumentFormat.Html;
                default: return DocumentFormat.PlainText;
            }
        }

        public static void Load(Document document, Stream stream, DocumentFormat format)
        {
            if (format == DocumentFormat.OpenXml)
            {
                document.SetContent(DocModel.ReadDocx(stream));
                return;
            }
            string content = new StreamReader(stream, Encoding.UTF8).ReadToEnd();
            if (format == DocumentFormat.Rtf || content.TrimStart().StartsWith("{\\rtf", StringComparison.Ordinal))
                document.RtfText = content;
            else if (format == DocumentFormat.Html)
                document.Text = WebUtility.HtmlDecode(Regex.Replace(Regex.Replace(content, @"<\s*(br|/p|/div)[^>]*>", "\n", RegexOptions.IgnoreCase), "<[^>]*>", string.Empty)).Trim('\n');
            else
                document.Text = content;
        }

        public static void Save(Document document, Stream stream, DocumentFormat format, string html)
        {
            if (format == DocumentFormat.OpenXml)
            {
                DocModel.WriteDocx(document.Atoms, stream);
                return;
            }
            string content = format == DocumentFormat.Rtf ? document.RtfText : format == DocumentFormat.Html ? html : document.Text;
            byte[] bytes = new UTF8Encoding(false).GetBytes(content);
            stream.Write(bytes, 0, bytes.Length);
        }
    }

    public class RichEditMailMergeOptions
    {
        private bool _viewMergedData;
        private object _dataSource;

        internal event EventHandler Changed;

        public object DataSource
        {
            get { return _dataSource; }
            set { _dataSource = value; Changed?.Invoke(this, EventArgs.Empty); }
        }

        public string DataMember { get; set; }

        /// <summary>Fields show the current record's values instead of their names.</summary>
        public bool ViewMergedData
        {
            get { return _viewMergedData; }
            set { _viewMergedData = value; Changed?.Invoke(this, EventArgs.Empty); }
        }
    }

    public class DocumentSaveOptions
    {
        public string CurrentFileName { get; set; }
        public DocumentFormat CurrentFormat { get; set; }
    }

    public class RichEditControlOptions
    {
        public RichEditMailMergeOptions MailMerge { get; } = new RichEditMailMergeOptions();
        public DocumentSaveOptions DocumentSaveOptions { get; } = new DocumentSaveOptions();
    }
}

namespace DevExpress.XtraRichEdit.Menu
{
    public partial class RichEditPopupMenu : DXPopupMenu
    {
    }
}
