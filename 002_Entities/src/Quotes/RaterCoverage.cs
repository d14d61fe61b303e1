using System.Runtime.Serialization;

namespace Entities.Quotes
{
    /// <summary>
    /// A coverage known to a comparative rater.
    /// </summary>
    [DataContract(IsReference = true)]
    public class RaterCoverage
    {
    }
}
