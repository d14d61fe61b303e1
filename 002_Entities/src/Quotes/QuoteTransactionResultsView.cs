using System.Runtime.Serialization;

namespace Entities.Quotes
{
    /// <summary>
    /// A row of the quote transaction results view.
    /// </summary>
    [DataContract(IsReference = true)]
    public class QuoteTransactionResultsView
    {
    }
}
