using System;
using System.Runtime.Serialization;

namespace ReportEntities.ReportViews
{
    /// <summary>
    /// A row of the policy results (POLRR): one policy with its customer.
    /// </summary>
    [DataContract]
    public partial class PolicyResultReport
    {
        [DataMember]
        public Guid PolicyUID { get; set; }

        [DataMember]
        public Guid EntityUID { get; set; }

        [DataMember]
        public string EntityName { get; set; }

        [DataMember]
        public string PolicyNumber { get; set; }

        [DataMember]
        public DateTime? EffectiveDate { get; set; }

        [DataMember]
        public DateTime? ExpirationDate { get; set; }

        [DataMember]
        public Guid? AgencyUID { get; set; }

        [DataMember]
        public bool PolicyActive { get; set; }
    }
}
