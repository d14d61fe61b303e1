using System;
using System.Runtime.Serialization;

namespace ReportEntities.Reports
{
    /// <summary>
    /// A dashboard the program offers, with the rights section that opens it.
    /// </summary>
    [DataContract]
    public class DashboardCode
    {
        [DataMember]
        public string Code { get; set; }

        [DataMember]
        public string Description { get; set; }

        [DataMember]
        public string RightsSection { get; set; }
    }
}
