using System;
using System.Runtime.Serialization;

namespace Entities
{
    /// <summary>
    /// A customer holding a credit (credit memos not yet applied or paid out), as the customer
    /// credits tile lists it.
    /// </summary>
    [DataContract]
    public class CustomerWithCredits
    {
        [DataMember]
        public Guid UID { get; set; }

        [DataMember]
        public string DisplayName { get; set; }

        [DataMember]
        public decimal Amounts { get; set; }

        [DataMember]
        public string CustomerType { get; set; }

        [DataMember]
        public string Producer { get; set; }

        [DataMember]
        public string CSR { get; set; }

        [DataMember]
        public Guid? AgencyUID { get; set; }
    }
}
