using System.Runtime.Serialization;

namespace Entities.Accounting
{
    /// <summary>
    /// An option for paying producers.
    /// </summary>
    [DataContract(IsReference = true)]
    public class ProducerPaymentOption
    {
    }
}
