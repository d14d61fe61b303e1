using System.Runtime.Serialization;

namespace Entities.Quotes
{
    /// <summary>
    /// A row of the quote risk coverages view.
    /// </summary>
    [DataContract(IsReference = true)]
    public class QuoteRiskCoveragesView
    {
    }
}
