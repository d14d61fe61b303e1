/*
 * Lets letter-filling code write a primary contact's extended fields into any implementing report
 * row, whatever its class. Each contact field has a setter so values can be written into an
 * existing row. EntityUID has only a getter, because it names the agency record or customer the
 * row belongs to rather than being a letter field.
 */
using System;

namespace ReportEntities
{
    /// <summary>
    /// A report row that takes the primary contact's extended letter fields of its agency record
    /// or customer (AuxiliaryPrimaryContactReportView).
    /// </summary>
    public interface ILetterExtended
    {
        /// <summary>
        /// Read-only here. Implementers such as AgencyRecordResultReport may still add a setter of
        /// their own.
        /// </summary>
        Guid EntityUID { get; }
        /// <summary>
        /// All the contact fields are strings, so an absent value is null rather than a default.
        /// </summary>
        string BusinessPhoneNumber { get; set; }
        string CSREmail { get; set; }
        string CSRPhoneNumber { get; set; }
        string CompanyName { get; set; }
        /// <summary>
        /// The CSR and producer names and contacts sit beside the contact's own fields. A letter
        /// can then quote the staff who serve the customer.
        /// </summary>
        string CustomerCSRName { get; set; }
        string CustomerProducerName { get; set; }
        string Email { get; set; }
        string FaxPhoneNumber { get; set; }
        string FirstName { get; set; }
        string LastName { get; set; }
        string MI { get; set; }
        string MailingCity { get; set; }
        string MailingCounty { get; set; }
        string MailingState { get; set; }
        string MailingStreet1 { get; set; }
        string MailingStreet2 { get; set; }
        string MailingZip { get; set; }
        string MobilePhoneNumber { get; set; }
        string PhysicalCity { get; set; }
        string PhysicalCounty { get; set; }
        string PhysicalState { get; set; }
        string PhysicalStreet1 { get; set; }
        string PhysicalStreet2 { get; set; }
        string PhysicalZip { get; set; }
        string Prefix { get; set; }
        string ProducerEmail { get; set; }
        string ProducerPhoneNumber { get; set; }
        string ResidentialPhoneNumber { get; set; }
        string Salutation { get; set; }
        /// <summary>
        /// Secondary name fields let a letter address a second person besides the primary contact.
        /// </summary>
        string SecondaryFirstName { get; set; }
        string SecondaryLastName { get; set; }
        string SecondarySalutation { get; set; }
        string Suffix { get; set; }
        string Website { get; set; }
        /// <summary>
        /// The dates are nullable, so a contact with no birth date on record stays null rather than
        /// a default date.
        /// </summary>
        DateTime? DOB { get; set; }
        string ReferredBy { get; set; }
        /// <summary>
        /// Spouse fields are separate members, filled independently of the primary contact's own.
        /// </summary>
        DateTime? SpouseDOB { get; set; }
        string SpouseEmailAddress { get; set; }
        string SpouseSSN { get; set; }
        string SpouseDLNO { get; set; }
        string SpouseMI { get; set; }
        string SpouseMobileNumber { get; set; }
    }
}
