/*
 * Builds a printable sales summary from four lists that the caller fills before printing. Nothing
 * is computed when data arrives: the header and footer bands fill their labels in BeforePrint
 * handlers, so each print reflects the lists as they are at that moment. Week, month and year
 * totals add up FullTermPremium over rows marked as current or previous, and the footer ranks
 * carriers by summed premium.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Dashboards.Classes;
using DevExpress.XtraReports.UI;

namespace Dashboards.Controls.Sales.Reports
{
    /// <summary>
    /// New-business sales: this week against last week, this month against last month, this year
    /// against last year, and the ten carriers with the most premium.
    /// </summary>
    public class SalesReports : XtraReport
    {
        /// <summary>
        /// Public and empty by default, so a report printed without data shows $0.00 totals and
        /// only the carrier heading.
        /// </summary>
        public List<WeekSales> _weekSales = new List<WeekSales>();
        public List<MonthSales> _monthSales = new List<MonthSales>();
        public List<YearSales> _yearSales = new List<YearSales>();
        public List<YearlyCarrierBreakdown> _carrierBreakdown = new List<YearlyCarrierBreakdown>();

        /// <summary>
        /// The three comparison labels are stacked one unit apart under the title.
        /// </summary>
        private readonly XRLabel _weekLabel = new XRLabel { Name = "weekLabel", LocationFloat = new System.Drawing.PointF(0, 1) };
        private readonly XRLabel _monthLabel = new XRLabel { Name = "monthLabel", LocationFloat = new System.Drawing.PointF(0, 2) };
        private readonly XRLabel _yearLabel = new XRLabel { Name = "yearLabel", LocationFloat = new System.Drawing.PointF(0, 3) };
        private readonly ReportFooterBand _carrierBand = new ReportFooterBand { Name = "ReportFooter" };

        public SalesReports()
        {
            var header = new ReportHeaderBand { Name = "ReportHeader" };
            header.Controls.AddRange(new XRControl[] { new XRLabel { Name = "titleLabel", Text = "New Business Sales" }, _weekLabel, _monthLabel, _yearLabel });
            header.BeforePrint += (s, e) =>
            {
                // A row counts toward this week when Week is positive and toward last week when
                // PreviousWeek is positive. For example, rows (Week 3, $100) and (PreviousWeek 2,
                // $50) give "This week: $100.00 (last week: $50.00)".
                _weekLabel.Text = Compare("This week", Sum(_weekSales.Where(w => w.Week > 0)), "last week", Sum(_weekSales.Where(w => w.PreviousWeek > 0)));
                _monthLabel.Text = Compare("This month", Sum(_monthSales.Where(m => m.Month > 0)), "last month", Sum(_monthSales.Where(m => m.PreviousMonth > 0)));
                // Year rows are split by non-empty Year or PreviousYear strings rather than by
                // numbers.
                _yearLabel.Text = Compare("This year", Sum(_yearSales.Where(y => !string.IsNullOrEmpty(y.Year))), "last year", Sum(_yearSales.Where(y => !string.IsNullOrEmpty(y.PreviousYear))));
            };
            _carrierBand.BeforePrint += (s, e) =>
            {
                // The band is rebuilt on every print, so clearing first keeps repeated prints from
                // stacking labels.
                _carrierBand.Controls.Clear();
                _carrierBand.Controls.Add(new XRLabel { Text = "Top 10 carriers" });
                float y = 1;
                // Rows are grouped by CarrierUID, named after the first row's Carrier and ranked
                // by summed premium. Only the ten highest are listed, and a null list gives just
                // the heading.
                foreach (var carrier in (_carrierBreakdown ?? new List<YearlyCarrierBreakdown>()).GroupBy(c => c.CarrierUID)
                    .Select(g => new { g.First().Carrier, Premium = g.Sum(c => c.FullTermPremium) }).OrderByDescending(c => c.Premium).Take(10))
                    _carrierBand.Controls.Add(new XRLabel { Text = string.Format("{0}: {1:$#,0.00}", carrier.Carrier, carrier.Premium), LocationFloat = new System.Drawing.PointF(0, y++) });
            };
            Bands.AddRange(new Band[] { header, _carrierBand });
        }

        private static decimal Sum<T>(IEnumerable<T> sales)
        {
            // Premium is read by reflection, so T needs a public decimal FullTermPremium property.
            return sales.Sum(s => (decimal)typeof(T).GetProperty("FullTermPremium").GetValue(s, null));
        }

        private static string Compare(string current, decimal currentPremium, string previous, decimal previousPremium)
        {
            // For example, 1234.5 formats as "$1,234.50".
            return string.Format("{0}: {1:$#,0.00} ({2}: {3:$#,0.00})", current, currentPremium, previous, previousPremium);
        }
    }
}
