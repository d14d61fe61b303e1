/*
 * Flat dashboard row for a queued merge action. It carries the action's own fields plus the
 * entity's name, a description of the record type and a user UID. All members are plain
 * auto-properties without change tracking.
 */
using System;
using System.Runtime.Serialization;

namespace Entities.Merge
{
    /// <summary>
    /// A queued merge action as listed on the merge-action dashboard.
    /// </summary>
    [DataContract]
    public class MergeActionView
    {
        [DataMember]
        public Guid UID { get; set; }

        [DataMember]
        public Guid EntityUID { get; set; }

        [DataMember]
        public string EntityName { get; set; }

        [DataMember]
        public Guid RecordUID { get; set; }

        [DataMember]
        public string RecordType { get; set; }

        [DataMember]
        public string RecordTypeDescription { get; set; }

        [DataMember]
        public DateTime RunDate { get; set; }

        [DataMember]
        public string Description { get; set; }

        [DataMember]
        public bool Sent { get; set; }

        [DataMember]
        public string MergeActionSection { get; set; }

        /// <summary>
        /// Nullable, so an action can carry no schedule UID at all.
        /// </summary>
        [DataMember]
        public Guid? ScheduleUID { get; set; }

        [DataMember]
        public Guid UserUID { get; set; }
    }
}
