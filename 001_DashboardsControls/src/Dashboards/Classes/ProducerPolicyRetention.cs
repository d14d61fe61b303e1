using System;

namespace Dashboards.Classes
{
    /// <summary>
    /// Per-producer retention totals: policy counts and premium retained versus lost, plus percent
    /// retained.
    /// </summary>
    public class ProducerPolicyRetention
    {
        #region Properties

        public Guid ProducerUID { get; set; }
        public String ProducerName { get; set; }
        public Int32 TotalRetained { get; set; }
        public Int32 TotalLost { get; set; }
        public double PercentRetained { get; set; }
        public Decimal PremiumRetained { get; set; }
        public Decimal PremiumLost { get; set; }

        #endregion
    }
}
