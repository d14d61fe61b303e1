using System.Runtime.Serialization;

namespace Entities
{
    /// <summary>
    /// A row of the AL3 multi line discount codes view.
    /// </summary>
    [DataContract(IsReference = true)]
    public class AL3MultiLineDiscountCodesView
    {
    }
}
