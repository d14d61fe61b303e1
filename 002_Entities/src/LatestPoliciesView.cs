/*
 * Flat, read-only row that pairs a policy with its latest term: customer, line, carrier, dates,
 * premium, status and the related UIDs. Every member is a plain auto-property, with no change
 * tracking. IsReference = true makes the serializer write a row that appears twice in one graph
 * only once and refer back to it after that.
 */
using System;
using System.Runtime.Serialization;

namespace Entities.Policies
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
        public DateTime EffectiveDate { get; set; }

        [DataMember]
        public DateTime ExpirationDate { get; set; }

        /// <summary>
        /// Nullable, so a term without a premium stays null instead of reading as 0.
        /// </summary>
        [DataMember]
        public decimal? Premium { get; set; }

        [DataMember]
        public bool Active { get; set; }

        [DataMember]
        public string Status { get; set; }

        [DataMember]
        public Guid? AgencyUID { get; set; }

        [DataMember]
        public Guid? CSRUID { get; set; }

        [DataMember]
        public Guid? CarrierUID { get; set; }

        [DataMember]
        public string CustomerLine { get; set; }

        [DataMember]
        public Guid? PolicyLineUID { get; set; }

        /// <summary>
        /// Kept separate from EffectiveDate, so the two dates may differ.
        /// </summary>
        [DataMember]
        public DateTime TransactionEffectiveDate { get; set; }

        [DataMember]
        public Guid PolicyTermUID { get; set; }

        [DataMember]
        public string CSR { get; set; }

        [DataMember]
        public string Producer { get; set; }
    }
}
