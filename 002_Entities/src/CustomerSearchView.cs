using System;
using System.Runtime.Serialization;

namespace Entities
{
    /// <summary>
    /// A row of the customer search of the side bar: the customer and its primary contact.
    /// </summary>
    [DataContract]
    public class CustomerSearchView
    {
        [DataMember]
        public Guid UID { get; set; }

        [DataMember]
        public string DisplayName { get; set; }

        [DataMember]
        public bool Active { get; set; }

        [DataMember]
        public string PrimaryContactName { get; set; }

        [DataMember]
        public string PrimaryPhoneNumber { get; set; }

        [DataMember]
        public string City { get; set; }
    }
}
