/*
 * Carries one coverage as a by-reference data contract, with plain auto-properties and no tracking
 * or validation.
 */
using System;
using System.Runtime.Serialization;

namespace Entities.Risks
{
    /// <summary>
    /// A coverage on a risk.
    /// </summary>
    [DataContract(IsReference = true)]
    public class Coverage
    {
        [DataMember]
        public Guid UID { get; set; }

        /// <summary>
        /// Both owner keys are nullable. The amounts below are nullable decimals, so a missing
        /// value stays distinct from zero.
        /// </summary>
        [DataMember]
        public Guid? RiskUID { get; set; }

        [DataMember]
        public Guid? PolicyTermUID { get; set; }

        [DataMember]
        public string CoverageCode { get; set; }

        [DataMember]
        public string Description { get; set; }

        [DataMember]
        public decimal? Limit { get; set; }

        [DataMember]
        public decimal? Deductible { get; set; }

        [DataMember]
        public decimal? Premium { get; set; }
    }
}
