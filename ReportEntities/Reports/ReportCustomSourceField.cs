using System;
using System.Runtime.Serialization;

namespace ReportEntities.Reports
{
    /// <summary>
    /// A source field a custom field of a dataset is read from.
    /// </summary>
    [DataContract]
    public class ReportCustomSourceField
    {
        [DataMember]
        public Guid UID { get; set; }

        [DataMember]
        public string DatasetCode { get; set; }

        [DataMember]
        public string FieldName { get; set; }

        [DataMember]
        public string SourceField { get; set; }
    }
}
