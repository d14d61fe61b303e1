using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace ReportEntities.Classes
{
    /// <summary>
    /// A policy in force on the snapshot date (current) or a year before (prior).
    /// </summary>
    [DataContract]
    public class SnapshotPolicy
    {
        [DataMember]
        public Guid PolicyUID { get; set; }

        [DataMember]
        public string PolicyNumber { get; set; }

        [DataMember]
        public Guid CarrierUID { get; set; }

        [DataMember]
        public string Carrier { get; set; }

        [DataMember]
        public Guid PolicyLineUID { get; set; }

        [DataMember]
        public string PolicyLine { get; set; }

        [DataMember]
        public decimal FullTermPremium { get; set; }

        [DataMember]
        public bool Current { get; set; }
    }
}
