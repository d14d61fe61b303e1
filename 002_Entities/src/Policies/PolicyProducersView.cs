using System.Runtime.Serialization;

namespace Entities.Policies
{
    /// <summary>
    /// A row of the policy producers view.
    /// </summary>
    [DataContract(IsReference = true)]
    public class PolicyProducersView
    {
    }
}
