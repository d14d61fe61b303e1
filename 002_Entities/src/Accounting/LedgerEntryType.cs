using System.Runtime.Serialization;

namespace Entities.Accounting
{
    /// <summary>
    /// A kind of ledger entry (and of invoice line item).
    /// </summary>
    [DataContract(IsReference = true)]
    public class LedgerEntryType
    {
        [DataMember]
        public string Code { get; set; }

        [DataMember]
        public string Description { get; set; }
    }
}
