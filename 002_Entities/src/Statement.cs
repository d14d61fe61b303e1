using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Entities.Accounting;

namespace Entities
{
    /// <summary>
    /// A customer's account statement: the open (not voided) ledger records and the balance due.
    /// </summary>
    [DataContract(IsReference = true)]
    public class Statement
    {
        [DataMember]
        public Guid CustomerUID { get; set; }

        [DataMember]
        public string CustomerName { get; set; }

        [DataMember]
        public DateTime StatementDate { get; set; }

        [DataMember]
        public decimal Balance { get; set; }

        [DataMember]
        public List<LedgerTransactionsView> Transactions { get; set; }
    }
}
