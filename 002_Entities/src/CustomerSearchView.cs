using System;
using System.Runtime.Serialization;

namespace Entities
{
    /// <summary>
    /// A row of the customer search of the side bar: the customer, its primary contact and its agency, CSR and producer.
    /// </summary>
    [DataContract]
    public class CustomerSearchView
    {
        [DataMember]
        public Guid UID { get; set; }

        [DataMember]
        public string DisplayName { get; set; }

        [DataMember]
        public string CustomerType { get; set; }

        [DataMember]
        public string CustomerLine { get; set; }

        [DataMember]
        public bool Active { get; set; }

        [DataMember]
        public Guid AgencyUID { get; set; }

        [DataMember]
        public Guid? CSRUID { get; set; }

        [DataMember]
        public Guid? ProducerUID { get; set; }

        [DataMember]
        public string PrimaryContactName { get; set; }

        [DataMember]
        public string PrimaryPhoneNumber { get; set; }

        [DataMember]
        public string Email { get; set; }

        [DataMember]
        public string City { get; set; }
    }
}
