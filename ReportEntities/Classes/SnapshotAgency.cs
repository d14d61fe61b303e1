using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace ReportEntities.Classes
{
    /// <summary>
    /// The agency's book at a glance, as the agency tile shows it.
    /// </summary>
    [DataContract]
    public class SnapshotAgency
    {
        [DataMember]
        public int ActiveCustomers { get; set; }
    }
}
