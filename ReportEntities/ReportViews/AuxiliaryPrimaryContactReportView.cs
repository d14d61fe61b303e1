using System;
using System.Runtime.Serialization;

namespace ReportEntities.ReportViews
{
    /// <summary>
    /// One row per agency record or customer: its primary contact's letter fields.
    /// </summary>
    [DataContract]
    public class AuxiliaryPrimaryContactReportView : PrimaryContactFields
    {
        [DataMember]
        public Guid EntityUID { get; set; }

        [DataMember]
        public string CsrName { get; set; }

        [DataMember]
        public string ProducerName { get; set; }

        [DataMember]
        public DateTime? DateOfBirth { get; set; }
    }
}
