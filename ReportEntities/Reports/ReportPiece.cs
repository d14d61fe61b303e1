using System;
using System.Runtime.Serialization;
using Entities;

namespace ReportEntities.Reports
{
    /// <summary>
    /// The saved filter of one section of a report: its SQL text and its serialized parameters.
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

        [DataMember]
        public ObjectChangeTracker ChangeTracker { get; set; } = new ObjectChangeTracker();
    }
}
