using System.Runtime.Serialization;

namespace Entities
{
    /// <summary>
    /// A row of the tasks view, as listed in a summary.
    /// </summary>
    [DataContract(IsReference = true)]
    public class TasksView
    {
    }
}
