using System;
using System.Runtime.Serialization;
using Entities;

namespace ReportEntities.ReportViews
{
    /// <summary>
    /// A policy row (its UID is the policy's) merged into a letter: it belongs to its customer, takes the customer's primary
    /// contact's extended letter fields and the signing user's and agency's letter fields.
    /// </summary>
    public partial class PolicyResultReport : Policies, IEntityInfo, ILetter, ILetterExtended
    {
        [DataMember]
        public DateTime? DOB { get; set; }

        [DataMember]
        public DateTime? SpouseDOB { get; set; }

        [DataMember]
        public string BusinessPhoneNumber { get; set; }

        [DataMember]
        public string CSREmail { get; set; }

        [DataMember]
        public string CSRPhoneNumber { get; set; }

        [DataMember]
        public string CompanyName { get; set; }

        [DataMember]
        public string CustomerCSRName { get; set; }

        [DataMember]
        public string CustomerProducerName { get; set; }

        [DataMember]
        public string Email { get; set; }

        [DataMember]
        public string FaxPhoneNumber { get; set; }

        [DataMember]
        public string FirstName { get; set; }

        [DataMember]
        public string LastName { get; set; }

        [DataMember]
        public string MI { get; set; }

        [DataMember]
        public string MailingCity { get; set; }

        [DataMember]
        public string MailingCounty { get; set; }

        [DataMember]
        public string MailingState { get; set; }

        [DataMember]
        public string MailingStreet1 { get; set; }

        [DataMember]
        public string MailingStreet2 { get; set; }

        [DataMember]
        public string MailingZip { get; set; }

        [DataMember]
        public string MobilePhoneNumber { get; set; }

        [DataMember]
        public string PhysicalCity { get; set; }

        [DataMember]
        public string PhysicalCounty { get; set; }

        [DataMember]
        public string PhysicalState { get; set; }

        [DataMember]
        public string PhysicalStreet1 { get; set; }

        [DataMember]
        public string PhysicalStreet2 { get; set; }

        [DataMember]
        public string PhysicalZip { get; set; }

        [DataMember]
        public string Prefix { get; set; }

        [DataMember]
        public string ProducerEmail { get; set; }

        [DataMember]
        public string ProducerPhoneNumber { get; set; }

        [DataMember]
        public string ResidentialPhoneNumber { get; set; }

        [DataMember]
        public string Salutation { get; set; }

        [DataMember]
        public string SecondaryFirstName { get; set; }

        [DataMember]
        public string SecondaryLastName { get; set; }

        [DataMember]
        public string SecondarySalutation { get; set; }

        [DataMember]
        public string Suffix { get; set; }

        [DataMember]
        public string Website { get; set; }

        [DataMember]
        public string ReferredBy { get; set; }

        [DataMember]
        public string SpouseEmailAddress { get; set; }

        [DataMember]
        public string SpouseSSN { get; set; }

        [DataMember]
        public string SpouseDLNO { get; set; }

        [DataMember]
        public string SpouseMI { get; set; }

        [DataMember]
        public string SpouseMobileNumber { get; set; }

        [DataMember]
        public string AgencyName { get; set; }

        [DataMember]
        public string UserDisplayName { get; set; }

        [DataMember]
        public string UserReturnEmail { get; set; }

        [DataMember]
        public string UserSalutation { get; set; }

        [DataMember]
        public byte[] UserSignature { get; set; }

        [DataMember]
        public DateTime CurrentDate { get; set; }

        /// <summary>
        /// Takes the signing user's name, return address and signature, today's date and the
        /// agency's name.
        /// </summary>
        public void SetUpLetterInfo(User user, AgenciesView agency)
        {
            UserDisplayName = user?.DisplayName;
            UserSalutation = user?.DisplayName;
            UserReturnEmail = user?.ReturnEmail;
            UserSignature = user?.Signature;
            CurrentDate = DateTime.Today;
            AgencyName = agency?.DisplayName;
        }
    }
}
