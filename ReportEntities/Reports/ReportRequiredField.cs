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

        [DataMember]
        public ObjectChangeTracker ChangeTracker { get; set; } = new ObjectChangeTracker();
    }
}
