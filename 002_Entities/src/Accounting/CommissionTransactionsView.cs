/*
 * Display shape of one commission sheet: a flat serializable record with the carrier name, date,
 * description, paid flag, a stored total and the sheet's entry rows.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Entities.Accounting
{
    /// <summary>
    /// A commission sheet as shown: its carrier, month, total and entries.
    /// </summary>
    [DataContract(IsReference = true)]
    public class CommissionTransactionsView
    {
        [DataMember]
        public Guid UID { get; set; }

        [DataMember]
        public string CarrierName { get; set; }

        [DataMember]
        public DateTime TransactionDate { get; set; }

        [DataMember]
        public string Description { get; set; }

        [DataMember]
        public bool Paid { get; set; }

        [DataMember]
        public decimal TotalAmount { get; set; }

        /// <summary>
        /// Has no initializer, so it stays null until assigned; check for null before iterating.
        /// </summary>
        [DataMember]
        public List<CommissionEntriesView> CommissionEntries { get; set; }
    }
}
