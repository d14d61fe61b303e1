using System.Runtime.Serialization;

namespace Entities.Appointments
{
    /// <summary>
    /// A row of the appointments view, as listed in a summary.
    /// </summary>
    [DataContract(IsReference = true)]
    public class AppointmentsView
    {
    }
}
