using System;
using System.Runtime.Serialization;

namespace ReportEntities.Reports
{
    /// <summary>
    /// A tile a user chose to see: its code, whether it opens first, and the user's saved filters
    /// for it (XML of a list of DashboardFilter).
    /// </summary>
    [DataContract]
    public class UserDashboard
    {
        [DataMember]
        public Guid UID { get; set; }

        [DataMember]
        public Guid UserUID { get; set; }

        [DataMember]
        public string DashboardCode { get; set; }

        [DataMember]
        public bool? UserDefault { get; set; }

        [DataMember]
        public string DashboardFilter { get; set; }
    }
}
