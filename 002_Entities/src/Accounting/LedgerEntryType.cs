using System.Runtime.Serialization;

namespace Entities.Accounting
{
    /// <summary>
    /// A kind of ledger entry (and of invoice line item).
    /// </summary>
    [DataContract(IsReference = true)]
    public class LedgerEntryType
    {
    }
}
