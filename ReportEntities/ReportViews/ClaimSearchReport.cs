/*
 * Carries one claim as the claim filter searches it, keyed by its own UID and the entity it
 * belongs to.
 */
using System;
using System.Runtime.Serialization;

namespace ReportEntities.ReportViews
{
    /// <summary>
    /// A claim as the claim filter searches it (CLMSR).
    /// </summary>
    [DataContract]
    public class ClaimSearchReport
    {
        [DataMember]
        public Guid UID { get; set; }

        [DataMember]
        public Guid EntityUID { get; set; }

        /// <summary>
        /// Nullable, so a claim can be listed with no policy.
        /// </summary>
        [DataMember]
        public Guid? PolicyUID { get; set; }

        [DataMember]
        public string ClaimNumber { get; set; }

        /// <summary>
        /// Nullable, like LossDate, so the loss type and date may be unset.
        /// </summary>
        [DataMember]
        public Guid? LossTypeUID { get; set; }

        [DataMember]
        public DateTime? LossDate { get; set; }

        /// <summary>
        /// A plain bool, so every claim reads as open or closed.
        /// </summary>
        [DataMember]
        public bool Closed { get; set; }
    }
}
