using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace ReportEntities.Classes
{
    /// <summary>
    /// The policies in force on a date and a year before it.
    /// </summary>
    [DataContract]
    public class SnapshotPolicyContainer
    {
        [DataMember]
        public DateTime Date { get; set; }

        [DataMember]
        public List<SnapshotPolicy> CurrentPolicies { get; set; }

        [DataMember]
        public List<SnapshotPolicy> PriorPolicies { get; set; }
    }
}
