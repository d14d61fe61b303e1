using System.Runtime.Serialization;

namespace Entities.Accounting
{
    /// <summary>
    /// An option for credit memos.
    /// </summary>
    [DataContract(IsReference = true)]
    public class CreditMemoOption
    {
    }
}
