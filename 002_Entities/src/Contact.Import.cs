using System;
using System.Runtime.Serialization;

namespace Entities
{
    /// <summary>
    /// The contact's name parts, company, mail permissions and the lists of its phones, e-mail addresses and web sites (each main one pointed at by UID), as an import fills them.
    /// </summary>
    public partial class Contact
    {
        [DataMember]
        public bool Active
        {
            get { return _active; }
            set
            {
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
                if (!Equals(_businessPhone, value))
                {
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
                    _website = value;
                    OnPropertyChanged("Website");
                }
            }
        }
        private Guid? _website;

        [DataMember]
        public TrackableCollection<PhoneNumber> PhoneNumbers
        {
            get { return _phoneNumbers ?? (_phoneNumbers = new TrackableCollection<PhoneNumber>()); }
            set { _phoneNumbers = value; }
        }
        private TrackableCollection<PhoneNumber> _phoneNumbers;

        [DataMember]
        public TrackableCollection<EmailAddress> EmailAddresses
        {
            get { return _emailAddresses ?? (_emailAddresses = new TrackableCollection<EmailAddress>()); }
            set { _emailAddresses = value; }
        }
        private TrackableCollection<EmailAddress> _emailAddresses;

        [DataMember]
        public TrackableCollection<Website> Websites
        {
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
