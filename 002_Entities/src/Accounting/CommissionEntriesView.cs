using System;
using System.Runtime.Serialization;

namespace Entities.Accounting
{
    /// <summary>
    /// A commission entry as shown on the sheet, with the policy and customer it was matched to.
    /// </summary>
    [DataContract(IsReference = true)]
    public class CommissionEntriesView
    {
        [DataMember]
        public int SequenceNumber { get; set; }

        [DataMember]
        public string PolicyNumber { get; set; }

        [DataMember]
        public string CustomerName { get; set; }

        [DataMember]
        public string CommissionType { get; set; }

        [DataMember]
        public decimal? GrossAmount { get; set; }

        [DataMember]
        public double? Rate { get; set; }

        [DataMember]
        public decimal CommissionAmount { get; set; }

        [DataMember]
        public string ProducerName { get; set; }
    }
}
