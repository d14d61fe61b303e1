/*
 * Describes what a user may reach: one boolean per area, plus nested rights objects with finer
 * switches for several areas, all sent as data contracts. The top-level flags and the nested
 * objects are separate members. Nothing here derives one from the other, so a caller checking a
 * finer switch has to read both.
 */
using System.Runtime.Serialization;

namespace Entities
{
    /// <summary>
    /// A user's rights profile.
    /// </summary>
    [DataContract(IsReference = true)]
    public class Profile
    {
        [DataMember]
        public bool HasAgencyRecordRights { get; set; }

        [DataMember]
        public bool HasCustomerRights { get; set; }

        [DataMember]
        public bool HasPolicyRights { get; set; }

        [DataMember]
        public bool HasNoteRights { get; set; }

        [DataMember]
        public bool HasFileCenterRights { get; set; }

        /// <summary>
        /// Like every flag here, this defaults to false, so a new profile grants nothing until it
        /// is set.
        /// </summary>
        [DataMember]
        public bool HasAdminRights { get; set; }

        [DataMember]
        public bool HasAccountingRights { get; set; }

        [DataMember]
        public bool HasAL3Rights { get; set; }

        [DataMember]
        public bool HasAcordRights { get; set; }

        [DataMember]
        public bool HasReportRights { get; set; }

        /// <summary>
        /// Initializers run only on construction. DataContractSerializer runs neither constructors
        /// nor initializers, so a payload that lacks one of these members leaves it null after
        /// deserialization.
        /// </summary>
        [DataMember]
        public ReportRights ReportRights { get; set; } = new ReportRights();

        [DataMember]
        public FileCenterRights FileCenterRights { get; set; } = new FileCenterRights();

        [DataMember]
        public AgencyRecordRights AgencyRecordRights { get; set; } = new AgencyRecordRights();

        [DataMember]
        public CustomerRights CustomerRights { get; set; } = new CustomerRights();

        [DataMember]
        public AccountingRights AccountingRights { get; set; } = new AccountingRights();

        [DataMember]
        public AcordRights AcordRights { get; set; } = new AcordRights();

        [DataMember]
        public PolicyRights PolicyRights { get; set; } = new PolicyRights();
    }

    /// <summary>
    /// What a user with agency record rights may see of agency records.
    /// </summary>
    [DataContract(IsReference = true)]
    public class AgencyRecordRights
    {
        /// <summary>
        /// Each switch defaults to false, and the code ties none of them to HasAgencyRecordRights.
        /// </summary>
        [DataMember]
        public bool ShowNotes { get; set; }

        [DataMember]
        public bool ShowFileCenter { get; set; }

        [DataMember]
        public bool AllowEdit { get; set; }

        [DataMember]
        public bool AllowMerge { get; set; }
    }

    /// <summary>
    /// What a user with customer rights may see of customers.
    /// </summary>
    [DataContract(IsReference = true)]
    public class CustomerRights
    {
        /// <summary>
        /// These flags do not depend on each other; ShowAccounting may be true while ShowPolicies
        /// is false.
        /// </summary>
        [DataMember]
        public bool ShowNotes { get; set; }

        [DataMember]
        public bool ShowFileCenter { get; set; }

        [DataMember]
        public bool ShowPolicies { get; set; }

        [DataMember]
        public bool ShowAcord { get; set; }

        [DataMember]
        public bool ShowAccounting { get; set; }
    }

    /// <summary>
    /// What a user with accounting rights may do.
    /// </summary>
    [DataContract(IsReference = true)]
    public class AccountingRights
    {
        /// <summary>
        /// Each switch stands alone, so AllowEdit or AllowDelete being true does not imply
        /// AllowView in this class.
        /// </summary>
        [DataMember]
        public bool AllowCommission { get; set; }

        [DataMember]
        public bool AllowNew { get; set; }

        [DataMember]
        public bool AllowEdit { get; set; }

        [DataMember]
        public bool AllowDelete { get; set; }

        [DataMember]
        public bool AllowVoid { get; set; }

        [DataMember]
        public bool AllowView { get; set; }
    }
}
