// Stand-in for DevExpress: XtraReport, a report that renders its data source as plain text pages.
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using DevExpress.XtraPrinting;

namespace DevExpress.XtraReports.UI
{
    public partial class XtraReport : Component
    {
        public const int LinesPerPage = 50;

        public object DataSource { get; set; }

        public string DataMember { get; set; }

        public PrintingSystem PrintingSystem { get; } = new PrintingSystem();

        public PageList Pages { get { return PrintingSystem.Pages; } }

        /// <summary>
        /// Builds the pages from the data source: the report's lines, cut into pages.
        /// </summary>
        public void CreateDocument()
        {
            Pages.Clear();
            List<string> lines = RenderLines().ToList();
            for (int i = 0; i == 0 || i < lines.Count; i += LinesPerPage)
            {
                Pages.Add(new Page(lines.Skip(i).Take(LinesPerPage), this));
            }
            OnDocumentCreated();
        }

        /// <summary>
        /// The rows of the data source; a single object counts as one row.
        /// </summary>
        protected IEnumerable<object> Rows()
        {
            if (DataSource == null)
                return Enumerable.Empty<object>();
            if (DataSource is IEnumerable && !(DataSource is string))
                return ((IEnumerable)DataSource).Cast<object>();
            return new[] { DataSource };
        }

        /// <summary>
        /// A plain report prints each row's text; layouts override this with their bands.
        /// </summary>
        protected virtual IEnumerable<string> RenderLines()
        {
            if (Bands.Count > 0)
                return RenderBands();
            return Rows().Select(r => r == null ? string.Empty : r.ToString());
        }
    }
}

namespace DevExpress.XtraReports.Native
{
    internal static class XtraReportsNativeNamespace { }
}
