/*
 * Carries one row of policy term data as a plain data contract with no change tracking or
 * validation. It links to its policy row through PoliciesView.
 */
using System;
using System.Runtime.Serialization;

namespace Entities
{
    /// <summary>
    /// A row of the policy terms view, with its policy.
    /// </summary>
    [DataContract(IsReference = true)]
    public class PolicyTermsView
    {
        [DataMember]
        public Guid UID { get; set; }

        [DataMember]
        public Guid PolicyUID { get; set; }

        [DataMember]
        public DateTime EffectiveDate { get; set; }

        [DataMember]
        public DateTime ExpirationDate { get; set; }

        [DataMember]
        public decimal FullTermPremium { get; set; }

        /// <summary>
        /// Under IsReference, terms that share one PoliciesView instance serialize it once and
        /// still share it after deserialization.
        /// </summary>
        [DataMember]
        public PoliciesView PoliciesView { get; set; }

        [DataMember]
        public string BillingMethodCode { get; set; }

        [DataMember]
        public string BillingCycleCode { get; set; }
    }
}
