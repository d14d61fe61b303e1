using System.Runtime.Serialization;

namespace Entities.Quotes
{
    /// <summary>
    /// A coverage of the rater master list.
    /// </summary>
    [DataContract(IsReference = true)]
    public class XanaRateMasterCoverage
    {
    }
}
