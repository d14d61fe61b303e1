/*
 * Carries one flat row of alert data for listing: the alert's type and status codes, its dates,
 * the policy fields and the user, policy and customer it is assigned to. Only auto-properties are
 * used, with no change tracking, notifications or fixup, so setting a member has no side effect.
 * The nullable members can arrive empty.
 */
using System;
using System.Runtime.Serialization;

namespace Entities.PolicyAlerts
{
    /// <summary>
    /// A row of the alert headers view: the alert, its status and type, and the policy and customer it is assigned to.
    /// </summary>
    [DataContract(IsReference = true)]
    public class AlertHeadersView
    {
        /// <summary>
        /// A plain settable value here, with no key guard like the tracked entities' UID.
        /// </summary>
        [DataMember]
        public Guid UID { get; set; }

        [DataMember]
        public string AlertType { get; set; }

        [DataMember]
        public string AlertTypeCode { get; set; }

        [DataMember]
        public string ActivityNoteType { get; set; }

        [DataMember]
        public string StatusCode { get; set; }

        [DataMember]
        public DateTime ImportStamp { get; set; }

        [DataMember]
        public DateTime? TransactionDate { get; set; }

        [DataMember]
        public string InsuredName { get; set; }

        [DataMember]
        public string PolicyNumber { get; set; }

        [DataMember]
        public string PolicyNAIC { get; set; }

        [DataMember]
        public string PolicyLOB { get; set; }

        [DataMember]
        public string UserName { get; set; }

        [DataMember]
        public bool Assigned { get; set; }

        [DataMember]
        public Guid? PolicyUID { get; set; }

        [DataMember]
        public Guid? CustomerUID { get; set; }

        [DataMember]
        public string AssignedToCustomer { get; set; }

        [DataMember]
        public string AssignedToPolicyNumber { get; set; }

        [DataMember]
        public Guid? AgencyUID { get; set; }
    }
}
