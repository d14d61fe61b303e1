using System;
using System.Runtime.Serialization;

namespace ReportEntities.Reports
{
    /// <summary>
    /// A field of a dataset that filters, displays and letters offer, with the table it comes from.
    /// </summary>
    [DataContract]
    public class ReportCustomField
    {
        [DataMember]
        public Guid UID { get; set; }

        [DataMember]
        public string DatasetCode { get; set; }

        [DataMember]
        public string TableCode { get; set; }

        [DataMember]
        public string FieldName { get; set; }

        [DataMember]
        public string Description { get; set; }

        [DataMember]
        public bool IsLetter { get; set; }

        [DataMember]
        public string Action { get; set; }

        [DataMember]
        public string MergeFieldsNames { get; set; }

        /// <summary>
        /// The .NET type name of the column, e.g. "System.Guid".
        /// </summary>
        [DataMember]
        public string FieldType { get; set; }

        /// <summary>
        /// The source list the column's values are picked from; none means a fixed list.
        /// </summary>
        [DataMember]
        public Guid? SourceUID { get; set; }
    }
}
