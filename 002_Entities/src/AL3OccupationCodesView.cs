using System.Runtime.Serialization;

namespace Entities
{
    /// <summary>
    /// A row of the AL3 occupation codes view.
    /// </summary>
    [DataContract(IsReference = true)]
    public class AL3OccupationCodesView
    {
    }
}
