/*
 * Describes one display column of a saved report as a serializable row, tied to its report by
 * ReportUID, naming the dataset and field with an optional alias and a sequence number.
 */
using System;
using System.Runtime.Serialization;
using Entities;

namespace ReportEntities.Reports
{
    /// <summary>
    /// A column a report shows, in its order.
    /// </summary>
    [DataContract]
    public class ReportDisplayField : IObjectWithChangeTracker
    {
        [DataMember]
        public Guid UID { get; set; }

        [DataMember]
        public Guid ReportUID { get; set; }

        [DataMember]
        public string DatasetCode { get; set; }

        [DataMember]
        public string FieldName { get; set; }

        [DataMember]
        public string AliasFieldName { get; set; }

        /// <summary>
        /// Nullable, so a column may carry no position, whereas ReportOrderBy's SequenceNumber is a
        /// plain int that reads 0 when unset.
        /// </summary>
        [DataMember]
        public int? SequenceNumber { get; set; }

        [DataMember]
        public bool DisplayInSearch { get; set; }

        [DataMember]
        public bool DistinctField { get; set; }

        [DataMember]
        public bool Locked { get; set; }

        [DataMember]
        public ObjectChangeTracker ChangeTracker { get; set; } = new ObjectChangeTracker();
    }
}
