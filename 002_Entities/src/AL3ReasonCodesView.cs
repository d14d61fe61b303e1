using System.Runtime.Serialization;

namespace Entities
{
    /// <summary>
    /// A row of the AL3 reason codes view.
    /// </summary>
    [DataContract(IsReference = true)]
    public class AL3ReasonCodesView
    {
    }
}
