/*
 * Describes one policy alert as a serializable row: its key, the policy it belongs to and that
 * policy's number, the alert's type, line, county and date, and whether it is resolved.
 */
using System;
using System.Runtime.Serialization;

namespace ReportEntities.ReportViews
{
    /// <summary>
    /// A policy alert as the alert filter searches it (PLASR).
    /// </summary>
    [DataContract]
    public class PolicyAlertSearchReport
    {
        [DataMember]
        public Guid UID { get; set; }

        [DataMember]
        public Guid PolicyUID { get; set; }

        [DataMember]
        public string PolicyNumber { get; set; }

        [DataMember]
        public string AlertType { get; set; }

        [DataMember]
        public string AlertLOB { get; set; }

        [DataMember]
        public string County { get; set; }

        [DataMember]
        public DateTime? AlertDate { get; set; }

        [DataMember]
        public bool Resolved { get; set; }

        /// <summary>
        /// PolicyAgencyUID and CustomerAgencyUID are separate nullable links, so the two can differ
        /// or be missing independently.
        /// </summary>
        [DataMember]
        public Guid? PolicyAgencyUID { get; set; }

        [DataMember]
        public Guid? CustomerAgencyUID { get; set; }
    }
}
