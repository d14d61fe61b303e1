using System.Runtime.Serialization;

namespace Entities
{
    /// <summary>
    /// A row of the AL3 vehicle use codes view.
    /// </summary>
    [DataContract(IsReference = true)]
    public class AL3VehicleUseCodesView
    {
    }
}
