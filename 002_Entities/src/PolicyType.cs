using System.Runtime.Serialization;

namespace Entities
{
    /// <summary>
    /// A kind of policy.
    /// </summary>
    [DataContract(IsReference = true)]
    public class PolicyType
    {
    }
}
