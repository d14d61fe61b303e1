/*
 * Carries one pending downloaded transaction across a data contract. The policy, customer and
 * carrier details travel as both UIDs and display names.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace ReportEntities.Classes
{
    /// <summary>
    /// A downloaded transaction still pending on a policy.
    /// </summary>
    [DataContract]
    public class PendingTransaction
    {
        /// <summary>
        /// UID and TransactionUID are separate members, so one row holds two distinct identifiers.
        /// </summary>
        [DataMember]
        public Guid UID { get; set; }

        [DataMember]
        public Guid PolicyUID { get; set; }

        [DataMember]
        public Guid CustomerUID { get; set; }

        [DataMember]
        public string CustomerName { get; set; }

        [DataMember]
        public string PolicyNumber { get; set; }

        [DataMember]
        public string PolicyLine { get; set; }

        /// <summary>
        /// PolicyLineUID, CarrierUID, AgencyUID and CSRUID are nullable, so any of them may be
        /// absent. The matching name strings may then be null as well.
        /// </summary>
        [DataMember]
        public Guid? PolicyLineUID { get; set; }

        [DataMember]
        public string Carrier { get; set; }

        [DataMember]
        public Guid? CarrierUID { get; set; }

        [DataMember]
        public Guid? AgencyUID { get; set; }

        [DataMember]
        public Guid? CSRUID { get; set; }

        [DataMember]
        public string CustomerLine { get; set; }

        [DataMember]
        public string TransactionType { get; set; }

        /// <summary>
        /// Nullable, while ImportStamp is not, so every row has an import time but may lack an
        /// effective date.
        /// </summary>
        [DataMember]
        public DateTime? TransactionEffectiveDate { get; set; }

        [DataMember]
        public DateTime ImportStamp { get; set; }

        /// <summary>
        /// A free string with no checked set of values in this class.
        /// </summary>
        [DataMember]
        public string Status { get; set; }

        [DataMember]
        public Guid TransactionUID { get; set; }
    }
}
