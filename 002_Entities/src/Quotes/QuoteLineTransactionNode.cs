using System.Runtime.Serialization;

namespace Entities.Quotes
{
    /// <summary>
    /// A node of a quote line transaction sent to a rater.
    /// </summary>
    [DataContract(IsReference = true)]
    public class QuoteLineTransactionNode
    {
    }
}
