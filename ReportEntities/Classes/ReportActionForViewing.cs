/*
 * Carries one scheduled report run awaiting a user's viewing. It ties the report's UID and name to
 * the user and the run date.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace ReportEntities.Classes
{
    /// <summary>
    /// A scheduled report's output waiting for the user to view it.
    /// </summary>
    [DataContract]
    public class ReportActionForViewing
    {
        [DataMember]
        public Guid UID { get; set; }

        [DataMember]
        public Guid ReportUID { get; set; }

        [DataMember]
        public string ReportName { get; set; }

        [DataMember]
        public Guid UserUID { get; set; }

        [DataMember]
        public DateTime RunDate { get; set; }

        /// <summary>
        /// StatusCode and Status are separate strings. Nothing in this class keeps them consistent
        /// with each other.
        /// </summary>
        [DataMember]
        public string StatusCode { get; set; }

        [DataMember]
        public string Status { get; set; }
    }
}
