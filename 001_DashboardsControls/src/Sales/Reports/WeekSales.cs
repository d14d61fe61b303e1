/*
 * One sale row for the weekly comparison in SalesReports. Its FullTermPremium, read by reflection,
 * counts toward this week when Week is positive and toward last week when PreviousWeek is
 * positive.
 */
using System;

namespace Dashboards.Controls.Sales.Reports
{
    /// <summary>A sale of the current week (Week) or of the week before (PreviousWeek).</summary>
    public class WeekSales
    {
        public Guid EntityUID { get; set; }
        public Guid PolicyUID { get; set; }
        public string CustomerName { get; set; }
        public string PolicyNumber { get; set; }
        public string Carrier { get; set; }
        public string PolicyLOB { get; set; }
        public DateTime EffectiveDate { get; set; }
        public DateTime? ExpirationDate { get; set; }
        public decimal FullTermPremium { get; set; }
        public string Month { get; set; }
        public int Week { get; set; }
        public int PreviousWeek { get; set; }
        public string Year { get; set; }
    }
}
