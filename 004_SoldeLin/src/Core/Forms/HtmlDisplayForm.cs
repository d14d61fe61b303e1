using CustomControls;

namespace SoldeLin.Core.Forms
{
    /// <summary>
    /// A window that shows an HTML page: a template filled from a record (Display), or ready HTML
    /// (Html).
    /// </summary>
    public partial class HtmlDisplayForm : FMCForm
    {
        public HtmlDisplayForm()
        {
            InitializeComponent();
        }

        public string Html
        {
            get { return htmlControl1.DocumentText; }
            set { htmlControl1.DocumentText = value; }
        }

        public void Display(object source, string html)
        {
            htmlControl1.DataSource = source;
            htmlControl1.HtmlText = html;
            htmlControl1.ProcessHtmlText("");
            htmlControl1.Display();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
