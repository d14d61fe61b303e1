using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace ReportEntities.Classes
{
    /// <summary>
    /// A carrier's share of the book on the snapshot date against a year before.
    /// </summary>
    [DataContract]
    public class SnapshotCarrier
    {
        [DataMember]
        public Guid CarrierUID { get; set; }

        [DataMember]
        public string Carrier { get; set; }

        [DataMember]
        public int CurrentPolicies { get; set; }

        [DataMember]
        public decimal CurrentPremium { get; set; }

        [DataMember]
        public int PriorPolicies { get; set; }

        [DataMember]
        public decimal PriorPremium { get; set; }
    }
}
