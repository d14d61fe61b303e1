using System.Runtime.Serialization;

namespace Entities.Quotes
{
    /// <summary>
    /// A row of the quote vehicles view.
    /// </summary>
    [DataContract(IsReference = true)]
    public class QuoteVehiclesView
    {
    }
}
