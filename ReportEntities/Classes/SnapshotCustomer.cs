using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace ReportEntities.Classes
{
    /// <summary>
    /// An active customer with the number of policies and the premium it holds.
    /// </summary>
    [DataContract]
    public class SnapshotCustomer
    {
        [DataMember]
        public Guid CustomerUID { get; set; }

        [DataMember]
        public string CustomerName { get; set; }

        [DataMember]
        public int PolicyCount { get; set; }

        [DataMember]
        public decimal FullTermPremium { get; set; }
    }
}
