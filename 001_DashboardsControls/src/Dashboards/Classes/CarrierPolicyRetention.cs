/*
 * Holds one carrier's retention figures: counts and premium amounts of policies retained and lost,
 * plus a retained percentage, as settable properties only.
 */
using System;

namespace Dashboards.Classes
{
    public class CarrierPolicyRetention
    {
        #region Properties

        public Guid CarrierUID { get; set; }
        public String CarrierName { get; set; }
        public Int32 TotalRetained { get; set; }
        public Int32 TotalLost { get; set; }
        public double PercentRetained { get; set; }
        public Decimal PremiumRetained { get; set; }
        public Decimal PremiumLost { get; set; }

        #endregion
    }
}
