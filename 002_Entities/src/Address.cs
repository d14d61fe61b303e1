/*
 * Holds one address row with change tracking. Each tracked setter stores only a value that differs
 * by Equals, then calls OnPropertyChanged, which marks the tracker Modified unless it is Added or
 * Deleted and raises PropertyChanged. The tracker travels with the object as a data member and is
 * enabled after deserialization. For IDataErrorInfo, each property is checked by a shared helper,
 * which reads the Required attributes on AddressType, Street1, City, State and Zip.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;

namespace Entities
{
    /// <summary>
    /// An address of a customer (a location a risk can be at), of one of its contacts when ContactUID is set.
    /// </summary>
    [DataContract(IsReference = true)]
    public partial class Address : IDataErrorInfo, IObjectWithChangeTracker, INotifyPropertyChanged
    {
        #region Primitive Properties

        /// <summary>
        /// County is a plain auto-property, unlike the rest. Setting it raises no PropertyChanged
        /// and leaves the tracker state as it is.
        /// </summary>
        [DataMember]
        public string County { get; set; }

        [DataMember]
        public Guid UID
        {
            get { return _uID; }
            set
            {
                // Equals on a boxed Guid compares values, so assigning the same UID again neither
                // raises the event nor marks the address Modified.
                if (!Equals(_uID, value))
                {
                    _uID = value;
                    OnPropertyChanged("UID");
                }
            }
        }
        private Guid _uID;

        [DataMember]
        public Guid CustomerUID
        {
            get { return _customerUID; }
            set
            {
                if (!Equals(_customerUID, value))
                {
                    _customerUID = value;
                    OnPropertyChanged("CustomerUID");
                }
            }
        }
        private Guid _customerUID;

        /// <summary>
        /// Null means the address belongs to no contact. Equals treats two nulls as equal, so
        /// clearing a value that is already null changes nothing.
        /// </summary>
        [DataMember]
        public Guid? ContactUID
        {
            get { return _contactUID; }
            set
            {
                if (!Equals(_contactUID, value))
                {
                    _contactUID = value;
                    OnPropertyChanged("ContactUID");
                }
            }
        }
        private Guid? _contactUID;

        /// <summary>
        /// The setter stores any value, null included. The Required rule takes effect only when
        /// something asks the indexer for this property's error.
        /// </summary>
        [DataMember]
        [Required]
        public string AddressType
        {
            get { return _addressType; }
            set
            {
                if (!Equals(_addressType, value))
                {
                    _addressType = value;
                    OnPropertyChanged("AddressType");
                }
            }
        }
        private string _addressType;

        [DataMember]
        [Required]
        public string Street1
        {
            get { return _street1; }
            set
            {
                if (!Equals(_street1, value))
                {
                    _street1 = value;
                    OnPropertyChanged("Street1");
                }
            }
        }
        private string _street1;

        [DataMember]
        public string Street2
        {
            get { return _street2; }
            set
            {
                if (!Equals(_street2, value))
                {
                    _street2 = value;
                    OnPropertyChanged("Street2");
                }
            }
        }
        private string _street2;

        [DataMember]
        [Required]
        public string City
        {
            get { return _city; }
            set
            {
                if (!Equals(_city, value))
                {
                    _city = value;
                    OnPropertyChanged("City");
                }
            }
        }
        private string _city;

        [DataMember]
        [Required]
        public string State
        {
            get { return _state; }
            set
            {
                if (!Equals(_state, value))
                {
                    _state = value;
                    OnPropertyChanged("State");
                }
            }
        }
        private string _state;

        [DataMember]
        [Required]
        public string Zip
        {
            get { return _zip; }
            set
            {
                if (!Equals(_zip, value))
                {
                    _zip = value;
                    OnPropertyChanged("Zip");
                }
            }
        }
        private string _zip;

        #endregion

        #region ChangeTracking

        private event PropertyChangedEventHandler _propertyChanged;
        /// <summary>
        /// Created lazily by the ChangeTracker getter, so an address built or deserialized without
        /// a tracker still gets one on first access.
        /// </summary>
        private ObjectChangeTracker _changeTracker;

        [DataMember]
        public ObjectChangeTracker ChangeTracker
        {
            get { return _changeTracker ?? (_changeTracker = new ObjectChangeTracker()); }
            set { _changeTracker = value; }
        }

        /// <summary>
        /// A primitive change turns Unchanged into Modified; Added and Deleted are kept.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            // Example: an Unchanged address whose City is edited becomes Modified, a newly Added
            // one stays Added, and a Deleted one is not turned back into Modified.
            if (ChangeTracker.State != ObjectState.Added && ChangeTracker.State != ObjectState.Deleted)
            {
                ChangeTracker.State = ObjectState.Modified;
            }
            _propertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Raises PropertyChanged only. Unlike OnPropertyChanged it never touches the tracker
        /// state, so changing a reference alone does not make the address Modified.
        /// </summary>
        protected virtual void OnNavigationPropertyChanged(string propertyName)
        {
            _propertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Explicit implementation: handlers attach only through the INotifyPropertyChanged
        /// interface, and both notify methods above invoke the private backing delegate.
        /// </summary>
        event PropertyChangedEventHandler INotifyPropertyChanged.PropertyChanged
        {
            add { _propertyChanged += value; }
            remove { _propertyChanged -= value; }
        }

        /// <summary>
        /// Called by the serializer once all members are set. Reading ChangeTracker creates a
        /// tracker if none came with the data, and tracking is then enabled on the received copy.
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
            // Passes this instance and the property name to the shared helper, so every Required
            // rule on this class is enforced in that one place.
            get { return Entities.Methods.GetGenericValidationError(this, name); }
        }
    }
}
