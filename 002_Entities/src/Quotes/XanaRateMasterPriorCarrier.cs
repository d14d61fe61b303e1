using System.Runtime.Serialization;

namespace Entities.Quotes
{
    /// <summary>
    /// A prior carrier of the rater master list.
    /// </summary>
    [DataContract(IsReference = true)]
    public class XanaRateMasterPriorCarrier
    {
    }
}
