using System.Runtime.Serialization;

namespace Entities
{
    /// <summary>
    /// A status a task can have.
    /// </summary>
    [DataContract(IsReference = true)]
    public class TaskStatus
    {
        [DataMember]
        public string Code { get; set; }

        [DataMember]
        public string Description { get; set; }
    }
}
