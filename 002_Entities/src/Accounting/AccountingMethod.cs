using System.Runtime.Serialization;

namespace Entities.Accounting
{
    /// <summary>
    /// An accounting method.
    /// </summary>
    [DataContract(IsReference = true)]
    public class AccountingMethod
    {
    }
}
