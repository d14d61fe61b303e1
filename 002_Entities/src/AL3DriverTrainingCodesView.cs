using System.Runtime.Serialization;

namespace Entities
{
    /// <summary>
    /// A row of the AL3 driver training codes view.
    /// </summary>
    [DataContract(IsReference = true)]
    public class AL3DriverTrainingCodesView
    {
    }
}
