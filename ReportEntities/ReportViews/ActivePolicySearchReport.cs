using System;
using System.Runtime.Serialization;

namespace ReportEntities.ReportViews
{
    /// <summary>
    /// An active policy of an entity, with its line and carrier, for the has / has-not filter (APLSR).
    /// </summary>
    [DataContract]
    public class ActivePolicySearchReport
    {
        [DataMember]
        public Guid PolicyUID { get; set; }

        [DataMember]
        public Guid EntityUID { get; set; }

        [DataMember]
        public Guid? PolicyLineUID { get; set; }

        [DataMember]
        public Guid? PolicyCarrierUID { get; set; }
    }
}
