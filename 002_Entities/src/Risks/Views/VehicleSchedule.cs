/*
 * Carries one vehicle-schedule row as plain serializable values with no change tracking, pairing
 * vehicle fields with the policy fields of the row.
 */
using System;
using System.Runtime.Serialization;

namespace Entities.Risks.Views
{
    /// <summary>
    /// A row of the vehicle schedule: a customer's vehicle and the policy it is on.
    /// </summary>
    [DataContract(IsReference = true)]
    public class VehicleSchedule
    {
        /// <summary>
        /// PolicyUID and PolicyTermUID are nullable, so a row can carry no policy, whereas RiskUID
        /// and CustomerUID always hold a value.
        /// </summary>
        [DataMember]
        public Guid? PolicyUID { get; set; }

        [DataMember]
        public Guid? PolicyTermUID { get; set; }

        [DataMember]
        public Guid RiskUID { get; set; }

        [DataMember]
        public Guid CustomerUID { get; set; }

        [DataMember]
        public string VIN { get; set; }

        [DataMember]
        public int? Year { get; set; }

        [DataMember]
        public string Make { get; set; }

        [DataMember]
        public string Model { get; set; }

        [DataMember]
        public string PlateNumber { get; set; }

        [DataMember]
        public string PolicyNumber { get; set; }

        [DataMember]
        public int? CompanyVehicleNumber { get; set; }

        [DataMember]
        public string BodyType { get; set; }

        [DataMember]
        public decimal? CostNew { get; set; }
    }
}
