/*
 * Describes one task as a serializable row: its key, owning entity, description, assignee link,
 * due date and whether it is completed. Completed reads false when unset, and the nullable fields
 * read null.
 */
using System;
using System.Runtime.Serialization;

namespace ReportEntities.ReportViews
{
    /// <summary>
    /// A task as the task filter searches it (TSKSR).
    /// </summary>
    [DataContract]
    public class TaskSearchReport
    {
        [DataMember]
        public Guid UID { get; set; }

        [DataMember]
        public Guid EntityUID { get; set; }

        [DataMember]
        public string Description { get; set; }

        [DataMember]
        public Guid? AssignedToUID { get; set; }

        [DataMember]
        public DateTime? DueDate { get; set; }

        [DataMember]
        public bool Completed { get; set; }
    }
}
