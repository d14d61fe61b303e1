/*
 * Serializable pair of a payment method's Code and Description, written once per shared instance
 * when serialized.
 */
using System.Runtime.Serialization;

namespace Entities.Accounting
{
    /// <summary>
    /// A method of payment.
    /// </summary>
    [DataContract(IsReference = true)]
    public class PaymentMethod
    {
        [DataMember]
        public string Code { get; set; }

        [DataMember]
        public string Description { get; set; }
    }
}
