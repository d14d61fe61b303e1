using System;
using System.Runtime.Serialization;

namespace Entities
{
    /// <summary>
    /// An address of a customer's contacts, as offered for a location.
    /// </summary>
    [DataContract(IsReference = true)]
    public class AddressesView
    {
        [DataMember]
        public Guid UID { get; set; }

        [DataMember]
        public Guid ContactUID { get; set; }

        [DataMember]
        public Guid CustomerUID { get; set; }

        [DataMember]
        public string AddressType { get; set; }

        [DataMember]
        public string DisplayAddress { get; set; }
    }
}
