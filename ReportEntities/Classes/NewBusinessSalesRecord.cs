/*
 * Carries one new-business sale across a data contract. Each property is a DataMember serialized
 * under its own name, so renaming one changes what callers receive.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace ReportEntities.Classes
{
    /// <summary>
    /// A new-business policy sold: when, by whom and for what premium.
    /// </summary>
    [DataContract]
    public class NewBusinessSalesRecord
    {
        [DataMember]
        public Guid EntityUID { get; set; }

        [DataMember]
        public Guid PolicyUID { get; set; }

        [DataMember]
        public string CustomerName { get; set; }

        [DataMember]
        public string PolicyNumber { get; set; }

        [DataMember]
        public Guid CarrierUID { get; set; }

        [DataMember]
        public string Carrier { get; set; }

        /// <summary>
        /// Nullable, so a sale can carry no producer.
        /// </summary>
        [DataMember]
        public Guid? ProducerUID { get; set; }

        [DataMember]
        public string PolicyLine { get; set; }

        [DataMember]
        public DateTime EffectiveDate { get; set; }

        /// <summary>
        /// Nullable, unlike EffectiveDate, so a record can have no expiration.
        /// </summary>
        [DataMember]
        public DateTime? ExpirationDate { get; set; }

        [DataMember]
        public decimal FullTermPremium { get; set; }

        /// <summary>
        /// Month, Week and Year are stored apart from EffectiveDate as plain integers. Nothing in
        /// this class keeps them consistent with it.
        /// </summary>
        [DataMember]
        public int Month { get; set; }

        [DataMember]
        public int Week { get; set; }

        [DataMember]
        public int Year { get; set; }

        /// <summary>
        /// Identifies the policy term sold, in addition to PolicyUID, which identifies the policy.
        /// </summary>
        [DataMember]
        public Guid PolicyTermUID { get; set; }
    }
}
