using System;
using System.Runtime.Serialization;

namespace Entities
{
    /// <summary>
    /// The driver part of a contact's summary: date of birth and the number of violations on record.
    /// </summary>
    [DataContract]
    public class DriverSummaryView
    {
        [DataMember]
        public Guid UID { get; set; }

        [DataMember]
        public DateTime? DateOfBirth { get; set; }

        [DataMember]
        public int ViolationCount { get; set; }

        [DataMember]
        public int? AgencyDriverNumber { get; set; }

        [DataMember]
        public int? YearsCommercialExperience { get; set; }

        [DataMember]
        public int? YearLicensed { get; set; }
    }
}
