using System;
using System.Runtime.Serialization;

namespace Entities
{
    /// <summary>
    /// A row of the agency record search of the side bar.
    /// </summary>
    [DataContract]
    public class AgencyRecordSearchView
    {
        [DataMember]
        public Guid UID { get; set; }

        [DataMember]
        public string DisplayName { get; set; }

        [DataMember]
        public string PrimaryContactName { get; set; }

        [DataMember]
        public string PrimaryPhoneNumber { get; set; }

        [DataMember]
        public string City { get; set; }
    }
}
