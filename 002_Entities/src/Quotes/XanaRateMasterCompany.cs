using System.Runtime.Serialization;

namespace Entities.Quotes
{
    /// <summary>
    /// A company of the rater master list.
    /// </summary>
    [DataContract(IsReference = true)]
    public class XanaRateMasterCompany
    {
    }
}
