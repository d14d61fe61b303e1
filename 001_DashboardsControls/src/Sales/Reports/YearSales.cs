using System;

namespace Dashboards.Controls.Sales.Reports
{
    /// <summary>A sale of the current year (Year) or of the year before (PreviousYear).</summary>
    public class YearSales
    {
        public Guid EntityUID { get; set; }
        public Guid PolicyUID { get; set; }
        public decimal FullTermPremium { get; set; }
        public int Month { get; set; }
        public int Week { get; set; }
        public string Year { get; set; }
        public string PreviousYear { get; set; }
    }
}
