// Stand-in for DevExpress (WPF printing): the link of a printable control and a preview window, shown as a Windows Forms print preview with an export button.
using System;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraPrinting;

namespace DevExpress.Xpf.Printing
{
    public class LegacyPrintableComponentLink : IDisposable
    {
        public LegacyPrintableComponentLink(IPrintable printable) { Printable = printable; }

        public IPrintable Printable { get; }

        public void CreateDocument(bool buildPagesInBackground) { }

        public void Dispose() { }
    }

    /// <summary>The preview's model: the link it shows and what its export button does.</summary>
    public class LinkPreviewModel : IDisposable
    {
        public LinkPreviewModel(LegacyPrintableComponentLink link) { Link = link; }

        public LegacyPrintableComponentLink Link { get; }

        /// <summary>Exports the previewed document (the export button).</summary>
        public virtual void Export()
        {
            using (SaveFileDialog dialog = new SaveFileDialog { Filter = "PDF (*.pdf)|*.pdf" })
            {
                if (dialog.ShowDialog() == DialogResult.OK)
                    System.IO.File.WriteAllBytes(dialog.FileName, DevExpress.XtraGrid.SimplePdf.Write(Link.Printable.PrintLines()));
            }
        }

        public virtual void Dispose() { }
    }

    public class RibbonDocumentPreviewWindow
    {
        public LinkPreviewModel Model { get; set; }

        public event EventHandler Closed;

        public bool? ShowDialog()
        {
            using (PrintPreviewDialog dialog = new PrintPreviewDialog { Document = Model.Link.Printable.CreatePrintDocument() })
            {
                ToolStrip strip = dialog.Controls.OfType<ToolStrip>().FirstOrDefault();
                strip?.Items.Add(new ToolStripButton("Export", null, (s, e) => Model.Export()));
                dialog.ShowDialog();
            }
            Closed?.Invoke(this, EventArgs.Empty);
            return true;
        }
    }
}
