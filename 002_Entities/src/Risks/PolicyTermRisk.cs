using System;
using System.Runtime.Serialization;

namespace Entities.Risks
{
    /// <summary>
    /// A risk on a policy term.
    /// </summary>
    [DataContract(IsReference = true)]
    public class PolicyTermRisk
    {
        [DataMember]
        public Guid RiskUID { get; set; }

        [DataMember]
        public Guid PolicyTermUID { get; set; }
    }
}
