using System;

namespace Dashboards.Controls.Sales.Reports
{
    /// <summary>A carrier's new-business premium, for one year or in all.</summary>
    public class YearlyCarrierBreakdown
    {
        public Guid CarrierUID { get; set; }
        public string Carrier { get; set; }
        public int Year { get; set; }
        public decimal FullTermPremium { get; set; }
    }
}
