using System;
using System.Runtime.Serialization;

namespace Entities
{
    /// <summary>
    /// A driver of a customer, as offered for a vehicle (use code and percent are filled from the vehicle).
    /// </summary>
    [DataContract(IsReference = true)]
    public class DriversView
    {
        [DataMember]
        public Guid DriverUID { get; set; }

        [DataMember]
        public Guid ContactUID { get; set; }

        [DataMember]
        public Guid CustomerUID { get; set; }

        [DataMember]
        public string DisplayName { get; set; }

        [DataMember]
        public string LicenseNumber { get; set; }

        [DataMember]
        public string UseCode { get; set; }

        [DataMember]
        public decimal? UsePercent { get; set; }
    }
}
