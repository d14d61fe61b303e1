/*
 * Carries one expiring policy term across a data contract, with whether it renewed, its premium
 * and its producers.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace ReportEntities.Classes
{
    /// <summary>
    /// A policy term that expired in the period: renewed or lost, with its premium and producers.
    /// </summary>
    [DataContract]
    public class PolicyRetention
    {
        [DataMember]
        public Guid PolicyTermUID { get; set; }

        [DataMember]
        public Guid PolicyUID { get; set; }

        [DataMember]
        public Guid CustomerUID { get; set; }

        [DataMember]
        public string CustomerName { get; set; }

        [DataMember]
        public string PolicyNumber { get; set; }

        [DataMember]
        public Guid CarrierUID { get; set; }

        [DataMember]
        public Guid PolicyLineUID { get; set; }

        [DataMember]
        public string PolicyLine { get; set; }

        /// <summary>
        /// Not nullable, so every row has an expiration date.
        /// </summary>
        [DataMember]
        public DateTime ExpirationDate { get; set; }

        [DataMember]
        public decimal FullTermPremium { get; set; }

        /// <summary>
        /// True for a renewed term, false for a lost one.
        /// </summary>
        [DataMember]
        public bool Renewed { get; set; }

        /// <summary>
        /// Has no initializer, so it is null until set. Check it before iterating.
        /// </summary>
        [DataMember]
        public List<PolicyProducer> PolicyProducers { get; set; }

        [DataMember]
        public string Carrier { get; set; }
    }
}
