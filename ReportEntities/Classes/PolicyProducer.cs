/*
 * Links one producer to one policy by UID, with the producer's name for display.
 * PolicyRetention.PolicyProducers holds one of these per producer.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace ReportEntities.Classes
{
    /// <summary>
    /// A producer of a policy.
    /// </summary>
    [DataContract]
    public class PolicyProducer
    {
        [DataMember]
        public Guid PolicyUID { get; set; }

        [DataMember]
        public Guid ProducerUID { get; set; }

        [DataMember]
        public string ProducerName { get; set; }
    }
}
