using System.Runtime.Serialization;

namespace Entities
{
    /// <summary>
    /// A row of the AL3 vehicle performance codes view.
    /// </summary>
    [DataContract(IsReference = true)]
    public class AL3VehiclePerformanceCodesView
    {
    }
}
