/*
 * Holds a flat set of contact fields, covering names, spouse data, phones, emails and mailing and
 * physical addresses, as a serializable data contract that LetterResultReport inherits, so every
 * letter row carries them. With DataContractSerializer, base class members are written before a
 * derived class's own, and members without an Order go in alphabetical order. No field is checked
 * or computed here.
 */
using System;
using System.Runtime.Serialization;

namespace ReportEntities.ReportViews
{
    /// <summary>
    /// The primary contact's fields of an agency record or customer that a letter row takes
    /// (ILetterExtended) and AuxiliaryPrimaryContactReportView reads.
    /// </summary>
    [DataContract]
    public class PrimaryContactFields
    {
        /// <summary>
        /// SpouseDOB is the only date here; every other field is a string, and all of them default
        /// to null.
        /// </summary>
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
        public string Email { get; set; }

        [DataMember]
        public string FaxPhoneNumber { get; set; }

        /// <summary>
        /// Name parts sit in separate fields, Prefix, FirstName, MI, LastName and Suffix, and
        /// nothing in this class joins them.
        /// </summary>
        [DataMember]
        public string FirstName { get; set; }

        [DataMember]
        public string LastName { get; set; }

        [DataMember]
        public string MI { get; set; }

        /// <summary>
        /// Mailing and physical addresses are two separate sets of six fields each; neither is
        /// filled from the other here.
        /// </summary>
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

        /// <summary>
        /// Secondary name and salutation fields stand beside the primary ones and may be null on
        /// their own.
        /// </summary>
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
    }
}
