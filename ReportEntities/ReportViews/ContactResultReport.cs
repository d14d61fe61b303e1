using System;
using System.Runtime.Serialization;
using Entities;

namespace ReportEntities.ReportViews
{
    /// <summary>
    /// A row of the contact results (CONRR): one contact of a customer, with its address.
    /// </summary>
    [DataContract]
    public class ContactResultReport : IEntityInfo
    {
        [DataMember]
        public Guid UID { get; set; }

        [DataMember]
        public Guid EntityUID { get; set; }

        [DataMember]
        public string EntityName { get; set; }

        [DataMember]
        public Guid ContactUID { get; set; }

        [DataMember]
        public string ContactName { get; set; }

        [DataMember]
        public string City { get; set; }

        [DataMember]
        public string State { get; set; }
    }
}
