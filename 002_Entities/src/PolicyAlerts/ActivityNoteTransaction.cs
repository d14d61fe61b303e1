using System.Runtime.Serialization;

namespace Entities.PolicyAlerts
{
    /// <summary>
    /// An activity note transaction of a downloaded alert.
    /// </summary>
    [DataContract(IsReference = true)]
    public class ActivityNoteTransaction
    {
    }
}
