using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace ReportEntities.Reports
{
    /// <summary>
    /// A saved report: its dataset, category, layout and letter.
    /// </summary>
    [DataContract]
    public class Report
    {
        [DataMember]
        public Guid UID { get; set; }

        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public string Description { get; set; }

        [DataMember]
        public Guid? CategoryUID { get; set; }

        [DataMember]
        public Guid DatasetUID { get; set; }

        [DataMember]
        public Guid? LayoutUID { get; set; }

        [DataMember]
        public Guid? LetterUID { get; set; }

        [DataMember]
        public bool? Locked { get; set; }

        [DataMember]
        public bool IsFind { get; set; }

        [DataMember]
        public List<ReportPiece> ReportPieces { get; set; } = new List<ReportPiece>();

        [DataMember]
        public List<ReportRequiredField> ReportRequiredFields { get; set; } = new List<ReportRequiredField>();

        [DataMember]
        public List<ReportOrderBy> ReportOrderBys { get; set; } = new List<ReportOrderBy>();
    }
}
