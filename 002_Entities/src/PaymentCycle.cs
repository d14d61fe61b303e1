using System.Runtime.Serialization;

namespace Entities
{
    /// <summary>
    /// A payment cycle.
    /// </summary>
    [DataContract(IsReference = true)]
    public class PaymentCycle
    {
    }
}
