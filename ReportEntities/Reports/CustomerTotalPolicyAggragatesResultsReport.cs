using System;
using System.Runtime.Serialization;

namespace ReportEntities.Reports
{
    /// <summary>
    /// A customer with the number of active policies it holds and their total premium.
    /// </summary>
    [DataContract]
    public class CustomerTotalPolicyAggragatesResultsReport
    {
        [DataMember]
        public Guid CustomerUID { get; set; }

        [DataMember]
        public string CustomerName { get; set; }

        [DataMember]
        public int PolicyCount { get; set; }

        [DataMember]
        public decimal TotalPremium { get; set; }
    }
}
