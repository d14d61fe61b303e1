using System.Runtime.Serialization;

namespace Entities.Actions
{
    /// <summary>
    /// A kind of schedule an action can run on.
    /// </summary>
    [DataContract(IsReference = true)]
    public class ActionScheduleType
    {
    }
}
