// Stand-in for DevExpress: RichEditDocumentServer keeps a document's text and gives it as plain text, RTF or HTML.
using System;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DevExpress.Utils.Menu;

namespace DevExpress.XtraRichEdit
{
    public enum DocumentFormat { Undefined, PlainText, Rtf, Html, OpenXml, Mht, WordML, OpenDocument, ePub, Doc, FlatOpc }

    public partial class RichEditDocumentServer : IDisposable
    {
        private string _text = string.Empty;
        private string _rtf;

        /// <summary>The document as plain text.</summary>
        public string Text
        {
            get { return _text; }
            set { _text = value ?? string.Empty; _rtf = null; }
        }

        /// <summary>The document as RTF; setting it keeps the RTF and reads its text.</summary>
        public string RtfText
        {
            get
            {
                if (_rtf != null)
                    return _rtf;
                using (RichTextBox box = new RichTextBox())
                {
                    box.Text = _text;
                    return box.Rtf;
                }
            }
            set
            {
                _rtf = value;
                _text = RtfToText(value);
            }
        }

        /// <summary>The document as HTML: the text, encoded, one line per paragraph.</summary>
        public string HtmlText
        {
            get
            {
                StringBuilder html = new StringBuilder("<html><body>");
                string[] lines = _text.Replace("\r\n", "\n").Split('\n');
                for (int i = 0; i < lines.Length; i++)
                {
                    if (i > 0) html.Append("<br/>");
                    html.Append(WebUtility.HtmlEncode(lines[i]));
                }
                return html.Append("</body></html>").ToString();
            }
            set
            {
                string text = Regex.Replace(value ?? string.Empty, @"<\s*(br|/p|/div)[^>]*>", "\n", RegexOptions.IgnoreCase);
                text = Regex.Replace(text, "<[^>]*>", string.Empty);
                Text = WebUtility.HtmlDecode(text).Trim('\n');
            }
        }

        public bool Modified { get; set; }

        internal static string RtfToText(string rtf)
        {
            if (string.IsNullOrEmpty(rtf))
                return string.Empty;
            if (!rtf.TrimStart().StartsWith("{\\rtf", StringComparison.Ordinal))
                return rtf;
            try
            {
                using (RichTextBox box = new RichTextBox())
                {
                    box.Rtf = rtf;
                    return box.Text;
                }
            }
            catch (ArgumentException)
            {
                return rtf;
            }
        }

        public void CreateNewDocument()
        {
            Text = string.Empty;
        }

        public void Dispose() { }
    }
}

namespace DevExpress.XtraRichEdit.Menu
{
    public partial class RichEditPopupMenu : DXPopupMenu
    {
    }
}
