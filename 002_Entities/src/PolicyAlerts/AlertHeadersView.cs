using System.Runtime.Serialization;

namespace Entities.PolicyAlerts
{
    /// <summary>
    /// A row of the alert headers view.
    /// </summary>
    [DataContract(IsReference = true)]
    public class AlertHeadersView
    {
    }
}
