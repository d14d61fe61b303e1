using System.Runtime.Serialization;

namespace Entities.Quotes
{
    /// <summary>
    /// A setting of a comparative rater.
    /// </summary>
    [DataContract(IsReference = true)]
    public class RaterSetting
    {
    }
}
