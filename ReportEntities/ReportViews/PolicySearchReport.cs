/*
 * Describes one policy as a serializable row: its key and owning entity, number, line and carrier
 * links, term dates, premium, active flag, agency link and tag, with no logic of its own.
 */
using System;
using System.Runtime.Serialization;

namespace ReportEntities.ReportViews
{
    /// <summary>
    /// A policy as the policy filter searches it (POLSR).
    /// </summary>
    [DataContract]
    public class PolicySearchReport
    {
        [DataMember]
        public Guid PolicyUID { get; set; }

        [DataMember]
        public Guid EntityUID { get; set; }

        [DataMember]
        public string PolicyNumber { get; set; }

        [DataMember]
        public Guid? PolicyLineUID { get; set; }

        [DataMember]
        public Guid? PolicyCarrierUID { get; set; }

        [DataMember]
        public DateTime? EffectiveDate { get; set; }

        [DataMember]
        public DateTime? ExpirationDate { get; set; }

        /// <summary>
        /// Nullable, so an unknown premium stays distinct from a zero one.
        /// </summary>
        [DataMember]
        public decimal? FullTermPremium { get; set; }

        [DataMember]
        public bool PolicyActive { get; set; }

        [DataMember]
        public Guid? PolicyAgencyUID { get; set; }

        [DataMember]
        public Guid? PolicyTagUID { get; set; }
    }
}
