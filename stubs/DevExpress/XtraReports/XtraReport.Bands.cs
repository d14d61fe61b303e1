// Stand-in for DevExpress: XtraReport's bands, styles and parameters; a banded report renders its header, one detail per row and its footer.
using System;
using System.Collections.Generic;
using System.Drawing.Printing;
using System.Linq;

namespace DevExpress.XtraReports.UI
{
    public partial class XtraReport
    {
        private object _currentRow;

        public event EventHandler AfterPrint;

        /// <summary>Raised before the bands are rendered.</summary>
        public event PrintEventHandler BeforePrint;

        /// <summary>Raised when pages were built, so a viewer can show them.</summary>
        public event EventHandler DocumentCreated;

        public BandCollection Bands { get; } = new BandCollection();

        public XRControlStyleSheet StyleSheet { get; } = new XRControlStyleSheet();

        public ParameterCollection Parameters { get; } = new ParameterCollection();

        public bool RollPaper { get; set; }

        public PaperKind PaperKind { get; set; } = PaperKind.Letter;

        public void CreateDocument(bool buildPagesInBackground)
        {
            CreateDocument();
        }

        /// <summary>The value of a field of the row the detail band is rendering.</summary>
        public object GetCurrentColumnValue(string fieldName)
        {
            if (_currentRow == null)
                return null;
            var property = _currentRow.GetType().GetProperty(fieldName);
            return property == null ? null : property.GetValue(_currentRow, null);
        }

        /// <summary>Header bands, the detail band once per row, then footer bands.</summary>
        protected IEnumerable<string> RenderBands()
        {
            BeforePrint?.Invoke(this, new PrintEventArgs());
            var lines = new List<string>();
            foreach (var band in Bands.Where(b => !(b is DetailBand) && !(b is ReportFooterBand) && !(b is BottomMarginBand)))
                lines.AddRange(RenderBand(band));
            var detail = Bands.OfType<DetailBand>().FirstOrDefault();
            if (detail != null)
            {
                foreach (var row in Rows())
                {
                    _currentRow = row;
                    lines.AddRange(RenderBand(detail));
                }
                _currentRow = null;
            }
            foreach (var band in Bands.Where(b => b is ReportFooterBand || b is BottomMarginBand))
                lines.AddRange(RenderBand(band));
            return lines;
        }

        private static IEnumerable<string> RenderBand(Band band)
        {
            band.OnBeforePrint();
            return band.Render().ToList();
        }

        protected void OnDocumentCreated()
        {
            DocumentCreated?.Invoke(this, EventArgs.Empty);
            AfterPrint?.Invoke(this, EventArgs.Empty);
        }
    }
}
