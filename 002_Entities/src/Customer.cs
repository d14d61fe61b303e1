/*
 * Holds a customer record that tracks its own edits. Each primitive setter compares, stores and
 * calls OnPropertyChanged, which moves the tracker to Modified and raises PropertyChanged;
 * navigation setters only raise the event. SetOriginalValues copies the scalar values into the
 * tracker. EnableChangeEvents and DisableChangeEvents hook a handler that keeps InactiveDate and
 * InactiveReason in step with Active. Deserialization switches tracking on, and bindings validate
 * through IDataErrorInfo.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;

namespace Entities
{
    /// <summary>
    /// A customer or prospect of the agency (CustomerType "C" customer, "P" prospect), with its primary contact and tags.
    /// </summary>
    [DataContract(IsReference = true)]
    [KnownType(typeof(Contact))]
    [KnownType(typeof(Tag))]
    public partial class Customer : IDataErrorInfo, IObjectWithChangeTracker, INotifyPropertyChanged
    {
        #region Primitive Properties

        /// <summary>
        /// Any change to this key only marks the record Modified. The setter doesn't check the
        /// tracking state.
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
        public Guid AgencyUID
        {
            get { return _agencyUID; }
            set
            {
                if (!Equals(_agencyUID, value))
                {
                    _agencyUID = value;
                    OnPropertyChanged("AgencyUID");
                }
            }
        }
        private Guid _agencyUID;

        [DataMember]
        public Guid? CSRUID
        {
            get { return _cSRUID; }
            set
            {
                // Equals on Guid? treats two nulls as equal, so assigning null to a null CSRUID
                // raises nothing.
                if (!Equals(_cSRUID, value))
                {
                    _cSRUID = value;
                    OnPropertyChanged("CSRUID");
                }
            }
        }
        private Guid? _cSRUID;

        [DataMember]
        public Guid? ProducerUID
        {
            get { return _producerUID; }
            set
            {
                if (!Equals(_producerUID, value))
                {
                    _producerUID = value;
                    OnPropertyChanged("ProducerUID");
                }
            }
        }
        private Guid? _producerUID;

        /// <summary>
        /// One of the two [Required] properties here, with DisplayName. The setter still accepts
        /// null or empty text, and only the validation indexer reports it.
        /// </summary>
        [DataMember]
        [Required]
        public string CustomerType
        {
            get { return _customerType; }
            set
            {
                if (!Equals(_customerType, value))
                {
                    _customerType = value;
                    OnPropertyChanged("CustomerType");
                }
            }
        }
        private string _customerType;

        [DataMember]
        public string CustomerLine
        {
            get { return _customerLine; }
            set
            {
                if (!Equals(_customerLine, value))
                {
                    _customerLine = value;
                    OnPropertyChanged("CustomerLine");
                }
            }
        }
        private string _customerLine;

        /// <summary>
        /// While change events are enabled, a real change here triggers AfterPropertyChanged.
        /// Assigning the current value does nothing, so it doesn't re-date InactiveDate.
        /// </summary>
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
        public DateTime? CustomerSince
        {
            get { return _customerSince; }
            set
            {
                if (!Equals(_customerSince, value))
                {
                    _customerSince = value;
                    OnPropertyChanged("CustomerSince");
                }
            }
        }
        private DateTime? _customerSince;

        [DataMember]
        [Required]
        public string DisplayName
        {
            get { return _displayName; }
            set
            {
                if (!Equals(_displayName, value))
                {
                    _displayName = value;
                    OnPropertyChanged("DisplayName");
                }
            }
        }
        private string _displayName;

        [DataMember]
        public string Comments
        {
            get { return _comments; }
            set
            {
                if (!Equals(_comments, value))
                {
                    _comments = value;
                    OnPropertyChanged("Comments");
                }
            }
        }
        private string _comments;

        /// <summary>
        /// The customer may be e-mailed (the note editor hides its e-mail button otherwise).
        /// </summary>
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
        public DateTime? InactiveDate
        {
            get { return _inactiveDate; }
            set
            {
                if (!Equals(_inactiveDate, value))
                {
                    _inactiveDate = value;
                    OnPropertyChanged("InactiveDate");
                }
            }
        }
        private DateTime? _inactiveDate;

        [DataMember]
        public string InactiveReason
        {
            get { return _inactiveReason; }
            set
            {
                if (!Equals(_inactiveReason, value))
                {
                    _inactiveReason = value;
                    OnPropertyChanged("InactiveReason");
                }
            }
        }
        private string _inactiveReason;

        /// <summary>
        /// Nothing here keeps this id and PrimaryContact in step; each one is set on its own.
        /// </summary>
        [DataMember]
        public Guid? PrimaryContactUID
        {
            get { return _primaryContactUID; }
            set
            {
                if (!Equals(_primaryContactUID, value))
                {
                    _primaryContactUID = value;
                    OnPropertyChanged("PrimaryContactUID");
                }
            }
        }
        private Guid? _primaryContactUID;

        [DataMember]
        public Contact PrimaryContact
        {
            get { return _primaryContact; }
            set
            {
                // Compared by reference, so an equal but different Contact instance still counts
                // as a change. Navigation changes never touch the tracker state.
                if (!ReferenceEquals(_primaryContact, value))
                {
                    _primaryContact = value;
                    OnNavigationPropertyChanged("PrimaryContact");
                }
            }
        }
        private Contact _primaryContact;

        [DataMember]
        public TrackableCollection<Tag> Tags
        {
            // Created empty on first read.
            get { return _tags ?? (_tags = new TrackableCollection<Tag>()); }
            set
            {
                if (!ReferenceEquals(_tags, value))
                {
                    _tags = value;
                    OnNavigationPropertyChanged("Tags");
                }
            }
        }
        private TrackableCollection<Tag> _tags;

        #endregion

        /// <summary>
        /// Keeps the values as loaded in ChangeTracker.OriginalValues, so that later edits can be
        /// told from them.
        /// </summary>
        public void SetOriginalValues()
        {
            // GetType() returns the runtime type, so the loop sees properties from both partial
            // files, and from any subclass too.
            foreach (var property in GetType().GetProperties())
            {
                // Indexed properties are skipped because GetValue with no arguments can't read
                // them; that excludes this class's validation indexer. Only value types (nullable
                // ones included) and strings pass, so Contacts, Tags, PrimaryContact,
                // CustomerAdditionalFields and ChangeTracker aren't copied. Error, a read-only
                // string, is copied.
                if (property.GetIndexParameters().Length == 0 && (property.PropertyType.IsValueType || property.PropertyType == typeof(string)))
                {
                    // Written by property name, so a second call overwrites the earlier snapshot.
                    ChangeTracker.OriginalValues[property.Name] = property.GetValue(this, null);
                }
            }
        }

        /// <summary>
        /// From here on, making the customer inactive dates it today and making it active again
        /// clears the date and the reason. Pair each call with DisableChangeEvents.
        /// </summary>
        public void EnableChangeEvents()
        {
            // Each call adds one more subscription, so two calls run the handler twice per change
            // until DisableChangeEvents has been called twice.
            _propertyChanged += AfterPropertyChanged;
        }

        public void DisableChangeEvents()
        {
            _propertyChanged -= AfterPropertyChanged;
        }

        /// <summary>
        /// Setting InactiveDate or InactiveReason raises PropertyChanged again and re-enters this
        /// handler. That call returns at the name check, so there is no loop.
        /// </summary>
        private void AfterPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName != "Active")
                return;

            // Trace: Active true to false gives InactiveDate = today and keeps InactiveReason.
            // False to true sets both to null. Each of these assignments marks Modified only if
            // its value really changes.
            InactiveDate = Active ? (DateTime?)null : DateTime.Today;
            if (Active)
                InactiveReason = null;
        }

        #region ChangeTracking

        /// <summary>
        /// This one delegate serves outside INotifyPropertyChanged subscribers and
        /// AfterPropertyChanged alike.
        /// </summary>
        private event PropertyChangedEventHandler _propertyChanged;
        private ObjectChangeTracker _changeTracker;

        [DataMember]
        public ObjectChangeTracker ChangeTracker
        {
            // Created on first read, so code that reads ChangeTracker never sees null. The setter
            // accepts null, and the next read then creates a fresh tracker.
            get { return _changeTracker ?? (_changeTracker = new ObjectChangeTracker()); }
            set { _changeTracker = value; }
        }

        /// <summary>
        /// A primitive change turns Unchanged into Modified; Added and Deleted are kept.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            // Example: an Added customer stays Added after an edit, so it is still inserted rather
            // than updated. An Unchanged or Modified one becomes Modified.
            if (ChangeTracker.State != ObjectState.Added && ChangeTracker.State != ObjectState.Deleted)
            {
                ChangeTracker.State = ObjectState.Modified;
            }
            // The state is updated before listeners run, so a handler that reads
            // ChangeTracker.State already sees Modified.
            _propertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        protected virtual void OnNavigationPropertyChanged(string propertyName)
        {
            // Only notifies. A new PrimaryContact or Tags collection doesn't make the customer
            // Modified.
            _propertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Explicit implementation: code outside the class subscribes through an
        /// INotifyPropertyChanged reference.
        /// </summary>
        event PropertyChangedEventHandler INotifyPropertyChanged.PropertyChanged
        {
            add { _propertyChanged += value; }
            remove { _propertyChanged -= value; }
        }

        [OnDeserialized]
        public void OnDeserializedMethod(StreamingContext context)
        {
            // Runs after a data contract serializer has filled the object, so setters called
            // during that load happen before tracking is switched on.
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
            // IDataErrorInfo bindings call this once for each bound property name.
            get { return Entities.Methods.GetGenericValidationError(this, name); }
        }
    }
}
