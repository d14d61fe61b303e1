using System.Runtime.Serialization;

namespace Entities.Risks
{
    /// <summary>
    /// A risk read with its vehicle and the vehicle's drivers, as the schedules open it for editing.
    /// </summary>
    [DataContract(IsReference = true)]
    public class VehicleRisk : Risk
    {
    }
}
