using System.Runtime.Serialization;

namespace Entities
{
    /// <summary>
    /// A kind of customer.
    /// </summary>
    [DataContract(IsReference = true)]
    public class CustomerType
    {
    }
}
