/*
 * Carries one driver-schedule row as plain serializable values: unlike the tracked entities,
 * setting a property raises no notification and records no state.
 */
using System;
using System.Runtime.Serialization;

namespace Entities.Risks.Views
{
    /// <summary>
    /// A row of the driver schedule: a customer's driver.
    /// </summary>
    [DataContract(IsReference = true)]
    public class DriverSchedule
    {
        [DataMember]
        public Guid UID { get; set; }

        [DataMember]
        public Guid ContactUID { get; set; }

        [DataMember]
        public Guid CustomerUID { get; set; }

        [DataMember]
        public string DisplayName { get; set; }

        [DataMember]
        public DateTime? DateOfBirth { get; set; }

        [DataMember]
        public string LicenseNumber { get; set; }

        [DataMember]
        public string LicenseState { get; set; }

        /// <summary>
        /// Not nullable, so a row that never sets it holds 0.
        /// </summary>
        [DataMember]
        public int Violations { get; set; }
    }
}
