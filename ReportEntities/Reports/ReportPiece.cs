using System;
using System.Runtime.Serialization;
using Entities;

namespace ReportEntities.Reports
{
    /// <summary>
    /// The saved filter of one section of a report: its SQL text, its serialized parameters and
    /// its condition tree.
    /// </summary>
    [DataContract]
    public class ReportPiece : IObjectWithChangeTracker
    {
        [DataMember]
        public Guid UID { get; set; }

        [DataMember]
        public Guid ReportUID { get; set; }

        [DataMember]
        public string Section { get; set; }

        [DataMember]
        public string QueryString { get; set; }

        [DataMember]
        public byte[] SerializedData { get; set; }

        /// <summary>
        /// The advanced filter's condition tree in the filter language; none for a simple filter.
        /// </summary>
        [DataMember]
        public string FilterString { get; set; }

        // Tracked from the start, as a self-tracking report starts tracking the parts added to it,
        // so a part made on the client can be marked Deleted when the report is saved again.
        [DataMember]
        public ObjectChangeTracker ChangeTracker { get; set; } = new ObjectChangeTracker { ChangeTrackingEnabled = true };
    }
}
