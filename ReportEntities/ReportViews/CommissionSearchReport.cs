/*
 * Carries one commission statement line as the commission filter searches it, with carrier,
 * producer, policy number, date and amount.
 */
using System;
using System.Runtime.Serialization;

namespace ReportEntities.ReportViews
{
    /// <summary>
    /// A commission statement line as the commission filter searches it (CMMSR).
    /// </summary>
    [DataContract]
    public class CommissionSearchReport
    {
        [DataMember]
        public Guid UID { get; set; }

        /// <summary>
        /// CarrierUID and ProducerUID are nullable, so a line may name neither.
        /// </summary>
        [DataMember]
        public Guid? CarrierUID { get; set; }

        [DataMember]
        public Guid? ProducerUID { get; set; }

        [DataMember]
        public string PolicyNumber { get; set; }

        [DataMember]
        public DateTime? StatementDate { get; set; }

        /// <summary>
        /// Nullable, so a missing amount stays null rather than reading as zero.
        /// </summary>
        [DataMember]
        public decimal? CommissionAmount { get; set; }

        /// <summary>
        /// Two agency UIDs are kept: the customer's and the policy's. A filter can then match
        /// either one.
        /// </summary>
        [DataMember]
        public Guid? CustomerAgencyUID { get; set; }

        [DataMember]
        public Guid? PolicyAgencyUID { get; set; }
    }
}
