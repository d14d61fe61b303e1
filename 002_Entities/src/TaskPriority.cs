using System.Runtime.Serialization;

namespace Entities
{
    /// <summary>
    /// A priority a task can have.
    /// </summary>
    [DataContract(IsReference = true)]
    public class TaskPriority
    {
        [DataMember]
        public string Code { get; set; }

        [DataMember]
        public string Description { get; set; }
    }
}
