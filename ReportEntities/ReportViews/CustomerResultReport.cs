using System;
using System.Runtime.Serialization;

namespace ReportEntities.ReportViews
{
    /// <summary>
    /// A row of the customer results (CUSRR): one customer with its agency and address.
    /// </summary>
    [DataContract]
    public partial class CustomerResultReport
    {
        [DataMember]
        public Guid UID { get; set; }

        [DataMember]
        public Guid EntityUID { get; set; }

        [DataMember]
        public string EntityName { get; set; }

        [DataMember]
        public string EntityType { get; set; }

        [DataMember]
        public Guid? AgencyUID { get; set; }

        [DataMember]
        public string City { get; set; }

        [DataMember]
        public string State { get; set; }

        [DataMember]
        public bool Active { get; set; }
    }
}
