using System;
using System.Runtime.Serialization;

namespace Entities
{
    /// <summary>
    /// The driver part of a contact's summary: license and the violations on record.
    /// </summary>
    [DataContract]
    public class DriverSummaryView
    {
        [DataMember]
        public Guid UID { get; set; }

        [DataMember]
        public string LicenseNumber { get; set; }

        [DataMember]
        public string LicenseState { get; set; }

        [DataMember]
        public DateTime? DateOfBirth { get; set; }

        [DataMember]
        public int ViolationCount { get; set; }
    }
}
