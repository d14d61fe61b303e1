/*
 * Holds an agency's record of a company or person, with change tracking and validation. Primitive
 * setters store only values that differ by Equals and call OnPropertyChanged, which marks the
 * tracker Modified unless it is Added or Deleted. The PrimaryContact and Tags navigation
 * properties compare by reference and call OnNavigationPropertyChanged, which only raises the
 * event. KnownType lets the serializer resolve the Contact and Tag objects in the graph. The
 * tracker is serialized with the record and enabled after deserialization, and property errors
 * come from a shared helper that checks the Required DisplayName.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;

namespace Entities
{
    /// <summary>
    /// A record the agency keeps of a company or person that is not a customer (a carrier office, an adjuster, a lender...).
    /// </summary>
    [DataContract(IsReference = true)]
    [KnownType(typeof(Contact))]
    [KnownType(typeof(Tag))]
    public partial class AgencyRecord : IDataErrorInfo, IObjectWithChangeTracker, INotifyPropertyChanged
    {
        #region Primitive Properties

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

        /// <summary>
        /// Holds the owning agency's key. Like every Guid here, an equal value is ignored.
        /// </summary>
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

        /// <summary>
        /// A plain flag. Nothing in this class sets InactiveDate or InactiveReason when it turns
        /// false, so those are kept in step by whoever edits the record.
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

        /// <summary>
        /// Required is enforced only through the indexer; the setter accepts null.
        /// </summary>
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
        public string ShortName
        {
            get { return _shortName; }
            set
            {
                if (!Equals(_shortName, value))
                {
                    _shortName = value;
                    OnPropertyChanged("ShortName");
                }
            }
        }
        private string _shortName;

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
        /// Null means no date is set. Equals on two nulls is true, so clearing it again raises
        /// nothing.
        /// </summary>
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
        /// The key and the PrimaryContact reference below are stored separately; setting one does
        /// not update the other.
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
                // ReferenceEquals is used here, so assigning a different Contact object raises the
                // event even if it holds the same data.
                if (!ReferenceEquals(_primaryContact, value))
                {
                    _primaryContact = value;
                    // Raises PropertyChanged without marking the record Modified, so swapping the
                    // contact object alone leaves an Unchanged record Unchanged.
                    OnNavigationPropertyChanged("PrimaryContact");
                }
            }
        }
        private Contact _primaryContact;

        [DataMember]
        public TrackableCollection<Tag> Tags
        {
            // Created lazily on first read, so Tags is never null. The new collection is created
            // by the getter and raises no event.
            get { return _tags ?? (_tags = new TrackableCollection<Tag>()); }
            set
            {
                // Assigning a new collection instance raises the event but does not mark the
                // record Modified.
                if (!ReferenceEquals(_tags, value))
                {
                    _tags = value;
                    OnNavigationPropertyChanged("Tags");
                }
            }
        }
        private TrackableCollection<Tag> _tags;

        #endregion

        #region ChangeTracking

        private event PropertyChangedEventHandler _propertyChanged;
        private ObjectChangeTracker _changeTracker;

        [DataMember]
        public ObjectChangeTracker ChangeTracker
        {
            // Lazy creation means a record deserialized without a tracker still gets one when
            // first read.
            get { return _changeTracker ?? (_changeTracker = new ObjectChangeTracker()); }
            set { _changeTracker = value; }
        }

        /// <summary>
        /// A primitive change turns Unchanged into Modified; Added and Deleted are kept.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            // Example: editing Comments on an Unchanged record makes it Modified, while an Added
            // record stays Added and a Deleted one stays Deleted.
            if (ChangeTracker.State != ObjectState.Added && ChangeTracker.State != ObjectState.Deleted)
            {
                ChangeTracker.State = ObjectState.Modified;
            }
            _propertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        protected virtual void OnNavigationPropertyChanged(string propertyName)
        {
            // Used for reference and collection swaps only; it leaves the tracker state as it is.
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

        [OnDeserialized]
        public void OnDeserializedMethod(StreamingContext context)
        {
            // Runs after the serializer fills the record and switches tracking on for the received
            // copy, creating a tracker first if none was serialized.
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
            // Returns the helper's message for the named property; for DisplayName this reflects
            // the Required rule above.
            get { return Entities.Methods.GetGenericValidationError(this, name); }
        }
    }
}
