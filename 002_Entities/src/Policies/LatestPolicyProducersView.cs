using System.Runtime.Serialization;

namespace Entities.Policies
{
    /// <summary>
    /// A row of the latest policy producers view.
    /// </summary>
    [DataContract(IsReference = true)]
    public class LatestPolicyProducersView
    {
    }
}
