using System;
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
    }
}
