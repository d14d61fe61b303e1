using System;
using System.Runtime.Serialization;

namespace ReportEntities.ReportViews
{
    /// <summary>
    /// An ACORD form as the ACORD filter searches it (ACDSR).
    /// </summary>
    [DataContract]
    public class AcordFormSearchReport
    {
        [DataMember]
        public Guid UID { get; set; }

        [DataMember]
        public Guid EntityUID { get; set; }

        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public DateTime? EntryStamp { get; set; }
    }
}
