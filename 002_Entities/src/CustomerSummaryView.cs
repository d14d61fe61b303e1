/*
 * Holds the customer-specific part of an entity summary: CSR and producer names, descriptions,
 * contact permissions, flags, residence data and a group count, plus two read-only helpers for
 * display. It shares its key with its EntitySummaryView. Setting that navigation property runs
 * FixupEntitySummaryView, which points the summary back at this object, copies the summary's UID
 * and records the old reference as an original value. The tracker's ObjectStateChanging event
 * drops the link when this object is deleted, and HandleCascadeDelete lets the owner's deletion
 * mark this one deleted. Deserialization hooks bracket the load so the UID setter's unlinking and
 * the fixup are skipped while the graph is read.
 */
using System;
using System.Collections.Specialized;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;

namespace Entities
{
    /// <summary>
    /// The customer part of an entity summary, keyed by the summary; deleted with it.
    /// </summary>
    [DataContract(IsReference = true)]
    [KnownType(typeof(EntitySummaryView))]
    public class CustomerSummaryView : IObjectWithChangeTracker, INotifyPropertyChanged
    {
        /// <summary>
        /// Computed on each read and not a data member. A null date gives an empty string. The
        /// format pads month and day to two digits, so month 3, day 5 gives 03/05 followed by the
        /// four-digit year. "/" stands for the current culture's date separator, and no change
        /// event names this property.
        /// </summary>
        public string FormattedCustomerSinceDate
        {
            get
            {
                if (CustomerSinceDate.HasValue)
                    return CustomerSinceDate.Value.ToString("MM/dd/yyyy");

                return string.Empty;
            }
        }

        /// <summary>
        /// False for zero and for any negative GroupCount. Like the formatted date, it isn't
        /// serialized and raises no event of its own.
        /// </summary>
        public bool HasGroups
        {
            get { return GroupCount > 0; }
        }

        #region Primitive Properties

        /// <summary>
        /// These auto-properties, through ResidenceZip, are plain data members. Setting them raises
        /// no PropertyChanged and leaves the tracker state alone.
        /// </summary>
        [DataMember]
        public Guid CSRUID { get; set; }

        [DataMember]
        public string CustomerLine { get; set; }

        [DataMember]
        public string FEIN { get; set; }

        [DataMember]
        public DateTime? DateAtCurrentResidence { get; set; }

        [DataMember]
        public string AL3ResidenceOwned { get; set; }

        [DataMember]
        public Guid? Residence { get; set; }

        [DataMember]
        public string ResidenceStreet1 { get; set; }

        [DataMember]
        public string ResidenceStreet2 { get; set; }

        [DataMember]
        public string ResidenceCity { get; set; }

        [DataMember]
        public string ResidenceState { get; set; }

        [DataMember]
        public string ResidenceZip { get; set; }

        /// <summary>
        /// This is the key shared with EntitySummaryView, so changing it is guarded and may break
        /// the link to the summary.
        /// </summary>
        [DataMember]
        [Required]
        public System.Guid UID
        {
            get { return _uID; }
            set
            {
                if (_uID != value)
                {
                    // Once tracking is on, only an Added object may take a new UID. An Unchanged
                    // or Modified one throws here before anything is stored.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'UID' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    // A linked summary with a different UID is unlinked first, because the key
                    // must match the summary's. Unlinking runs the navigation fixup with the old
                    // summary. The step is skipped while deserializing, so restoring members can't
                    // break the link.
                    if (!IsDeserializing && EntitySummaryView != null && EntitySummaryView.UID != value)
                    {
                        EntitySummaryView = null;
                    }
                    _uID = value;
                    OnPropertyChanged("UID");
                }
            }
        }
        private System.Guid _uID;

        [DataMember]
        public bool Warning
        {
            get { return _warning; }
            set
            {
                // Bool and string fields compare with !=, so assigning the current value raises
                // nothing. For strings, null and empty still count as different.
                if (_warning != value)
                {
                    _warning = value;
                    OnPropertyChanged("Warning");
                }
            }
        }
        private bool _warning;

        [DataMember]
        public bool AllowEmail
        {
            get { return _allowEmail; }
            set
            {
                if (_allowEmail != value)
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
                if (_allowMail != value)
                {
                    _allowMail = value;
                    OnPropertyChanged("AllowMail");
                }
            }
        }
        private bool _allowMail;

        [DataMember]
        public bool AllowText
        {
            get { return _allowText; }
            set
            {
                if (_allowText != value)
                {
                    _allowText = value;
                    OnPropertyChanged("AllowText");
                }
            }
        }
        private bool _allowText;

        [DataMember]
        public System.Nullable<bool> ACFlagged
        {
            get { return _aCFlagged; }
            set
            {
                // The nullable comparison is lifted: null, false and true are three distinct
                // values, so going from null to false counts as a change.
                if (_aCFlagged != value)
                {
                    _aCFlagged = value;
                    OnPropertyChanged("ACFlagged");
                }
            }
        }
        private System.Nullable<bool> _aCFlagged;

        [DataMember]
        public string CSRDisplayName
        {
            get { return _cSRDisplayName; }
            set
            {
                if (_cSRDisplayName != value)
                {
                    _cSRDisplayName = value;
                    OnPropertyChanged("CSRDisplayName");
                }
            }
        }
        private string _cSRDisplayName;

        [DataMember]
        public string ProducerDisplayName
        {
            get { return _producerDisplayName; }
            set
            {
                if (_producerDisplayName != value)
                {
                    _producerDisplayName = value;
                    OnPropertyChanged("ProducerDisplayName");
                }
            }
        }
        private string _producerDisplayName;

        [DataMember]
        public string CustomerLineDescription
        {
            get { return _customerLineDescription; }
            set
            {
                if (_customerLineDescription != value)
                {
                    _customerLineDescription = value;
                    OnPropertyChanged("CustomerLineDescription");
                }
            }
        }
        private string _customerLineDescription;

        [DataMember]
        public string CustomerTypeDescription
        {
            get { return _customerTypeDescription; }
            set
            {
                if (_customerTypeDescription != value)
                {
                    _customerTypeDescription = value;
                    OnPropertyChanged("CustomerTypeDescription");
                }
            }
        }
        private string _customerTypeDescription;

        [DataMember]
        public System.Nullable<System.DateTime> CustomerSinceDate
        {
            get { return _customerSinceDate; }
            set
            {
                if (_customerSinceDate != value)
                {
                    _customerSinceDate = value;
                    OnPropertyChanged("CustomerSinceDate");
                }
            }
        }
        private System.Nullable<System.DateTime> _customerSinceDate;

        /// <summary>
        /// HasGroups reads this value. A change raises only "GroupCount", not "HasGroups".
        /// </summary>
        [DataMember]
        public int GroupCount
        {
            get { return _groupCount; }
            set
            {
                if (_groupCount != value)
                {
                    _groupCount = value;
                    OnPropertyChanged("GroupCount");
                }
            }
        }
        private int _groupCount;

        #endregion

        #region Navigation Properties

        [DataMember]
        public EntitySummaryView EntitySummaryView
        {
            get { return _entitySummaryView; }
            set
            {
                if (!ReferenceEquals(_entitySummaryView, value))
                {
                    // The old value is kept so the fixup can clear its back reference. The new
                    // value is stored first, so the fixup reads the new link through the property.
                    var previousValue = _entitySummaryView;
                    _entitySummaryView = value;
                    FixupEntitySummaryView(previousValue);
                    OnNavigationPropertyChanged("EntitySummaryView");
                }
            }
        }
        private EntitySummaryView _entitySummaryView;

        #endregion

        #region ChangeTracking

        protected virtual void OnPropertyChanged(String propertyName)
        {
            // Example: an Added view stays Added after an edit, and a Deleted one stays Deleted.
            // Any other state becomes Modified.
            if (ChangeTracker.State != ObjectState.Added && ChangeTracker.State != ObjectState.Deleted)
            {
                ChangeTracker.State = ObjectState.Modified;
            }
            // The event only fires with subscribers; without any, just the state changes.
            if (_propertyChanged != null)
            {
                _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        protected virtual void OnNavigationPropertyChanged(String propertyName)
        {
            // Navigation changes never alter the state here; the fixup records them as original
            // values instead.
            if (_propertyChanged != null)
            {
                _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        event PropertyChangedEventHandler INotifyPropertyChanged.PropertyChanged
        {
            // Explicit implementation: outside code subscribes through an INotifyPropertyChanged
            // reference.
            add { _propertyChanged += value; }
            remove { _propertyChanged -= value; }
        }
        private event PropertyChangedEventHandler _propertyChanged;
        private ObjectChangeTracker _changeTracker;

        [DataMember]
        public ObjectChangeTracker ChangeTracker
        {
            get
            {
                // The first read creates the tracker and hooks it up, so deletion cleanup works
                // even before anything is assigned.
                if (_changeTracker == null)
                {
                    _changeTracker = new ObjectChangeTracker();
                    _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
                }
                return _changeTracker;
            }
            set
            {
                // The handler is moved from the old tracker to the new one. This way only the
                // current tracker's transition to Deleted clears the navigation property, and a
                // discarded tracker keeps no hold on this object.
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

        private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
        {
            // Only the move to Deleted matters. The link is dropped as the state is changing,
            // which runs the fixup and detaches the summary's back reference.
            if (e.NewState == ObjectState.Deleted)
            {
                ClearNavigationProperties();
            }
        }

        /// <summary>
        /// True only between the OnDeserializing and OnDeserialized callbacks of a serializer run.
        /// </summary>
        protected bool IsDeserializing { get; private set; }

        [OnDeserializing]
        public void OnDeserializingMethod(StreamingContext context)
        {
            // Set before any member is restored, so the UID setter and the fixup see it during the
            // whole load.
            IsDeserializing = true;
        }

        [OnDeserialized]
        public void OnDeserializedMethod(StreamingContext context)
        {
            // Cleared before tracking is enabled, so the first edit after loading gets the full
            // unlink and fixup behaviour.
            IsDeserializing = false;
            ChangeTracker.ChangeTrackingEnabled = true;
        }

        /// <summary>
        /// The owner subscribes this handler to its own tracker: when the owner is deleted, so is this.
        /// </summary>
        internal void HandleCascadeDelete(object sender, ObjectStateChangingEventArgs e)
        {
            // Any other state change of the owner is ignored.
            if (e.NewState == ObjectState.Deleted)
            {
                this.MarkAsDeleted();
            }
        }

        protected virtual void ClearNavigationProperties()
        {
            // Goes through the setter, so the usual fixup runs and the summary's back reference is
            // cleared.
            EntitySummaryView = null;
        }

        #endregion

        #region Association Fixup

        /// <summary>
        /// Keeps both ends of the one-to-one link and the tracked original value consistent after
        /// EntitySummaryView changes.
        /// </summary>
        private void FixupEntitySummaryView(EntitySummaryView previousValue)
        {
            // The serializer restores both ends itself, so rewriting links or recording original
            // values then is skipped.
            if (IsDeserializing)
            {
                return;
            }

            // The old summary's back reference is cleared only if it still points here, so another
            // view it has since been given is left alone.
            if (previousValue != null && ReferenceEquals(previousValue.CustomerSummaryView, this))
            {
                previousValue.CustomerSummaryView = null;
            }

            if (EntitySummaryView != null)
            {
                EntitySummaryView.CustomerSummaryView = this;
                // The summary's key is copied here. The UID setter then finds the summary's UID
                // equal to the new value and keeps the link. It still throws if tracking is on and
                // this object isn't Added.
                if (UID != EntitySummaryView.UID)
                {
                    UID = EntitySummaryView.UID;
                }
            }

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                // If the recorded original is the summary now set again, the change is undone, so
                // the entry is removed. Example: once A is recorded as the original, switching to
                // B and back to A clears the entry.
                if (ChangeTracker.OriginalValues.ContainsKey("EntitySummaryView")
                    && ReferenceEquals(ChangeTracker.OriginalValues["EntitySummaryView"], EntitySummaryView))
                {
                    ChangeTracker.OriginalValues.Remove("EntitySummaryView");
                }
                else
                {
                    // Otherwise the previous summary, null included, is handed to the tracker as
                    // the original value.
                    ChangeTracker.RecordOriginalValue("EntitySummaryView", previousValue);
                }
                // A newly linked summary that isn't tracking yet starts tracking, so both ends of
                // a tracked link record their changes.
                if (EntitySummaryView != null && !EntitySummaryView.ChangeTracker.ChangeTrackingEnabled)
                {
                    EntitySummaryView.StartTracking();
                }
            }
        }

        #endregion
    }
}
