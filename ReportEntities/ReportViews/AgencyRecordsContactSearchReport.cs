using System;
using System.Runtime.Serialization;

namespace ReportEntities.ReportViews
{
    /// <summary>
    /// A contact of an agency record as its filter searches it (ACNSR).
    /// </summary>
    [DataContract]
    public class AgencyRecordsContactSearchReport
    {
        [DataMember]
        public Guid UID { get; set; }

        [DataMember]
        public Guid EntityUID { get; set; }

        [DataMember]
        public string FirstName { get; set; }

        [DataMember]
        public string LastName { get; set; }

        [DataMember]
        public string Email { get; set; }

        [DataMember]
        public string State { get; set; }
    }
}
