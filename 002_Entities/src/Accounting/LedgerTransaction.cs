using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Entities.Accounting
{
    /// <summary>
    /// One customer ledger record: an invoice (INV), a receipt (RECPT), a credit memo (CRMEM) or a
    /// credit disbursement (CRPAY). An invoice holds its line items, a receipt its payments; a credit
    /// may be applied to an invoice (AppliedToUID).
    /// </summary>
    [DataContract(IsReference = true)]
    public class LedgerTransaction
    {
        [DataMember]
        public Guid UID { get; set; }

        [DataMember]
        public Guid CustomerUID { get; set; }

        [DataMember]
        public Customer Customer { get; set; }

        [DataMember]
        public string TransactionType { get; set; }

        [DataMember]
        public int ReferenceNumber { get; set; }

        [DataMember]
        public DateTime TransactionDate { get; set; }

        [DataMember]
        public DateTime? DueDate { get; set; }

        [DataMember]
        public string Description { get; set; }

        /// <summary>The amount of a credit memo or disbursement; invoices and receipts total their lines.</summary>
        [DataMember]
        public decimal Amount { get; set; }

        [DataMember]
        public Guid? AppliedToUID { get; set; }

        [DataMember]
        public string PaymentMethod { get; set; }

        [DataMember]
        public bool Voided { get; set; }

        [DataMember]
        public List<LedgerEntry> LineItems { get; set; } = new List<LedgerEntry>();

        [DataMember]
        public List<Payment> Payments { get; set; } = new List<Payment>();
    }
}
