using System;
using System.Runtime.Serialization;

namespace ReportEntities.Reports
{
    /// <summary>
    /// A table or view behind a dataset: its code, section, class name and key field.
    /// </summary>
    [DataContract]
    public class ReportDatasetCode
    {
        [DataMember]
        public string Code { get; set; }

        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public string AlternativeName { get; set; }

        [DataMember]
        public string SectionCode { get; set; }

        [DataMember]
        public string Keyfield { get; set; }
    }
}
