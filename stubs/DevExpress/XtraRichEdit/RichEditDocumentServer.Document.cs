// Stand-in for DevExpress: the rich-edit document's append calls, on the server's text.
using DevExpress.XtraRichEdit.API.Native;

namespace DevExpress.XtraRichEdit
{
    public partial class RichEditDocumentServer
    {
        private Document _document;

        public Document Document
        {
            get { return _document ?? (_document = new Document(this)); }
        }
    }
}

namespace DevExpress.XtraRichEdit.API.Native
{
    public class Document
    {
        private readonly RichEditDocumentServer _server;

        internal Document(RichEditDocumentServer server)
        {
            _server = server;
        }

        public void AppendParagraph()
        {
            _server.Text = _server.Text + "\n";
        }

        public void AppendText(string text)
        {
            _server.Text = _server.Text + (text ?? string.Empty);
        }

        /// <summary>
        /// Appends the RTF's text (the stand-in keeps plain text).
        /// </summary>
        public void AppendRtfText(string rtf)
        {
            AppendText(RichEditDocumentServer.RtfToText(rtf));
        }
    }
}
