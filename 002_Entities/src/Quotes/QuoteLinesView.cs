using System.Runtime.Serialization;

namespace Entities.Quotes
{
    /// <summary>
    /// A row of the quote lines view.
    /// </summary>
    [DataContract(IsReference = true)]
    public class QuoteLinesView
    {
    }
}
