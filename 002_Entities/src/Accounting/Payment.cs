using System;
using System.Runtime.Serialization;

namespace Entities.Accounting
{
    /// <summary>
    /// A payment of a receipt: how it was paid, its check or card reference, and the invoice it pays.
    /// </summary>
    [DataContract(IsReference = true)]
    public class Payment
    {
        [DataMember]
        public Guid UID { get; set; }

        [DataMember]
        public Guid LedgerTransactionUID { get; set; }

        [DataMember]
        public string PaymentMethod { get; set; }

        [DataMember]
        public string Reference { get; set; }

        [DataMember]
        public Guid? InvoiceUID { get; set; }

        [DataMember]
        public decimal Amount { get; set; }
    }
}
