using System.Runtime.Serialization;

namespace Entities.PolicyAlerts
{
    /// <summary>
    /// A status an alert can have.
    /// </summary>
    [DataContract(IsReference = true)]
    public class AlertStatusType
    {
    }
}
