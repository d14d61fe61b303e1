using System;
using System.Runtime.Serialization;

namespace Entities.Accounting
{
    /// <summary>
    /// One line of a commission sheet: the carrier's policy data as imported (AL3 or a custom file),
    /// the amounts, and the policy, term and producer it was matched to.
    /// </summary>
    [DataContract(IsReference = true)]
    public class CommissionEntry
    {
        [DataMember]
        public Guid UID { get; set; }

        [DataMember]
        public Guid CommissionTransactionUID { get; set; }

        [DataMember]
        public CommissionTransaction CommissionTransaction { get; set; }

        [DataMember]
        public int SequenceNumber { get; set; }

        [DataMember]
        public DateTime? TransactionDate { get; set; }

        /// <summary>NBS (new business), RWL (renewal) or UNK.</summary>
        [DataMember]
        public string CommissionType { get; set; }

        [DataMember]
        public double? Rate { get; set; }

        [DataMember]
        public decimal CommissionAmount { get; set; }

        [DataMember]
        public decimal? GrossAmount { get; set; }

        [DataMember]
        public string AL3PolicyNumber { get; set; }

        [DataMember]
        public string AL3Line { get; set; }

        [DataMember]
        public string AL3CompanyCode { get; set; }

        [DataMember]
        public DateTime? AL3EffectiveDate { get; set; }

        [DataMember]
        public bool? IsCustomImport { get; set; }

        /// <summary>ERIE for the Erie file, CUST for a mapped file.</summary>
        [DataMember]
        public string CustomImportCode { get; set; }

        [DataMember]
        public string CustomImportPolicyNumber { get; set; }

        [DataMember]
        public string CustomImportPolicyLine { get; set; }

        [DataMember]
        public DateTime? CustomImportEffectiveDate { get; set; }

        [DataMember]
        public DateTime? CustomImportExpirationDate { get; set; }

        [DataMember]
        public Guid PolicyUID { get; set; }

        [DataMember]
        public Guid PolicyTermUID { get; set; }

        [DataMember]
        public PoliciesView Policy { get; set; }

        [DataMember]
        public string ProducerName { get; set; }
    }
}
