/*
 * Describes one sort column of a saved report, tied to it by ReportUID, naming the field and an
 * int SequenceNumber that reads 0 when unset.
 */
using System;
using System.Runtime.Serialization;

namespace ReportEntities.Reports
{
    /// <summary>
    /// A sort column of a report.
    /// </summary>
    [DataContract]
    public class ReportOrderBy
    {
        [DataMember]
        public Guid UID { get; set; }

        [DataMember]
        public Guid ReportUID { get; set; }

        [DataMember]
        public string FieldName { get; set; }

        [DataMember]
        public int SequenceNumber { get; set; }
    }
}
