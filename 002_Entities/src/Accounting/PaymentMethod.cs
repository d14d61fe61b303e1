using System.Runtime.Serialization;

namespace Entities.Accounting
{
    /// <summary>
    /// A method of payment.
    /// </summary>
    [DataContract(IsReference = true)]
    public class PaymentMethod
    {
    }
}
