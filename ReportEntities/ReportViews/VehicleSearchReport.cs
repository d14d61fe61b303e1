using System;
using System.Runtime.Serialization;

namespace ReportEntities.ReportViews
{
    /// <summary>
    /// A vehicle of a policy as the vehicle filter searches it (VEHSR).
    /// </summary>
    [DataContract]
    public class VehicleSearchReport
    {
        [DataMember]
        public Guid UID { get; set; }

        [DataMember]
        public Guid PolicyUID { get; set; }

        [DataMember]
        public Guid EntityUID { get; set; }

        [DataMember]
        public string Make { get; set; }

        [DataMember]
        public string Model { get; set; }

        [DataMember]
        public int Year { get; set; }

        [DataMember]
        public string VIN { get; set; }
    }
}
