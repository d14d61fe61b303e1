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
        public Guid? AgencyUID { get; set; }

        /// <summary>
        /// The kind of entity the task belongs to ("R": an agency record).
        /// </summary>
        [DataMember]
        public string EntityType { get; set; }
    }
}
