using System.Runtime.Serialization;

namespace Entities
{
    /// <summary>
    /// A billing cycle a policy term can be billed on.
    /// </summary>
    [DataContract(IsReference = true)]
    public class BillingCycle
    {
    }
}
