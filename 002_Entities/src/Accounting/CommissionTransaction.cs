using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Entities.Accounting
{
    /// <summary>
    /// A carrier's commission sheet for one month: its entries, and Paid once it is finalized.
    /// </summary>
    [DataContract(IsReference = true)]
    public class CommissionTransaction
    {
        [DataMember]
        public Guid UID { get; set; }

        [DataMember]
        public Guid CarrierUID { get; set; }

        /// <summary>The carrier's download (AL3) address, which identifies the carrier.</summary>
        [DataMember]
        public string MachineAddress { get; set; }

        [DataMember]
        public int Year { get; set; }

        [DataMember]
        public int MonthNumber { get; set; }

        [DataMember]
        public string Description { get; set; }

        [DataMember]
        public bool Paid { get; set; }

        [DataMember]
        public List<CommissionEntry> CommissionEntries { get; set; } = new List<CommissionEntry>();

        /// <summary>
        /// Adds the entry to the sheet and points it back at the sheet.
        /// </summary>
        public void AddCommissionEntry(CommissionEntry entry)
        {
            entry.CommissionTransaction = this;
            entry.CommissionTransactionUID = UID;
            CommissionEntries.Add(entry);
        }
    }
}
