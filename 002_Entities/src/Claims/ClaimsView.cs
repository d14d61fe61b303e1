/*
 * Carries one flattened row of the claims view over data contract serialization as plain
 * auto-properties, with no change tracking, notification or validation.
 */
using System;
using System.Runtime.Serialization;

namespace Entities.Claims
{
    /// <summary>
    /// A row of the claims view: the claim with its loss type, adjuster, policy and customer.
    /// </summary>
    [DataContract]
    public class ClaimsView
    {
        [DataMember]
        public Guid UID { get; set; }

        [DataMember]
        public string ClaimNumber { get; set; }

        [DataMember]
        public string Description { get; set; }

        [DataMember]
        public string Note { get; set; }

        /// <summary>
        /// Each nullable date stays null when the row has no such date.
        /// </summary>
        [DataMember]
        public DateTime? LossDate { get; set; }

        [DataMember]
        public DateTime? DateReportedToAgency { get; set; }

        [DataMember]
        public DateTime? DateReportedToCarrier { get; set; }

        /// <summary>
        /// IsClosed and ClosedDate are set independently, and nothing in this class keeps the two
        /// consistent.
        /// </summary>
        [DataMember]
        public bool IsClosed { get; set; }

        [DataMember]
        public DateTime? ClosedDate { get; set; }

        [DataMember]
        public bool AtFault { get; set; }

        [DataMember]
        public bool Catastrophic { get; set; }

        [DataMember]
        public bool Subrogated { get; set; }

        [DataMember]
        public string LossTypeDescription { get; set; }

        [DataMember]
        public string AdjustorName { get; set; }

        /// <summary>
        /// PolicyUID and PolicyTermUID are non-nullable, so every row carries a value for both. The
        /// line, carrier, customer, agency and CSR keys are nullable and may be absent.
        /// </summary>
        [DataMember]
        public Guid PolicyUID { get; set; }

        [DataMember]
        public Guid PolicyTermUID { get; set; }

        [DataMember]
        public Guid? PolicyLineUID { get; set; }

        [DataMember]
        public Guid? CarrierUID { get; set; }

        [DataMember]
        public Guid? CustomerUID { get; set; }

        /// <summary>
        /// CustomerName, CustomerLine and CustomerType are plain text, tied to CustomerUID by
        /// nothing in this class.
        /// </summary>
        [DataMember]
        public string CustomerName { get; set; }

        [DataMember]
        public string CustomerLine { get; set; }

        [DataMember]
        public string CustomerType { get; set; }

        [DataMember]
        public Guid? AgencyUID { get; set; }

        [DataMember]
        public Guid? CSRUID { get; set; }
    }
}
