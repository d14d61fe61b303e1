/*
 * Builds a text-only report header at print time from policy and carrier snapshots: a total for
 * the chosen date, a total for the SnapshotAll rows not marked Current, one line per policy line
 * and one per carrier. The constructor stores the date and hooks Build to the header's
 * BeforePrint, so the lists can be set after construction and are read when the report prints.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DevExpress.XtraReports.UI;
using ReportEntities.Classes;

namespace Dashboards.Controls.Policies
{
    /// <summary>
    /// The book of business on the chosen date against a year before: policies and premium by
    /// line, and each carrier's share.
    /// </summary>
    public class PoliciesGrid : XtraReport
    {
        private readonly ReportHeaderBand _header = new ReportHeaderBand { Name = "ReportHeader" };

        public PoliciesGrid(DateTime filterDate)
        {
            FilterDate = filterDate;
            _header.BeforePrint += (s, e) => Build();
            Bands.Add(_header);
        }

        public List<SnapshotPolicy> SnapshotAll { get; set; } = new List<SnapshotPolicy>();
        public List<SnapshotPolicy> SnapshotCurrent { get; set; } = new List<SnapshotPolicy>();
        public List<SnapshotCarrier> BoBSource { get; set; } = new List<SnapshotCarrier>();
        public DateTime FilterDate { get; set; }

        /// <summary>The counts are plain text here; nothing to hide or show.</summary>
        public void HideShowHyperlink()
        {
        }

        private void Build()
        {
            var current = SnapshotCurrent ?? new List<SnapshotPolicy>();
            var prior = (SnapshotAll ?? new List<SnapshotPolicy>()).Where(p => !p.Current).ToList();
            // Cleared first so that printing again doesn't stack a second set of labels.
            _header.Controls.Clear();
            // Counts use #,0 and premiums a literal $ with two decimals; in an en-US culture, 1234
            // policies with 56789.5 premium print as 1,234 ($56,789.50).
            _header.Controls.Add(new XRLabel { Text = string.Format("Policies on {0:d}: {1:#,0} ({2:$#,0.00}); a year before: {3:#,0} ({4:$#,0.00})", FilterDate, current.Count, current.Sum(p => p.FullTermPremium), prior.Count, prior.Sum(p => p.FullTermPremium)) });
            float y = 1;
            // Lines are grouped by PolicyLineUID but sorted and labelled by the first row's
            // PolicyLine name; y starts at 1 and steps by one for each label.
            foreach (var line in current.GroupBy(p => p.PolicyLineUID).OrderBy(g => g.First().PolicyLine))
                _header.Controls.Add(new XRLabel { Text = string.Format("    {0}: {1:#,0} ({2:$#,0.00})", line.First().PolicyLine, line.Count(), line.Sum(p => p.FullTermPremium)), LocationFloat = new System.Drawing.PointF(0, y++) });
            _header.Controls.Add(new XRLabel { Text = "Book of business by carrier", LocationFloat = new System.Drawing.PointF(0, y++) });
            // Carriers are listed by CurrentPremium, largest first; a null list gives no carrier
            // lines.
            foreach (var carrier in (BoBSource ?? new List<SnapshotCarrier>()).OrderByDescending(c => c.CurrentPremium))
                _header.Controls.Add(new XRLabel { Text = string.Format("    {0}: {1:#,0} ({2:$#,0.00}); a year before {3:#,0} ({4:$#,0.00})", carrier.Carrier, carrier.CurrentPolicies, carrier.CurrentPremium, carrier.PriorPolicies, carrier.PriorPremium), LocationFloat = new System.Drawing.PointF(0, y++) });
        }
    }
}
