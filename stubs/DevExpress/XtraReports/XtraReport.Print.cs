// Stand-in for DevExpress: XtraReport.PrintDialog, the report's text pages sent to a printer the user picks.
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace DevExpress.XtraReports.UI
{
    public partial class XtraReport
    {
        /// <summary>
        /// Builds the document and asks for a printer; on OK each page is printed as its lines of
        /// text. Returns the dialog's answer.
        /// </summary>
        public DialogResult PrintDialog()
        {
            CreateDocument();
            using (var document = new PrintDocument { DocumentName = GetType().Name })
            using (var dialog = new System.Windows.Forms.PrintDialog { Document = document, UseEXDialog = true })
            using (var font = new Font(FontFamily.GenericMonospace, 9f))
            {
                DialogResult result = dialog.ShowDialog();
                if (result == DialogResult.OK)
                {
                    int pageIndex = 0;
                    document.PrintPage += (sender, e) =>
                    {
                        float top = e.MarginBounds.Top;
                        foreach (string line in Pages[pageIndex].Lines)
                        {
                            e.Graphics.DrawString(line, font, Brushes.Black, e.MarginBounds.Left, top);
                            top += font.GetHeight(e.Graphics);
                        }
                        e.HasMorePages = ++pageIndex < Pages.Count;
                    };
                    document.Print();
                }
                return result;
            }
        }
    }
}
