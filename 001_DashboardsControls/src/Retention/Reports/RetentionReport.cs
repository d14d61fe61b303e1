/*
 * Prints a retention summary from a DataSource of PolicyRetention rows, plus per-carrier and
 * per-producer lists set on its public fields. The header totals and footer lines are built in
 * BeforePrint handlers, so they reflect the data present when the report prints. Every line goes
 * through Line, so all lines share one wording and one percentage rule.
 */
using System.Collections.Generic;
using System.Linq;
using Dashboards.Classes;
using DevExpress.XtraReports.UI;
using ReportEntities.Classes;

namespace Dashboards.Controls.Retention.Reports
{
    /// <summary>
    /// Retention over the period: policies renewed against lost, in count and premium, overall,
    /// per carrier and per producer.
    /// </summary>
    public class RetentionReport : XtraReport
    {
        /// <summary>
        /// Set these before printing; a null list prints no lines in its section.
        /// </summary>
        public List<CarrierPolicyRetention> _carrierPolicyRetention = new List<CarrierPolicyRetention>();
        public List<ProducerPolicyRetention> _producerPolicyRetention = new List<ProducerPolicyRetention>();

        private readonly XRLabel _totalsLabel = new XRLabel { Name = "totalsLabel", LocationFloat = new System.Drawing.PointF(0, 1) };
        private readonly ReportFooterBand _footer = new ReportFooterBand { Name = "ReportFooter" };

        public RetentionReport()
        {
            var header = new ReportHeaderBand { Name = "ReportHeader" };
            header.Controls.Add(new XRLabel { Name = "titleLabel", Text = "Policy Retention" });
            header.Controls.Add(_totalsLabel);
            // Renewed rows count as retained and the rest as lost, each paired with its summed
            // FullTermPremium.
            header.BeforePrint += (s, e) => _totalsLabel.Text = Line("All policies", Retentions.Count(r => r.Renewed), Retentions.Count(r => !r.Renewed),
                Retentions.Where(r => r.Renewed).Sum(r => r.FullTermPremium), Retentions.Where(r => !r.Renewed).Sum(r => r.FullTermPremium));
            _footer.BeforePrint += (s, e) => BuildFooter();
            Bands.AddRange(new Band[] { header, _footer });
        }

        private List<PolicyRetention> Retentions
        {
            // A DataSource that isn't a sequence of PolicyRetention reads as empty, and each read
            // builds a new list.
            get { return (DataSource as IEnumerable<PolicyRetention> ?? Enumerable.Empty<PolicyRetention>()).ToList(); }
        }

        private void BuildFooter()
        {
            // Cleared first so that a reprint doesn't add the lines twice.
            _footer.Controls.Clear();
            _footer.Controls.Add(new XRLabel { Text = "By carrier", LocationFloat = new System.Drawing.PointF(0, 0) });
            float y = 1;
            foreach (var carrier in _carrierPolicyRetention ?? new List<CarrierPolicyRetention>())
                _footer.Controls.Add(new XRLabel { Text = Line(carrier.CarrierName, carrier.TotalRetained, carrier.TotalLost, carrier.PremiumRetained, carrier.PremiumLost), LocationFloat = new System.Drawing.PointF(0, y++) });
            _footer.Controls.Add(new XRLabel { Text = "By producer", LocationFloat = new System.Drawing.PointF(0, y++) });
            foreach (var producer in _producerPolicyRetention ?? new List<ProducerPolicyRetention>())
                _footer.Controls.Add(new XRLabel { Text = Line(producer.ProducerName, producer.TotalRetained, producer.TotalLost, producer.PremiumRetained, producer.PremiumLost), LocationFloat = new System.Drawing.PointF(0, y++) });
        }

        private static string Line(string name, int retained, int lost, decimal premiumRetained, decimal premiumLost)
        {
            // Zero retained and zero lost give 0 instead of dividing by zero; 45 retained and 5
            // lost give 45 / 50 * 100, printed as 90.0%.
            double percent = retained + lost == 0 ? 0 : (double)retained / (retained + lost) * 100;
            return string.Format("{0}: {1} retained, {2} lost ({3:0.0}%), premium retained {4:$#,0.00}, lost {5:$#,0.00}", name, retained, lost, percent, premiumRetained, premiumLost);
        }
    }
}
