using System.Runtime.Serialization;

namespace Entities.PolicyAlerts
{
    /// <summary>
    /// A premium change transaction of a downloaded alert.
    /// </summary>
    [DataContract(IsReference = true)]
    public class PremiumChangeAlertTransaction
    {
    }
}
