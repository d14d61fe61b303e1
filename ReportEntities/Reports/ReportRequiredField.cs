using System;
using System.Runtime.Serialization;
using Entities;

namespace ReportEntities.Reports
{
    /// <summary>
    /// A field of a report that the user must fill in before it runs, with its default value.
    /// </summary>
    [DataContract]
    public class ReportRequiredField : IObjectWithChangeTracker
    {
        [DataMember]
        public Guid UID { get; set; }

        [DataMember]
        public Guid ReportUID { get; set; }

        [DataMember]
        public string Section { get; set; }

        [DataMember]
        public string FieldName { get; set; }

        [DataMember]
        public string DefaultValue { get; set; }

        // Tracked from the start, as a self-tracking report starts tracking the parts added to it,
        // so a part made on the client can be marked Deleted when the report is saved again.
        [DataMember]
        public ObjectChangeTracker ChangeTracker { get; set; } = new ObjectChangeTracker { ChangeTrackingEnabled = true };
    }
}
