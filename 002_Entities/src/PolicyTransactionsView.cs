/*
 * Carries one row of policy transaction data as a plain data contract with no tracking, pointing
 * to its term row through PolicyTermsView and, through that row, to its policy row.
 */
using System;
using System.Runtime.Serialization;

namespace Entities
{
    /// <summary>
    /// A row of the policy transactions view, with its term.
    /// </summary>
    [DataContract(IsReference = true)]
    public class PolicyTransactionsView
    {
        [DataMember]
        public Guid UID { get; set; }

        [DataMember]
        public Guid PolicyTermUID { get; set; }

        [DataMember]
        public string TransactionType { get; set; }

        [DataMember]
        public string TransactionDescription { get; set; }

        [DataMember]
        public DateTime EffectiveDate { get; set; }

        [DataMember]
        public decimal ChangeInPremium { get; set; }

        /// <summary>
        /// Under IsReference, transactions that share one term row instance serialize that row
        /// once.
        /// </summary>
        [DataMember]
        public PolicyTermsView PolicyTermsView { get; set; }
    }
}
