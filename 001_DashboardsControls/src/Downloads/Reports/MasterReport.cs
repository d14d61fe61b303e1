/*
 * Builds its header text each time the header prints: a grand total of download counts, then one
 * line per carrier, with an indented line for each line of business under it.
 */
using System.Collections.Generic;
using System.Linq;
using DevExpress.XtraReports.UI;
using ReportEntities.Classes;

namespace Dashboards.Downloads.Reports
{
    /// <summary>AL3 downloads by carrier, with each carrier's lines and counts.</summary>
    public class MasterReport : XtraReport
    {
        private readonly ReportHeaderBand _header = new ReportHeaderBand { Name = "ReportHeader" };

        public MasterReport()
        {
            _header.BeforePrint += (s, e) =>
            {
                // A data source that is not an IEnumerable<SnapshotDownload> gives an empty list,
                // so the header shows a total of 0 and no carriers.
                var downloads = (DataSource as IEnumerable<SnapshotDownload> ?? Enumerable.Empty<SnapshotDownload>()).ToList();
                // Clearing first keeps labels from piling up when the header prints again.
                _header.Controls.Clear();
                _header.Controls.Add(new XRLabel { Text = string.Format("Downloads by Carrier: {0:#,0}", downloads.Sum(d => d.Count)) });
                float y = 1;
                // Carriers group by UID but sort by the first row's name; y grows by one per
                // label, so two carriers with two lines each get y 1 to 6.
                foreach (var carrier in downloads.GroupBy(d => d.CarrierUID).OrderBy(g => g.First().Carrier))
                {
                    _header.Controls.Add(new XRLabel { Text = string.Format("{0}: {1:#,0}", carrier.First().Carrier, carrier.Sum(d => d.Count)), LocationFloat = new System.Drawing.PointF(0, y++) });
                    foreach (var line in carrier.GroupBy(d => d.LOBUID).OrderBy(g => g.First().LOB))
                        _header.Controls.Add(new XRLabel { Text = string.Format("    {0}: {1:#,0}", line.First().LOB, line.Sum(d => d.Count)), LocationFloat = new System.Drawing.PointF(0, y++) });
                }
            };
            Bands.Add(_header);
        }
    }
}
