using System;
using System.Runtime.Serialization;

namespace Entities
{
    public partial class Task
    {
        /// <summary>The user who created the task (a merge sets it on the tasks it makes).</summary>
        [DataMember]
        public Guid? CreatedByUID { get; set; }
    }
}
