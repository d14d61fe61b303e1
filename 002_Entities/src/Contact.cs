/*
 * Holds one contact of a customer or agency record as a serializable, change-tracked object whose
 * primitive setters all follow one pattern: when the new value differs, the field is stored and
 * OnPropertyChanged runs. OnPropertyChanged moves the lazily created ObjectChangeTracker to
 * Modified unless the object is Added or Deleted, then raises PropertyChanged. After the
 * DataContract serializer rebuilds an instance, OnDeserializedMethod turns tracking on, so later
 * edits on the received copy are recorded. Validation is exposed through IDataErrorInfo, with the
 * per-property indexer delegating to shared validation code.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;

namespace Entities
{
    /// <summary>
    /// A person of a customer or agency record (EntityUID): name, phones, e-mail and the mailing and physical addresses.
    /// </summary>
    [DataContract(IsReference = true)]
    public partial class Contact : IDataErrorInfo, IObjectWithChangeTracker, INotifyPropertyChanged
    {
        #region Primitive Properties

        /// <summary>
        /// Each setter compares with the static object.Equals, which compares Guids, strings and
        /// nullable dates by value and treats two nulls as equal, so assigning the current value
        /// neither raises PropertyChanged nor changes the tracker state.
        /// </summary>
        [DataMember]
        public Guid UID
        {
            get { return _uID; }
            set
            {
                if (!Equals(_uID, value))
                {
                    _uID = value;
                    OnPropertyChanged("UID");
                }
            }
        }
        private Guid _uID;

        [DataMember]
        public Guid EntityUID
        {
            get { return _entityUID; }
            set
            {
                if (!Equals(_entityUID, value))
                {
                    _entityUID = value;
                    OnPropertyChanged("EntityUID");
                }
            }
        }
        private Guid _entityUID;

        [DataMember]
        public string Salutation
        {
            get { return _salutation; }
            set
            {
                if (!Equals(_salutation, value))
                {
                    _salutation = value;
                    OnPropertyChanged("Salutation");
                }
            }
        }
        private string _salutation;

        [DataMember]
        public string FirstName
        {
            get { return _firstName; }
            set
            {
                if (!Equals(_firstName, value))
                {
                    _firstName = value;
                    OnPropertyChanged("FirstName");
                }
            }
        }
        private string _firstName;

        [DataMember]
        public string MiddleName
        {
            get { return _middleName; }
            set
            {
                if (!Equals(_middleName, value))
                {
                    _middleName = value;
                    OnPropertyChanged("MiddleName");
                }
            }
        }
        private string _middleName;

        /// <summary>
        /// LastName is the one member here marked [Required]; RequiredAttribute by default rejects
        /// null, empty and whitespace-only strings, and the indexer reports that message for
        /// "LastName".
        /// </summary>
        [DataMember]
        [Required]
        public string LastName
        {
            get { return _lastName; }
            set
            {
                if (!Equals(_lastName, value))
                {
                    _lastName = value;
                    OnPropertyChanged("LastName");
                }
            }
        }
        private string _lastName;

        [DataMember]
        public string Email
        {
            get { return _email; }
            set
            {
                if (!Equals(_email, value))
                {
                    _email = value;
                    OnPropertyChanged("Email");
                }
            }
        }
        private string _email;

        [DataMember]
        public string ResidentialPhoneNumber
        {
            get { return _residentialPhoneNumber; }
            set
            {
                if (!Equals(_residentialPhoneNumber, value))
                {
                    _residentialPhoneNumber = value;
                    OnPropertyChanged("ResidentialPhoneNumber");
                }
            }
        }
        private string _residentialPhoneNumber;

        [DataMember]
        public string BusinessPhoneNumber
        {
            get { return _businessPhoneNumber; }
            set
            {
                if (!Equals(_businessPhoneNumber, value))
                {
                    _businessPhoneNumber = value;
                    OnPropertyChanged("BusinessPhoneNumber");
                }
            }
        }
        private string _businessPhoneNumber;

        [DataMember]
        public string MobilePhoneNumber
        {
            get { return _mobilePhoneNumber; }
            set
            {
                if (!Equals(_mobilePhoneNumber, value))
                {
                    _mobilePhoneNumber = value;
                    OnPropertyChanged("MobilePhoneNumber");
                }
            }
        }
        private string _mobilePhoneNumber;

        [DataMember]
        public string FaxPhoneNumber
        {
            get { return _faxPhoneNumber; }
            set
            {
                if (!Equals(_faxPhoneNumber, value))
                {
                    _faxPhoneNumber = value;
                    OnPropertyChanged("FaxPhoneNumber");
                }
            }
        }
        private string _faxPhoneNumber;

        /// <summary>
        /// Billing* and Location* are each five independent strings with no format check, and a
        /// setter accepts any value including null.
        /// </summary>
        [DataMember]
        public string BillingStreet1
        {
            get { return _billingStreet1; }
            set
            {
                if (!Equals(_billingStreet1, value))
                {
                    _billingStreet1 = value;
                    OnPropertyChanged("BillingStreet1");
                }
            }
        }
        private string _billingStreet1;

        [DataMember]
        public string BillingStreet2
        {
            get { return _billingStreet2; }
            set
            {
                if (!Equals(_billingStreet2, value))
                {
                    _billingStreet2 = value;
                    OnPropertyChanged("BillingStreet2");
                }
            }
        }
        private string _billingStreet2;

        [DataMember]
        public string BillingCity
        {
            get { return _billingCity; }
            set
            {
                if (!Equals(_billingCity, value))
                {
                    _billingCity = value;
                    OnPropertyChanged("BillingCity");
                }
            }
        }
        private string _billingCity;

        [DataMember]
        public string BillingState
        {
            get { return _billingState; }
            set
            {
                if (!Equals(_billingState, value))
                {
                    _billingState = value;
                    OnPropertyChanged("BillingState");
                }
            }
        }
        private string _billingState;

        [DataMember]
        public string BillingZip
        {
            get { return _billingZip; }
            set
            {
                if (!Equals(_billingZip, value))
                {
                    _billingZip = value;
                    OnPropertyChanged("BillingZip");
                }
            }
        }
        private string _billingZip;

        [DataMember]
        public string LocationStreet1
        {
            get { return _locationStreet1; }
            set
            {
                if (!Equals(_locationStreet1, value))
                {
                    _locationStreet1 = value;
                    OnPropertyChanged("LocationStreet1");
                }
            }
        }
        private string _locationStreet1;

        [DataMember]
        public string LocationStreet2
        {
            get { return _locationStreet2; }
            set
            {
                if (!Equals(_locationStreet2, value))
                {
                    _locationStreet2 = value;
                    OnPropertyChanged("LocationStreet2");
                }
            }
        }
        private string _locationStreet2;

        [DataMember]
        public string LocationCity
        {
            get { return _locationCity; }
            set
            {
                if (!Equals(_locationCity, value))
                {
                    _locationCity = value;
                    OnPropertyChanged("LocationCity");
                }
            }
        }
        private string _locationCity;

        [DataMember]
        public string LocationState
        {
            get { return _locationState; }
            set
            {
                if (!Equals(_locationState, value))
                {
                    _locationState = value;
                    OnPropertyChanged("LocationState");
                }
            }
        }
        private string _locationState;

        [DataMember]
        public string LocationZip
        {
            get { return _locationZip; }
            set
            {
                if (!Equals(_locationZip, value))
                {
                    _locationZip = value;
                    OnPropertyChanged("LocationZip");
                }
            }
        }
        private string _locationZip;

        /// <summary>
        /// The contact's first and last name, unless a display name was set.
        /// </summary>
        public string DisplayName
        {
            // Null parts become empty before joining and Trim drops the separator, so FirstName
            // "Ann" with LastName null gives "Ann", and both null give "". Any non-null
            // _displayName, even "", wins over this.
            get { return _displayName ?? ((FirstName ?? string.Empty) + " " + (LastName ?? string.Empty)).Trim(); }
            // Raises no notification and leaves the tracker state alone; DisplayName is not a
            // DataMember, so a set value is not serialized, and setting null restores the computed
            // name.
            set { _displayName = value; }
        }
        private string _displayName;

        /// <summary>
        /// The contact's addresses, when read with them.
        /// </summary>
        [DataMember]
        public TrackableCollection<Address> Addresses
        {
            // Created on first read, so callers never see null; no CollectionChanged handler is
            // attached, so adding or removing an Address does not change this contact's state.
            get { return _addresses ?? (_addresses = new TrackableCollection<Address>()); }
            // Replacing the collection raises no notification and does not mark the contact
            // Modified.
            set { _addresses = value; }
        }
        private TrackableCollection<Address> _addresses;

        [DataMember]
        public bool IsDriver
        {
            get { return _isDriver; }
            set
            {
                if (!Equals(_isDriver, value))
                {
                    _isDriver = value;
                    OnPropertyChanged("IsDriver");
                }
            }
        }
        private bool _isDriver;

        /// <summary>
        /// Nullable DateTime boxes to null or a DateTime, and DateTime equality compares ticks
        /// only, so a value that differs only in Kind counts as unchanged and is not stored.
        /// </summary>
        [DataMember]
        public DateTime? DateOfBirth
        {
            get { return _dateOfBirth; }
            set
            {
                if (!Equals(_dateOfBirth, value))
                {
                    _dateOfBirth = value;
                    OnPropertyChanged("DateOfBirth");
                }
            }
        }
        private DateTime? _dateOfBirth;

        #endregion

        #region ChangeTracking

        /// <summary>
        /// Backing delegate for the explicitly implemented PropertyChanged, so handlers attach only
        /// through an INotifyPropertyChanged reference.
        /// </summary>
        private event PropertyChangedEventHandler _propertyChanged;
        private ObjectChangeTracker _changeTracker;

        [DataMember]
        public ObjectChangeTracker ChangeTracker
        {
            // Created on first read, so the first property set or the deserialization callback
            // creates a tracker if none was assigned or received.
            get { return _changeTracker ?? (_changeTracker = new ObjectChangeTracker()); }
            set { _changeTracker = value; }
        }

        /// <summary>
        /// A primitive change turns Unchanged into Modified; Added and Deleted are kept.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            // Checks the state only, not ChangeTrackingEnabled; an Unchanged contact becomes
            // Modified, while Added stays Added so it is still inserted and Deleted stays Deleted.
            if (ChangeTracker.State != ObjectState.Added && ChangeTracker.State != ObjectState.Deleted)
            {
                ChangeTracker.State = ObjectState.Modified;
            }
            _propertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Raises the event without touching the tracker state, for reference or collection changes
        /// that are not primitive edits.
        /// </summary>
        protected virtual void OnNavigationPropertyChanged(string propertyName)
        {
            _propertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        event PropertyChangedEventHandler INotifyPropertyChanged.PropertyChanged
        {
            add { _propertyChanged += value; }
            remove { _propertyChanged -= value; }
        }

        /// <summary>
        /// Runs after the serializer has filled every DataMember; enabling tracking here makes
        /// edits on the received copy count, while values set during deserialization did not run
        /// the setters' logic.
        /// </summary>
        [OnDeserialized]
        public void OnDeserializedMethod(StreamingContext context)
        {
            ChangeTracker.ChangeTrackingEnabled = true;
        }

        #endregion

        /// <summary>
        /// Always the same text; per-property messages come from the indexer.
        /// </summary>
        public string Error
        {
            get { return "Error occurred"; }
        }

        /// <summary>
        /// Null or empty means the named property is valid ([Required] is checked).
        /// </summary>
        public string this[string name]
        {
            // Used by data binding per property name; a non-empty return marks that one field
            // invalid.
            get { return Entities.Methods.GetGenericValidationError(this, name); }
        }
    }
}
