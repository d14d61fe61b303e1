// Stand-in for DevExpress: the printable link of a component (a grid or a rich-edit control), its print tool and the printing-system page settings and exports it uses.
using System;
using System.Collections.Generic;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace DevExpress.XtraPrinting
{
    /// <summary>What a link prints: a component that can give its content as lines and as a print document.</summary>
    public interface IPrintable
    {
        List<string> PrintLines();
        PrintDocument CreatePrintDocument();
    }

    public class XtraPageSettings
    {
        public bool Landscape { get; set; }
        public PaperKind PaperKind { get; set; } = PaperKind.Letter;
    }

    public partial class PrintingSystem : IDisposable
    {
        private XtraPageSettings _pageSettings;

        public XtraPageSettings PageSettings => _pageSettings ?? (_pageSettings = new XtraPageSettings());

        internal PrintableComponentLink Link { get; set; }

        /// <summary>Writes the linked component's content: a grid as its table, anything else as its text.</summary>
        public void ExportToXlsx(string filePath)
        {
            if (Link?.Component is DevExpress.XtraGrid.GridControl grid)
                grid.ExportToXlsx(filePath);
            else
                File.WriteAllLines(filePath, Link?.Lines() ?? new List<string>());
        }

        public void ExportToPdf(string filePath)
        {
            File.WriteAllBytes(filePath, DevExpress.XtraGrid.SimplePdf.Write(Link?.Lines() ?? new List<string>()));
        }

        public void Dispose() { }
    }

    public class PrintableComponentLink : IDisposable
    {
        public PrintableComponentLink() : this(new PrintingSystem()) { }

        public PrintableComponentLink(PrintingSystem printingSystem)
        {
            PrintingSystem = printingSystem;
            printingSystem.Link = this;
        }

        public PrintingSystem PrintingSystem { get; }

        public object Component { get; set; }

        public bool Landscape { get { return PrintingSystem.PageSettings.Landscape; } set { PrintingSystem.PageSettings.Landscape = value; } }

        internal List<string> Lines()
        {
            if (Component is IPrintable printable)
                return printable.PrintLines();
            if (Component is DevExpress.XtraGrid.GridControl grid)
                return grid.TableText().Select(r => string.Join("   ", r)).ToList();
            return new List<string> { Convert.ToString(Component) };
        }

        internal PrintDocument Document()
        {
            if (Component is IPrintable printable)
                return printable.CreatePrintDocument();
            if (Component is DevExpress.XtraGrid.GridControl grid)
                return grid.CreatePrintDocument();
            return new PrintDocument();
        }

        public void CreateDocument() { }

        public void CreateDocument(bool buildPagesInBackground) { }

        public void Dispose() { }
    }
}

namespace DevExpress.XtraPrinting.Links
{
    /// <summary>Prints a link, after the print dialog.</summary>
    public class LinkPrintTool : IDisposable
    {
        private readonly PrintableComponentLink _link;

        public LinkPrintTool(PrintableComponentLink link) { _link = link; }

        public bool? PrintDialog()
        {
            using (PrintDialog dialog = new PrintDialog { Document = _link.Document(), UseEXDialog = true })
            {
                if (dialog.ShowDialog() != DialogResult.OK)
                    return false;
                dialog.Document.Print();
                return true;
            }
        }

        public void Print() => _link.Document().Print();

        public void ShowPreviewDialog()
        {
            using (PrintPreviewDialog dialog = new PrintPreviewDialog { Document = _link.Document() })
                dialog.ShowDialog();
        }

        public void Dispose() { }
    }
}

namespace DevExpress.XtraPrintingLinks
{
    // The namespace the program imports for its printing links.
    internal static class XtraPrintingLinksNamespace { }
}
