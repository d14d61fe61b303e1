using System.ComponentModel;
using System.Windows.Forms;
using CustomControls.Constants;
using DevExpress.XtraBars;
using DevExpress.XtraRichEdit;

namespace CustomControls
{
    /// <summary>
    /// Helpers shared by the program's controls.
    /// </summary>
    public static class CustomControlMethods
    {
        /// <summary>
        /// Removes the controls and disposes each.
        /// </summary>
        public static void ClearAndDispose(this Control.ControlCollection controls)
        {
            for (int i = controls.Count - 1; i >= 0; i--)
            {
                controls[i].Dispose();
            }

            controls.Clear();
        }

        /// <summary>
        /// True while the control (or a parent) is being shown by a forms designer, where no data
        /// service is reachable.
        /// </summary>
        public static bool IsDesignerHosted(this Control control)
        {
            if (LicenseManager.UsageMode == LicenseUsageMode.Designtime)
            {
                return true;
            }

            for (Control current = control; current != null; current = current.Parent)
            {
                if (current.Site != null && current.Site.DesignMode)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Fills an export menu with one item per export format. Each item's Tag holds its
        /// ExportOption, which the click handler reads.
        /// </summary>
        public static void BuildExportItems(PopupMenu menu, ItemClickEventHandler itemClickEvent)
        {
            AddExportItem(menu, "Excel", ExportOption.ExportExcel, itemClickEvent);
            AddExportItem(menu, "Word", ExportOption.ExportWord, itemClickEvent);
            AddExportItem(menu, "HTML", ExportOption.ExportHtml, itemClickEvent);
            AddExportItem(menu, "Rich Text", ExportOption.ExportRtf, itemClickEvent);
            AddExportItem(menu, "Text", ExportOption.ExportTxt, itemClickEvent);
            AddExportItem(menu, "CSV", ExportOption.ExportCsv, itemClickEvent);
            AddExportItem(menu, "Image", ExportOption.ExportImage, itemClickEvent);
        }

        private static void AddExportItem(PopupMenu menu, string caption, ExportOption option, ItemClickEventHandler itemClickEvent)
        {
            BarButtonItem item = new BarButtonItem { Caption = caption, Tag = option, Manager = menu.Manager };
            item.ItemClick += itemClickEvent;
            menu.AddItem(item);
        }

        /// <summary>
        /// Converts RTF text to another document format (HTML or plain text).
        /// </summary>
        public static string ConvertRTF(string rtf, DocumentFormat format)
        {
            using (RichEditDocumentServer server = new RichEditDocumentServer())
            {
                server.RtfText = rtf ?? string.Empty;

                switch (format)
                {
                    case DocumentFormat.Html:
                    case DocumentFormat.Mht:
                        return server.HtmlText;
                    case DocumentFormat.Rtf:
                        return server.RtfText;
                    default:
                        return server.Text;
                }
            }
        }
    }
}
