using System;
using System.Runtime.Serialization;

namespace Entities.Accounting
{
    /// <summary>
    /// A line item of an invoice (a LedgerEntryType code, an amount), taken from an open installment
    /// of a policy term or written by hand.
    /// </summary>
    [DataContract(IsReference = true)]
    public class LedgerEntry
    {
        [DataMember]
        public Guid UID { get; set; }

        [DataMember]
        public Guid LedgerTransactionUID { get; set; }

        [DataMember]
        public string EntryType { get; set; }

        [DataMember]
        public string Description { get; set; }

        [DataMember]
        public Guid? InstallmentUID { get; set; }

        [DataMember]
        public decimal Amount { get; set; }
    }
}
