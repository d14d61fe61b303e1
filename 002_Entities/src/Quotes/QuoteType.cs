using System.Runtime.Serialization;

namespace Entities.Quotes
{
    /// <summary>
    /// A kind of quote line.
    /// </summary>
    [DataContract(IsReference = true)]
    public class QuoteType
    {
    }
}
