using System;
using System.Runtime.Serialization;

namespace ReportEntities.ReportViews
{
    /// <summary>
    /// A call of the call center as its filter searches it (CLCSR).
    /// </summary>
    [DataContract]
    public class CallCenterSearchReport
    {
        [DataMember]
        public Guid UID { get; set; }

        [DataMember]
        public Guid? EntityUID { get; set; }

        [DataMember]
        public string CallerName { get; set; }

        [DataMember]
        public string PhoneNumber { get; set; }

        [DataMember]
        public Guid? UserUID { get; set; }

        [DataMember]
        public DateTime? CallDate { get; set; }
    }
}
