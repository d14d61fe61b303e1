/*
 * Serializable record of one downloaded policy transaction: its key, policy number, type and
 * customer name, an optional company, line and policy, effective and expiration dates and premium,
 * and its groups. IsReference on the contract makes the serializer write an object reached through
 * several references once and restore it as one shared instance.
 */
using System;
using System.Runtime.Serialization;

namespace Entities
{
    /// <summary>
    /// A downloaded AL3 (ACORD) policy transaction.
    /// </summary>
    [DataContract(IsReference = true)]
    public class AL3Transaction
    {
        [DataMember]
        public Guid UID { get; set; }

        [DataMember]
        public string PolicyNumber { get; set; }

        [DataMember]
        public string TransactionType { get; set; }

        [DataMember]
        public string CustomerName { get; set; }

        /// <summary>
        /// Nullable, like the dates, the premium and PolicyUID, so readers must check for a value
        /// before using it.
        /// </summary>
        [DataMember]
        public Guid? WritingCompanyUID { get; set; }

        [DataMember]
        public Guid? PolicyLineUID { get; set; }

        [DataMember]
        public DateTime? EffectiveDate { get; set; }

        [DataMember]
        public DateTime? ExpirationDate { get; set; }

        [DataMember]
        public decimal? Premium { get; set; }

        [DataMember]
        public Guid? PolicyUID { get; set; }

        /// <summary>The transaction's groups (records), in download order.</summary>
        [DataMember]
        public System.Collections.Generic.List<Classes.AL3Group> AL3Groups { get; set; } = new System.Collections.Generic.List<Classes.AL3Group>();
    }
}
