using System.Runtime.Serialization;

namespace Entities.PolicyAlerts
{
    /// <summary>
    /// A type of activity note.
    /// </summary>
    [DataContract(IsReference = true)]
    public class ActivityNoteType
    {
    }
}
