using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using ReportEntities.Reports;

namespace ReportEntities.Classes
{
    /// <summary>
    /// The data a report action captured, compressed, with the report and display that show it.
    /// </summary>
    [DataContract]
    public class ReportActionForDisplayingReport
    {
        [DataMember]
        public Guid UID { get; set; }

        [DataMember]
        public Report Report { get; set; }

        [DataMember]
        public Guid? LayoutUID { get; set; }

        [DataMember]
        public Guid? LetterUID { get; set; }

        /// <summary>
        /// The assembly-qualified name of the captured list's type.
        /// </summary>
        [DataMember]
        public string Type { get; set; }

        [DataMember]
        public byte[] Data { get; set; }

        [DataMember]
        public List<ReportDisplayField> ReportDisplayFields { get; set; } = new List<ReportDisplayField>();
    }
}
