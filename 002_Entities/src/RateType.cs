using System.Runtime.Serialization;

namespace Entities
{
    /// <summary>
    /// A kind of commission rate.
    /// </summary>
    [DataContract(IsReference = true)]
    public class RateType
    {
    }
}
