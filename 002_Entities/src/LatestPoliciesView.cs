using System;
using System.Runtime.Serialization;

namespace Entities
{
    /// <summary>
    /// A policy with its latest term.
    /// </summary>
    [DataContract(IsReference = true)]
    public class LatestPoliciesView
    {
        [DataMember]
        public Guid UID { get; set; }

        [DataMember]
        public Guid CustomerUID { get; set; }

        [DataMember]
        public string CustomerName { get; set; }

        [DataMember]
        public string PolicyNumber { get; set; }

        [DataMember]
        public string LineName { get; set; }

        [DataMember]
        public string CarrierName { get; set; }

        [DataMember]
        public DateTime? EffectiveDate { get; set; }

        [DataMember]
        public DateTime? ExpirationDate { get; set; }

        [DataMember]
        public decimal? Premium { get; set; }

        [DataMember]
        public bool Active { get; set; }

        [DataMember]
        public string Status { get; set; }
    }
}
