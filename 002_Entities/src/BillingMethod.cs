using System.Runtime.Serialization;

namespace Entities
{
    /// <summary>
    /// A billing method (agency bill, direct bill, ...).
    /// </summary>
    [DataContract(IsReference = true)]
    public class BillingMethod
    {
    }
}
