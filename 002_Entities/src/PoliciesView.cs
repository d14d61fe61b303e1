/*
 * Holds one flat row of policies for lists and summaries: the policy's keys and flags together
 * with customer, line, carrier, writing company and producer text and regulatory and AL3 codes.
 * Its plain auto-properties carry no change tracking. Because IsReference is set, an instance that
 * appears more than once in a serialized graph is written once and then referenced.
 */
using System;
using System.Runtime.Serialization;

namespace Entities
{
    /// <summary>
    /// A row of the policies view, as listed in a summary.
    /// </summary>
    [DataContract(IsReference = true)]
    public class PoliciesView
    {
        [DataMember]
        public Guid UID { get; set; }

        [DataMember]
        public Guid CustomerUID { get; set; }

        [DataMember]
        public string CustomerName { get; set; }

        [DataMember]
        public string PolicyNumber { get; set; }

        /// <summary>
        /// Non-nullable here, matching Policy.PolicyLineUID.
        /// </summary>
        [DataMember]
        public Guid PolicyLineUID { get; set; }

        [DataMember]
        public string PolicyLine { get; set; }

        [DataMember]
        public Guid? CarrierUID { get; set; }

        [DataMember]
        public string CarrierName { get; set; }

        [DataMember]
        public Guid? AgencyUID { get; set; }

        /// <summary>
        /// The dates and Premium are nullable, so a row may lack any of them.
        /// </summary>
        [DataMember]
        public DateTime? EffectiveDate { get; set; }

        [DataMember]
        public DateTime? ExpirationDate { get; set; }

        [DataMember]
        public decimal? Premium { get; set; }

        [DataMember]
        public string ProducerName { get; set; }

        [DataMember]
        public bool Active { get; set; }

        /// <summary>
        /// IsBinder, Active and Hidden carry the same flags as Policy.
        /// </summary>
        [DataMember]
        public bool IsBinder { get; set; }

        [DataMember]
        public bool Hidden { get; set; }

        [DataMember]
        public string Status { get; set; }

        [DataMember]
        public string WritingCompanyDisplayName { get; set; }

        [DataMember]
        public string CarrierDisplayName { get; set; }

        [DataMember]
        public string NAIC { get; set; }

        [DataMember]
        public string AL3Line { get; set; }

        [DataMember]
        public string NPN { get; set; }

        [DataMember]
        public string AL3CodeDescription { get; set; }
    }
}
