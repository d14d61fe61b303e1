using System;
using System.Runtime.Serialization;

namespace ReportEntities.ReportViews
{
    /// <summary>
    /// An x-date as the x-date filter searches it (EXDSR).
    /// </summary>
    [DataContract]
    public class ExDateSearchReport
    {
        [DataMember]
        public Guid UID { get; set; }

        [DataMember]
        public Guid EntityUID { get; set; }

        [DataMember]
        public DateTime? XDate { get; set; }

        [DataMember]
        public Guid? PolicyLineUID { get; set; }

        [DataMember]
        public Guid? ProducerUID { get; set; }
    }
}
