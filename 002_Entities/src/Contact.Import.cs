/*
 * Adds the import-filled data contract members to the partial Contact, each a property over a
 * private field. Each setter stores a new value only when Equals(object, object) finds it differs
 * from the stored one, then calls the class's OnPropertyChanged with the property name. The three
 * lists and Entity hold objects, and the lists are created on first read. Like Entity, the lists
 * are replaced without any change call. The setters check nothing beyond equality, so formats,
 * ranges and agreement between related members are left to callers.
 */
using System;
using System.Runtime.Serialization;

namespace Entities
{
    /// <summary>
    /// The contact's name parts, company, mail permissions, personal, work and licence details and the lists of its phones, e-mail addresses and web sites (each main one pointed at by UID), as an import fills them.
    /// </summary>
    public partial class Contact
    {
        [DataMember]
        public bool Active
        {
            get { return _active; }
            set
            {
                // Equals boxes both bools, so setting false on a new contact, whose field starts
                // false, stores and calls nothing.
                if (!Equals(_active, value))
                {
                    _active = value;
                    OnPropertyChanged("Active");
                }
            }
        }
        private bool _active;

        [DataMember]
        public bool AllowEmail
        {
            get { return _allowEmail; }
            set
            {
                // AllowEmail and AllowMail are separate flags, and neither setter touches
                // EmailAddress or any other contact data.
                if (!Equals(_allowEmail, value))
                {
                    _allowEmail = value;
                    OnPropertyChanged("AllowEmail");
                }
            }
        }
        private bool _allowEmail;

        [DataMember]
        public bool AllowMail
        {
            get { return _allowMail; }
            set
            {
                if (!Equals(_allowMail, value))
                {
                    _allowMail = value;
                    OnPropertyChanged("AllowMail");
                }
            }
        }
        private bool _allowMail;

        [DataMember]
        public string Prefix
        {
            get { return _prefix; }
            set
            {
                // Strings compare ordinally and case-sensitively, so "mr" to "Mr" is a change and
                // so is null to "". An import that writes empty strings over null fields therefore
                // calls OnPropertyChanged once for each of them.
                if (!Equals(_prefix, value))
                {
                    _prefix = value;
                    OnPropertyChanged("Prefix");
                }
            }
        }
        private string _prefix;

        [DataMember]
        public string MI
        {
            get { return _mI; }
            set
            {
                if (!Equals(_mI, value))
                {
                    _mI = value;
                    OnPropertyChanged("MI");
                }
            }
        }
        private string _mI;

        [DataMember]
        public string Suffix
        {
            get { return _suffix; }
            set
            {
                if (!Equals(_suffix, value))
                {
                    _suffix = value;
                    OnPropertyChanged("Suffix");
                }
            }
        }
        private string _suffix;

        [DataMember]
        public string CompanyName
        {
            get { return _companyName; }
            set
            {
                // CompanyName sits beside the name parts, and nothing here chooses between the two
                // or requires either.
                if (!Equals(_companyName, value))
                {
                    _companyName = value;
                    OnPropertyChanged("CompanyName");
                }
            }
        }
        private string _companyName;

        [DataMember]
        public Guid? BusinessPhone
        {
            get { return _businessPhone; }
            set
            {
                // Boxed Guid? values: two nulls box to null and compare equal, so clearing an
                // already empty BusinessPhone calls nothing. Two Guids with the same value also
                // compare equal.
                if (!Equals(_businessPhone, value))
                {
                    // Only the key is stored, and nothing here checks that PhoneNumbers holds a
                    // matching entry.
                    _businessPhone = value;
                    OnPropertyChanged("BusinessPhone");
                }
            }
        }
        private Guid? _businessPhone;

        [DataMember]
        public Guid? ResidentialPhone
        {
            get { return _residentialPhone; }
            set
            {
                if (!Equals(_residentialPhone, value))
                {
                    _residentialPhone = value;
                    OnPropertyChanged("ResidentialPhone");
                }
            }
        }
        private Guid? _residentialPhone;

        [DataMember]
        public Guid? MobilePhone
        {
            get { return _mobilePhone; }
            set
            {
                if (!Equals(_mobilePhone, value))
                {
                    // ResidentialPhone, MobilePhone, FaxPhone and BusinessPhone may all hold the
                    // same key, since nothing here keeps them distinct.
                    _mobilePhone = value;
                    OnPropertyChanged("MobilePhone");
                }
            }
        }
        private Guid? _mobilePhone;

        [DataMember]
        public Guid? FaxPhone
        {
            get { return _faxPhone; }
            set
            {
                if (!Equals(_faxPhone, value))
                {
                    _faxPhone = value;
                    OnPropertyChanged("FaxPhone");
                }
            }
        }
        private Guid? _faxPhone;

        [DataMember]
        public Guid? EmailAddress
        {
            get { return _emailAddress; }
            set
            {
                if (!Equals(_emailAddress, value))
                {
                    // The Guid? key is held here, separate from the EmailAddress objects in
                    // EmailAddresses.
                    _emailAddress = value;
                    OnPropertyChanged("EmailAddress");
                }
            }
        }
        private Guid? _emailAddress;

        [DataMember]
        public Guid? Website
        {
            get { return _website; }
            set
            {
                if (!Equals(_website, value))
                {
                    // Holds only a key; it is not compared against the Websites list.
                    _website = value;
                    OnPropertyChanged("Website");
                }
            }
        }
        private Guid? _website;

        [DataMember]
        public string RelationToPrimaryDescription
        {
            get { return _relationToPrimaryDescription; }
            set
            {
                // Held as description text, not as a key or code.
                if (!Equals(_relationToPrimaryDescription, value))
                {
                    _relationToPrimaryDescription = value;
                    OnPropertyChanged("RelationToPrimaryDescription");
                }
            }
        }
        private string _relationToPrimaryDescription;

        [DataMember]
        public string OccupationDescription
        {
            get { return _occupationDescription; }
            set
            {
                if (!Equals(_occupationDescription, value))
                {
                    _occupationDescription = value;
                    OnPropertyChanged("OccupationDescription");
                }
            }
        }
        private string _occupationDescription;

        [DataMember]
        public string SSN
        {
            get { return _sSN; }
            set
            {
                if (!Equals(_sSN, value))
                {
                    // Kept exactly as given, with no format, length or masking applied on the way
                    // in or out.
                    _sSN = value;
                    OnPropertyChanged("SSN");
                }
            }
        }
        private string _sSN;

        [DataMember]
        public string Gender
        {
            get { return _gender; }
            set
            {
                if (!Equals(_gender, value))
                {
                    _gender = value;
                    OnPropertyChanged("Gender");
                }
            }
        }
        private string _gender;

        [DataMember]
        public string Employer
        {
            get { return _employer; }
            set
            {
                // Employer is free text, linked to neither HireDate nor YearsEmployed.
                if (!Equals(_employer, value))
                {
                    _employer = value;
                    OnPropertyChanged("Employer");
                }
            }
        }
        private string _employer;

        [DataMember]
        public DateTime? HireDate
        {
            get { return _hireDate; }
            set
            {
                // Nullable dates use null to mean not given, and setting null over null is no
                // change.
                if (!Equals(_hireDate, value))
                {
                    _hireDate = value;
                    OnPropertyChanged("HireDate");
                }
            }
        }
        private DateTime? _hireDate;

        [DataMember]
        public int YearsEmployed
        {
            get { return _yearsEmployed; }
            set
            {
                // YearsEmployed is stored on its own and is neither derived from nor checked
                // against HireDate. It is a non-nullable int, so an absent value cannot be told
                // apart from 0.
                if (!Equals(_yearsEmployed, value))
                {
                    _yearsEmployed = value;
                    OnPropertyChanged("YearsEmployed");
                }
            }
        }
        private int _yearsEmployed;

        [DataMember]
        public string LicenseNumber
        {
            get { return _licenseNumber; }
            set
            {
                // Stored as given, with no check against LicenseState.
                if (!Equals(_licenseNumber, value))
                {
                    _licenseNumber = value;
                    OnPropertyChanged("LicenseNumber");
                }
            }
        }
        private string _licenseNumber;

        [DataMember]
        public DateTime? LicenseIssuedDate
        {
            get { return _licenseIssuedDate; }
            set
            {
                // The three licence dates are independent, and nothing orders first issued, issued
                // and expiration, so an expiration before issue is stored as given.
                if (!Equals(_licenseIssuedDate, value))
                {
                    _licenseIssuedDate = value;
                    OnPropertyChanged("LicenseIssuedDate");
                }
            }
        }
        private DateTime? _licenseIssuedDate;

        [DataMember]
        public DateTime? LicenseFirstIssuedDate
        {
            get { return _licenseFirstIssuedDate; }
            set
            {
                if (!Equals(_licenseFirstIssuedDate, value))
                {
                    _licenseFirstIssuedDate = value;
                    OnPropertyChanged("LicenseFirstIssuedDate");
                }
            }
        }
        private DateTime? _licenseFirstIssuedDate;

        [DataMember]
        public string LicenseState
        {
            get { return _licenseState; }
            set
            {
                if (!Equals(_licenseState, value))
                {
                    // LicenseState is free text, with no code or length check.
                    _licenseState = value;
                    OnPropertyChanged("LicenseState");
                }
            }
        }
        private string _licenseState;

        [DataMember]
        public string Hobbies
        {
            get { return _hobbies; }
            set
            {
                if (!Equals(_hobbies, value))
                {
                    _hobbies = value;
                    OnPropertyChanged("Hobbies");
                }
            }
        }
        private string _hobbies;

        [DataMember]
        public DateTime? AnniversaryDate
        {
            get { return _anniversaryDate; }
            set
            {
                // A boxed DateTime? falls through to DateTime equality, which compares ticks only.
                // Setting the same date with a different Kind is therefore no change, and the old
                // Kind stays.
                if (!Equals(_anniversaryDate, value))
                {
                    _anniversaryDate = value;
                    OnPropertyChanged("AnniversaryDate");
                }
            }
        }
        private DateTime? _anniversaryDate;

        [DataMember]
        public DateTime? LicenseExpirationDate
        {
            get { return _licenseExpirationDate; }
            set
            {
                if (!Equals(_licenseExpirationDate, value))
                {
                    _licenseExpirationDate = value;
                    OnPropertyChanged("LicenseExpirationDate");
                }
            }
        }
        private DateTime? _licenseExpirationDate;

        [DataMember]
        public string ReferredBy
        {
            get { return _referredBy; }
            set
            {
                if (!Equals(_referredBy, value))
                {
                    // Free text, not a key to another record.
                    _referredBy = value;
                    OnPropertyChanged("ReferredBy");
                }
            }
        }
        private string _referredBy;

        [DataMember]
        public TrackableCollection<PhoneNumber> PhoneNumbers
        {
            // Built on first read, so PhoneNumbers is never null when read. The setter may still
            // store null, which the next read replaces with an empty list.
            get { return _phoneNumbers ?? (_phoneNumbers = new TrackableCollection<PhoneNumber>()); }
            // Replacing the list calls no OnPropertyChanged, unlike the primitive setters.
            set { _phoneNumbers = value; }
        }
        private TrackableCollection<PhoneNumber> _phoneNumbers;

        [DataMember]
        public TrackableCollection<EmailAddress> EmailAddresses
        {
            // Uses the same lazy creation and silent replacement as PhoneNumbers.
            get { return _emailAddresses ?? (_emailAddresses = new TrackableCollection<EmailAddress>()); }
            set { _emailAddresses = value; }
        }
        private TrackableCollection<EmailAddress> _emailAddresses;

        [DataMember]
        public TrackableCollection<Website> Websites
        {
            // Follows the same pattern, and the Website key above is never compared against this
            // list.
            get { return _websites ?? (_websites = new TrackableCollection<Website>()); }
            set { _websites = value; }
        }
        private TrackableCollection<Website> _websites;

        /// <summary>
        /// The customer or agency record the contact belongs to.
        /// </summary>
        [DataMember]
        public MainEntity Entity { get; set; }
    }
}
