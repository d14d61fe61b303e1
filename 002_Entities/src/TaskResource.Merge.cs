using System;
using System.Runtime.Serialization;

namespace Entities
{
    public partial class TaskResource
    {
        /// <summary>Who assigned the user to the task, and when (copied from a task template).</summary>
        [DataMember]
        public Guid? AssignedBy { get; set; }

        [DataMember]
        public DateTime? AssignedDateTime { get; set; }
    }
}
