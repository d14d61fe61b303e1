using System;
using System.Runtime.Serialization;

namespace Entities
{
    /// <summary>
    /// A row of the tasks view, as listed in a summary.
    /// </summary>
    [DataContract(IsReference = true)]
    public class TasksView
    {
        [DataMember]
        public Guid UID { get; set; }

        [DataMember]
        public Guid NoteHeaderUID { get; set; }

        [DataMember]
        public Guid EntityUID { get; set; }

        [DataMember]
        public string EntityDisplayName { get; set; }

        [DataMember]
        public string Description { get; set; }

        [DataMember]
        public DateTime? DueDate { get; set; }

        [DataMember]
        public Guid? AssignedToUID { get; set; }

        /// <summary>
        /// The assigned user's answer: U unverified, A accepted, D declined.
        /// </summary>
        [DataMember]
        public string VerificationStatus { get; set; }

        [DataMember]
        public bool Completed { get; set; }

        [DataMember]
        public Guid? AgencyUID { get; set; }

        /// <summary>
        /// The kind of entity the task belongs to ("R": an agency record).
        /// </summary>
        [DataMember]
        public string EntityType { get; set; }

        [DataMember]
        public string CustomerType { get; set; }

        [DataMember]
        public bool IsCompleted { get; set; }

        [DataMember]
        public DateTime? StartDate { get; set; }

        [DataMember]
        public Guid? UserUID { get; set; }
    }
}
