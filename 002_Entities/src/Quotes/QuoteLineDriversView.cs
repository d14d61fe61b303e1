using System.Runtime.Serialization;

namespace Entities.Quotes
{
    /// <summary>
    /// A row of the quote line drivers view.
    /// </summary>
    [DataContract(IsReference = true)]
    public class QuoteLineDriversView
    {
    }
}
