// Stand-in for DevExpress: XtraReport.ShowPreview, the report's text pages in a preview window.
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.XtraReports.UI
{
    public partial class XtraReport
    {
        /// <summary>
        /// Builds the document and shows its pages, read-only, in a window.
        /// </summary>
        public void ShowPreview()
        {
            CreateDocument();
            using (var form = new Form { Text = GetType().Name, Width = 900, Height = 700, StartPosition = FormStartPosition.CenterParent })
            {
                form.Controls.Add(new TextBox { Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Both, WordWrap = false, Dock = DockStyle.Fill, Font = new Font(FontFamily.GenericMonospace, 9f), Text = PrintingSystem.GetText() });
                form.ShowDialog();
            }
        }
    }
}
