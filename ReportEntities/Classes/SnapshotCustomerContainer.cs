using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace ReportEntities.Classes
{
    /// <summary>
    /// The customers of the book on a date, as the customers tile counts them.
    /// </summary>
    [DataContract]
    public class SnapshotCustomerContainer
    {
        [DataMember]
        public DateTime Date { get; set; }

        [DataMember]
        public List<SnapshotCustomer> CurrentCustomers { get; set; }
    }
}
