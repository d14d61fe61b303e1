using System;
using System.Runtime.Serialization;

namespace ReportEntities.ReportViews
{
    /// <summary>
    /// An agency record as the agency record filter searches it (ARSR).
    /// </summary>
    [DataContract]
    public class AgencyRecordSearchReport
    {
        [DataMember]
        public Guid EntityUID { get; set; }

        [DataMember]
        public string EntityName { get; set; }

        [DataMember]
        public string City { get; set; }

        [DataMember]
        public string State { get; set; }

        [DataMember]
        public bool Active { get; set; }

        [DataMember]
        public Guid? AgencyUID { get; set; }
    }
}
