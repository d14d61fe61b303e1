using System.Runtime.Serialization;

namespace Entities
{
    /// <summary>
    /// What a user with policy rights may do with policies.
    /// </summary>
    [DataContract(IsReference = true)]
    public class PolicyRights
    {
        [DataMember]
        public bool AllowDelete { get; set; }
    }
}
