/*
 * Holds a read-only style summary of a contact, with its phones, addresses, personal details and
 * the entity summaries that point at it as their primary contact. A few key and display fields use
 * tracked setters that mark the object Modified and raise PropertyChanged; the rest are plain
 * auto-properties that do neither. The EntitySummaryView collection is wired to a fixup handler
 * that sets each added item's back-reference to this object and, when tracking is on, starts the
 * item's tracking and records the change in this object's tracker. Deleting the object through its
 * tracker clears the collection, which runs the same fixup for removals; fixup is suspended while
 * the serializer is filling the object.
 */
using System;
using System.Collections.Specialized;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;

namespace Entities
{
    /// <summary>
    /// Summary of a contact, primary contact of the entity summaries that point at it.
    /// </summary>
    [DataContract(IsReference = true)]
    [KnownType(typeof(EntitySummaryView))]
    public class ContactSummaryView : IObjectWithChangeTracker, INotifyPropertyChanged
    {
        #region Primitive Properties

        [DataMember]
        [Required]
        public System.Guid UID
        {
            get { return _uID; }
            set
            {
                // UID is the key: changing it throws once tracking is enabled unless the state is
                // Added. For example, a tracked Unchanged view rejects a new UID, while a new
                // Added one or an untracked one accepts it and becomes Modified if not Added.
                if (_uID != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'UID' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _uID = value;
                    OnPropertyChanged("UID");
                }
            }
        }
        private System.Guid _uID;

        [DataMember]
        public string Salutation
        {
            get { return _salutation; }
            set
            {
                // String != compares ordinally by value, so reassigning an equal string raises
                // nothing.
                if (_salutation != value)
                {
                    _salutation = value;
                    OnPropertyChanged("Salutation");
                }
            }
        }
        private string _salutation;

        [DataMember]
        public string FormattedSalutation
        {
            get { return _formattedSalutation; }
            set
            {
                if (_formattedSalutation != value)
                {
                    _formattedSalutation = value;
                    OnPropertyChanged("FormattedSalutation");
                }
            }
        }
        private string _formattedSalutation;

        [DataMember]
        public string PrimaryPhoneNumber
        {
            get { return _primaryPhoneNumber; }
            set
            {
                if (_primaryPhoneNumber != value)
                {
                    _primaryPhoneNumber = value;
                    OnPropertyChanged("PrimaryPhoneNumber");
                }
            }
        }
        private string _primaryPhoneNumber;

        [DataMember]
        public string NameFormatted
        {
            get { return _nameFormatted; }
            set
            {
                if (_nameFormatted != value)
                {
                    _nameFormatted = value;
                    OnPropertyChanged("NameFormatted");
                }
            }
        }
        private string _nameFormatted;

        /// <summary>
        /// The auto-properties from here on raise no PropertyChanged and leave the tracker state
        /// alone; setting Email on a tracked Unchanged view keeps it Unchanged and bound displays
        /// do not refresh.
        /// </summary>
        [DataMember]
        public Guid EntityUID { get; set; }

        [DataMember]
        public string Email { get; set; }

        [DataMember]
        public string ResidentialPhoneNumber { get; set; }

        [DataMember]
        public string BusinessPhoneNumber { get; set; }

        [DataMember]
        public string MobilePhoneNumber { get; set; }

        [DataMember]
        public string FaxPhoneNumber { get; set; }

        [DataMember]
        public string BillingStreet1 { get; set; }

        [DataMember]
        public string BillingStreet2 { get; set; }

        [DataMember]
        public string BillingCity { get; set; }

        [DataMember]
        public string BillingState { get; set; }

        [DataMember]
        public string BillingZip { get; set; }

        [DataMember]
        public string LocationStreet1 { get; set; }

        [DataMember]
        public string LocationStreet2 { get; set; }

        [DataMember]
        public string LocationCity { get; set; }

        [DataMember]
        public string LocationState { get; set; }

        [DataMember]
        public string LocationZip { get; set; }

        [DataMember]
        public bool? IsDriver { get; set; }

        [DataMember]
        public bool AllowEmail { get; set; }

        /// <summary>The mailing and physical addresses' identities: null when unset, equal when the two are one address.</summary>
        [DataMember]
        public Guid? BillingAddressUID { get; set; }

        [DataMember]
        public Guid? LocationAddressUID { get; set; }
        /// <summary>Filled by the display for drivers only (GetDriverSummary).</summary>
        [DataMember]
        public DriverSummaryView DriverSummaryView { get; set; }

        /// <summary>Set by the display from the user: phone links dial through the cloud phone system.</summary>
        public bool UseCloudDialing { get; set; }

        /// <summary>
        /// FirstName, MI and LastName are set independently of NameFormatted; nothing here derives
        /// one from the others.
        /// </summary>
        [DataMember]
        public string FirstName { get; set; }

        [DataMember]
        public string MI { get; set; }

        [DataMember]
        public string LastName { get; set; }

        [DataMember]
        public string SSN { get; set; }

        [DataMember]
        public DateTime? DateOfBirth { get; set; }

        [DataMember]
        public string Gender { get; set; }

        [DataMember]
        public string MaritalStatusCode { get; set; }

        [DataMember]
        public string MaritalStatusDescription { get; set; }

        [DataMember]
        public string Employer { get; set; }

        [DataMember]
        public string OccupationDescription { get; set; }

        [DataMember]
        public string OtherOccupationDescription { get; set; }

        /// <summary>
        /// Non-nullable, so an unknown value reads as 0.
        /// </summary>
        [DataMember]
        public int YearsEmployed { get; set; }

        [DataMember]
        public string LicenseNumber { get; set; }

        [DataMember]
        public string LicenseState { get; set; }

        [DataMember]
        public DateTime? HireDate { get; set; }

        /// <summary>
        /// The initializer runs for objects built with new; the DataContract serializer creates
        /// objects without running constructors or initializers, so after deserialization this list
        /// is whatever the payload held.
        /// </summary>
        [DataMember]
        public System.Collections.Generic.List<PhoneNumbersView> PhoneNumbersViews { get; set; } = new System.Collections.Generic.List<PhoneNumbersView>();

        public string FormattedDateOfBirth
        {
            // The "/" in a custom format is the current culture's date separator, so 7 March 1980
            // prints "03/07/1980" under en-US and "03.07.1980" under de-DE; null gives "".
            get { return DateOfBirth == null ? string.Empty : DateOfBirth.Value.ToString("MM/dd/yyyy"); }
        }

        public string FormattedHireDate
        {
            get { return HireDate == null ? string.Empty : HireDate.Value.ToString("MM/dd/yyyy"); }
        }

        #endregion

        #region Navigation Properties

        [DataMember]
        public TrackableCollection<EntitySummaryView> EntitySummaryView
        {
            get
            {
                // Created on first read with the fixup handler attached, so additions through the
                // getter always set back-references.
                if (_entitySummaryView == null)
                {
                    _entitySummaryView = new TrackableCollection<EntitySummaryView>();
                    _entitySummaryView.CollectionChanged += FixupEntitySummaryView;
                }
                return _entitySummaryView;
            }
            set
            {
                // Swapping collections is allowed only while tracking is off, since the new
                // collection's existing items never pass through fixup; the handler moves from the
                // old collection to the new one so the old one no longer affects this object.
                if (!ReferenceEquals(_entitySummaryView, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_entitySummaryView != null)
                    {
                        _entitySummaryView.CollectionChanged -= FixupEntitySummaryView;
                    }
                    _entitySummaryView = value;
                    if (_entitySummaryView != null)
                    {
                        _entitySummaryView.CollectionChanged += FixupEntitySummaryView;
                    }
                    OnNavigationPropertyChanged("EntitySummaryView");
                }
            }
        }
        private TrackableCollection<EntitySummaryView> _entitySummaryView;

        #endregion

        #region ChangeTracking

        protected virtual void OnPropertyChanged(String propertyName)
        {
            // Added and Deleted are kept so the pending insert or delete is not turned into an
            // update.
            if (ChangeTracker.State != ObjectState.Added && ChangeTracker.State != ObjectState.Deleted)
            {
                ChangeTracker.State = ObjectState.Modified;
            }
            if (_propertyChanged != null)
            {
                _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        protected virtual void OnNavigationPropertyChanged(String propertyName)
        {
            if (_propertyChanged != null)
            {
                _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        event PropertyChangedEventHandler INotifyPropertyChanged.PropertyChanged
        {
            add { _propertyChanged += value; }
            remove { _propertyChanged -= value; }
        }
        private event PropertyChangedEventHandler _propertyChanged;
        private ObjectChangeTracker _changeTracker;

        /// <summary>
        /// Created lazily with the delete handler attached, so any read, including a setter's
        /// check, wires deletion cleanup.
        /// </summary>
        [DataMember]
        public ObjectChangeTracker ChangeTracker
        {
            get
            {
                if (_changeTracker == null)
                {
                    _changeTracker = new ObjectChangeTracker();
                    _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
                }
                return _changeTracker;
            }
            set
            {
                // Unhooks the old tracker so a tracker no longer owned by this object cannot clear
                // its collection on deletion.
                if (_changeTracker != null)
                {
                    _changeTracker.ObjectStateChanging -= HandleObjectStateChanging;
                }
                _changeTracker = value;
                if (_changeTracker != null)
                {
                    _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
                }
            }
        }

        /// <summary>
        /// Clearing on Deleted fires fixup for every item, which nulls each item's back-reference
        /// and records the removals while tracking is on.
        /// </summary>
        private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
        {
            if (e.NewState == ObjectState.Deleted)
            {
                ClearNavigationProperties();
            }
        }

        /// <summary>
        /// True only between the serializer's OnDeserializing and OnDeserialized callbacks.
        /// </summary>
        protected bool IsDeserializing { get; private set; }

        [OnDeserializing]
        public void OnDeserializingMethod(StreamingContext context)
        {
            IsDeserializing = true;
        }

        [OnDeserialized]
        public void OnDeserializedMethod(StreamingContext context)
        {
            // The flag is cleared before tracking is enabled, so the first edit after
            // deserialization goes through full fixup and recording.
            IsDeserializing = false;
            ChangeTracker.ChangeTrackingEnabled = true;
        }

        protected virtual void ClearNavigationProperties()
        {
            EntitySummaryView.Clear();
        }

        #endregion

        #region Association Fixup

        private void FixupEntitySummaryView(object sender, NotifyCollectionChangedEventArgs e)
        {
            // During deserialization the serializer fills both ends itself, and with IsReference =
            // true shared objects keep their identity, so fixup would only repeat work and record
            // additions that are not real changes.
            if (IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
                foreach (EntitySummaryView item in e.NewItems)
                {
                    // Setting the item's ContactSummaryView to this keeps both sides of the
                    // association consistent without the caller doing it.
                    item.ContactSummaryView = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        // An untracked item is started first so its own later changes are recorded
                        // before this object records the addition.
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("EntitySummaryView", item);
                    }
                }
            }

            if (e.OldItems != null)
            {
                foreach (EntitySummaryView item in e.OldItems)
                {
                    // The back-reference is cleared only when it still points here, so an item
                    // already moved to another contact keeps its new owner.
                    if (ReferenceEquals(item.ContactSummaryView, this))
                    {
                        item.ContactSummaryView = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("EntitySummaryView", item);
                    }
                }
            }
        }

        #endregion
    }
}
