using System.Runtime.Serialization;

namespace Entities.Risks
{
    /// <summary>
    /// A kind of risk of a policy line; an entry marked NotARisk stands for coverages held by the policy, not by a risk.
    /// </summary>
    [DataContract(IsReference = true)]
    public class RiskType
    {
        [DataMember]
        public string Code { get; set; }

        [DataMember]
        public string Description { get; set; }

        [DataMember]
        public bool NotARisk { get; set; }

        [DataMember]
        public string Line { get; set; }
    }
}
