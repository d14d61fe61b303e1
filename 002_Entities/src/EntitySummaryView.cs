/*
 * Holds a change-tracked, data-contract-serialized summary of one entity row. The row links to one
 * customer summary, a primary contact summary, a secondary contact summary and a collection of tag
 * rows. Setting a foreign-key column or a navigation property runs a fixup method that keeps key
 * values, the primary contact's inverse collection and the tracker's original values in step. The
 * fixups also wire the customer summary's and the tags' HandleCascadeDelete to this object's state
 * changes. While DataContractSerializer fills the object, IsDeserializing suppresses that
 * cross-linking, and OnDeserializedMethod then turns tracking on. The read-only formatted
 * properties turn the loaded fields and linked views into display strings and HTML fragments.
 */
using System;
using System.ComponentModel;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using Entities.Appointments;
using Entities.Interfaces;
using Entities.Policies;
using System.Linq;

namespace Entities
{
    /// <summary>
    /// IsReference=true makes DataContractSerializer keep object identity. The back-references that
    /// the fixups set from CustomerSummaryView and ContactSummaryView to this object are therefore
    /// written as references instead of being nested again. The KnownType list names the related
    /// types the serializer meets in the navigation members.
    /// </summary>
    [DataContract(IsReference=true)]
    [KnownType(typeof(CustomerSummaryView))]
    [KnownType(typeof(ContactSummaryView))]
    [KnownType(typeof(EntityTagsView))]
    public class EntitySummaryView: IObjectWithChangeTracker, INotifyPropertyChanged
    {
        #region Primitive Properties
    
        /// <summary>
        /// Key column. Once tracking is on, it may change only while the object is in the Added
        /// state. For example, a tracked object in the Modified state throws
        /// InvalidOperationException here, while an untracked one accepts any new value. An equal
        /// value returns before the tracker is consulted.
        /// </summary>
        [DataMember]
        public System.Guid UID
        {
            get { return _uID; }
            set
            {
                if (_uID != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property '" + "UID" + "' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _uID = value;
                    OnPropertyChanged("UID");
                }
            }
        }
        private System.Guid _uID;
    
        /// <summary>
        /// The plain columns share one pattern: an unchanged value is ignored, otherwise the field
        /// is stored and OnPropertyChanged updates the tracker state and raises PropertyChanged.
        /// </summary>
        [DataMember]
        public bool Active
        {
            get { return _active; }
            set
            {
                if (_active != value)
                {
                    _active = value;
                    OnPropertyChanged("Active");
                }
            }
        }
        private bool _active;
    
        [DataMember]
        public string EntityType
        {
            get { return _entityType; }
            set
            {
                if (_entityType != value)
                {
                    _entityType = value;
                    OnPropertyChanged("EntityType");
                }
            }
        }
        private string _entityType;
    
        [DataMember]
        public string DisplayName
        {
            get { return _displayName; }
            set
            {
                if (_displayName != value)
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
                if (_shortName != value)
                {
                    _shortName = value;
                    OnPropertyChanged("ShortName");
                }
            }
        }
        private string _shortName;
    
        /// <summary>
        /// Nullable, so the lifted != treats null to null as no change and null to 0 as a change.
        /// </summary>
        [DataMember]
        public Nullable<int> TaskCount
        {
            get { return _taskCount; }
            set
            {
                if (_taskCount != value)
                {
                    _taskCount = value;
                    OnPropertyChanged("TaskCount");
                }
            }
        }
        private Nullable<int> _taskCount;
    
        /// <summary>
        /// Foreign key for ContactSummaryView. The old value is handed to RecordOriginalValue
        /// before anything changes. Outside deserialization, a linked contact whose UID differs
        /// from the new key is unlinked first, which runs FixupContactSummaryView and takes this
        /// object out of that contact's collection. The field is written only after that. When
        /// FixupContactSummaryView itself assigns the contact's UID, the UIDs already match, so the
        /// link stays.
        /// </summary>
        [DataMember]
        public System.Guid PrimaryContactUID
        {
            get { return _primaryContactUID; }
            set
            {
                if (_primaryContactUID != value)
                {
                    ChangeTracker.RecordOriginalValue("PrimaryContactUID", _primaryContactUID);
                    // Skipped while the stream is being read, so members arriving from the stream
                    // do not unlink each other before the graph is complete.
                    if (!IsDeserializing)
                    {
                        if (ContactSummaryView != null &&
                            ContactSummaryView.UID != value)
                        {
                            ContactSummaryView = null;
                        }
                    }
                    _primaryContactUID = value;
                    OnPropertyChanged("PrimaryContactUID");
                }
            }
        }
        private System.Guid _primaryContactUID;
    
        [DataMember]
        public Nullable<System.Guid> AgencyUID
        {
            get { return _agencyUID; }
            set
            {
                if (_agencyUID != value)
                {
                    _agencyUID = value;
                    OnPropertyChanged("AgencyUID");
                }
            }
        }
        private Nullable<System.Guid> _agencyUID;
    
        [DataMember]
        public string AgencyDisplayName
        {
            get { return _agencyDisplayName; }
            set
            {
                if (_agencyDisplayName != value)
                {
                    _agencyDisplayName = value;
                    OnPropertyChanged("AgencyDisplayName");
                }
            }
        }
        private string _agencyDisplayName;
    
        [DataMember]
        public string Comments
        {
            get { return _comments; }
            set
            {
                if (_comments != value)
                {
                    _comments = value;
                    OnPropertyChanged("Comments");
                }
            }
        }
        private string _comments;
    
        [DataMember]
        public Nullable<System.DateTime> InactiveDate
        {
            get { return _inactiveDate; }
            set
            {
                if (_inactiveDate != value)
                {
                    _inactiveDate = value;
                    OnPropertyChanged("InactiveDate");
                }
            }
        }
        private Nullable<System.DateTime> _inactiveDate;
    
        [DataMember]
        public string InactiveReason
        {
            get { return _inactiveReason; }
            set
            {
                if (_inactiveReason != value)
                {
                    _inactiveReason = value;
                    OnPropertyChanged("InactiveReason");
                }
            }
        }
        private string _inactiveReason;
    
        /// <summary>
        /// Nullable foreign key for SecondaryContactSummaryView, handled like PrimaryContactUID.
        /// Because value is a Guid? and UID a Guid, assigning null while a contact is linked
        /// compares as unequal, so the contact is unlinked.
        /// </summary>
        [DataMember]
        public Nullable<System.Guid> SecondaryContactUID
        {
            get { return _secondaryContactUID; }
            set
            {
                if (_secondaryContactUID != value)
                {
                    ChangeTracker.RecordOriginalValue("SecondaryContactUID", _secondaryContactUID);
                    if (!IsDeserializing)
                    {
                        if (SecondaryContactSummaryView != null &&
                            SecondaryContactSummaryView.UID != value)
                        {
                            SecondaryContactSummaryView = null;
                        }
                    }
                    _secondaryContactUID = value;
                    OnPropertyChanged("SecondaryContactUID");
                }
            }
        }
        private Nullable<System.Guid> _secondaryContactUID;

        #endregion

        #region Navigation Properties
    
        /// <summary>
        /// Single-valued link. The field is swapped before FixupCustomerSummaryView runs, so the
        /// fixup reads the new value from the property and gets the old one as its argument.
        /// OnNavigationPropertyChanged then notifies listeners without touching the tracker state.
        /// </summary>
        [DataMember]
        public CustomerSummaryView CustomerSummaryView
        {
            get { return _customerSummaryView; }
            set
            {
                if (!ReferenceEquals(_customerSummaryView, value))
                {
                    var previousValue = _customerSummaryView;
                    _customerSummaryView = value;
                    FixupCustomerSummaryView(previousValue);
                    OnNavigationPropertyChanged("CustomerSummaryView");
                }
            }
        }
        private CustomerSummaryView _customerSummaryView;
    
        /// <summary>
        /// Same setter pattern as CustomerSummaryView. Its fixup keeps PrimaryContactUID and the
        /// contact's EntitySummaryView collection in step.
        /// </summary>
        [DataMember]
        public ContactSummaryView ContactSummaryView
        {
            get { return _contactSummaryView; }
            set
            {
                if (!ReferenceEquals(_contactSummaryView, value))
                {
                    var previousValue = _contactSummaryView;
                    _contactSummaryView = value;
                    FixupContactSummaryView(previousValue);
                    OnNavigationPropertyChanged("ContactSummaryView");
                }
            }
        }
        private ContactSummaryView _contactSummaryView;
    
        /// <summary>
        /// Created on first read with FixupEntityTagsViews attached to CollectionChanged. Reading
        /// it therefore never yields null, and every later Add or Remove passes through the fixup.
        /// </summary>
        [DataMember]
        public TrackableCollection<EntityTagsView> EntityTagsViews
        {
            get
            {
                if (_entityTagsViews == null)
                {
                    _entityTagsViews = new TrackableCollection<EntityTagsView>();
                    _entityTagsViews.CollectionChanged += FixupEntityTagsViews;
                }
                return _entityTagsViews;
            }
            // Replacing the whole collection is allowed only while tracking is off. The fixup hook
            // and each item's HandleCascadeDelete subscription move from the old collection to the
            // new one. Items already inside the new collection do not pass through
            // FixupEntityTagsViews, so their EntityUID is left as it is.
            set
            {
                if (!ReferenceEquals(_entityTagsViews, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_entityTagsViews != null)
                    {
                        _entityTagsViews.CollectionChanged -= FixupEntityTagsViews;
                        foreach (var item in _entityTagsViews)
                        {
                            ChangeTracker.ObjectStateChanging -= item.HandleCascadeDelete;
                        }
                    }
                    _entityTagsViews = value;
                    if (_entityTagsViews != null)
                    {
                        _entityTagsViews.CollectionChanged += FixupEntityTagsViews;
                        foreach (var item in _entityTagsViews)
                        {
                            ChangeTracker.ObjectStateChanging += item.HandleCascadeDelete;
                        }
                    }
                    OnNavigationPropertyChanged("EntityTagsViews");
                }
            }
        }
        private TrackableCollection<EntityTagsView> _entityTagsViews;
    
        /// <summary>
        /// Unlike ContactSummaryView, its fixup updates only the key and the tracker; no collection
        /// on the contact side is maintained for this link.
        /// </summary>
        [DataMember]
        public ContactSummaryView SecondaryContactSummaryView
        {
            get { return _secondaryContactSummaryView; }
            set
            {
                if (!ReferenceEquals(_secondaryContactSummaryView, value))
                {
                    var previousValue = _secondaryContactSummaryView;
                    _secondaryContactSummaryView = value;
                    FixupSecondaryContactSummaryView(previousValue);
                    OnNavigationPropertyChanged("SecondaryContactSummaryView");
                }
            }
        }
        private ContactSummaryView _secondaryContactSummaryView;

        #endregion

        #region ChangeTracking
    
        /// <summary>
        /// Called by every scalar setter. Any state other than Added or Deleted becomes Modified,
        /// so a new row stays Added and a deleted row stays Deleted. Listeners are notified
        /// afterwards.
        /// </summary>
        protected virtual void OnPropertyChanged(String propertyName)
        {
            if (ChangeTracker.State != ObjectState.Added && ChangeTracker.State != ObjectState.Deleted)
            {
                ChangeTracker.State = ObjectState.Modified;
            }
            if (_propertyChanged != null)
            {
                _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    
        /// <summary>
        /// Navigation changes only notify listeners; the fixup methods record their effect on the
        /// tracker.
        /// </summary>
        protected virtual void OnNavigationPropertyChanged(String propertyName)
        {
            if (_propertyChanged != null)
            {
                _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    
        /// <summary>
        /// Explicit implementation that forwards subscriptions to the private _propertyChanged
        /// event, so listeners attach through INotifyPropertyChanged.
        /// </summary>
        event PropertyChangedEventHandler INotifyPropertyChanged.PropertyChanged
        {
            add { _propertyChanged += value; }
            remove { _propertyChanged -= value; }
        }
        private event PropertyChangedEventHandler _propertyChanged;

        private ObjectChangeTracker _changeTracker;
    
        /// <summary>
        /// Created lazily on first read, so every setter and fixup can use it without a null check.
        /// Getter and setter both keep HandleObjectStateChanging subscribed to whichever tracker is
        /// current and detach it from a replaced one. A tracker assigned during deserialization
        /// therefore still triggers the Deleted cleanup.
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
                if(_changeTracker != null)
                {
                    _changeTracker.ObjectStateChanging -= HandleObjectStateChanging;
                }
                _changeTracker = value;
                if(_changeTracker != null)
                {
                    _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
                }
            }
        }
    
        /// <summary>
        /// When this object's tracker reports a move to Deleted, all links are cleared through
        /// their setters, so each fixup runs.
        /// </summary>
        private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
        {
            if (e.NewState == ObjectState.Deleted)
            {
                ClearNavigationProperties();
            }
        }

        /// <summary>
        /// True only between OnDeserializingMethod and OnDeserializedMethod. The key setters and
        /// the fixups test it to leave the incoming graph alone.
        /// </summary>
        protected bool IsDeserializing { get; private set; }
    
        [OnDeserializing]
        public void OnDeserializingMethod(StreamingContext context)
        {
            IsDeserializing = true;
        }
    
        /// <summary>
        /// Runs after all members are read. It clears the flag and then enables tracking, so edits
        /// from here on take the tracked branches of the fixups and the key guard on UID.
        /// </summary>
        [OnDeserialized]
        public void OnDeserializedMethod(StreamingContext context)
        {
            IsDeserializing = false;
            ChangeTracker.ChangeTrackingEnabled = true;
        }
    
        /// <summary>
        /// Each assignment goes through its setter. The customer summary is detached from cascade
        /// delete and, with tracking on, may be marked deleted, and this object leaves the primary
        /// contact's collection. PrimaryContactUID keeps its value because FixupContactSummaryView
        /// does not reset it on null, while SecondaryContactUID becomes null.
        /// </summary>
        protected virtual void ClearNavigationProperties()
        {
            CustomerSummaryView = null;
            ContactSummaryView = null;
    		EntityTagsViews.Clear();
            SecondaryContactSummaryView = null;
        }

        #endregion

        #region Association Fixup
    
        /// <summary>
        /// Moves the cascade-delete subscription from the old customer summary to the new one
        /// before the deserialization check, so the wiring also exists for a graph just read from
        /// the stream. Outside deserialization, it clears the old summary's back-reference only if
        /// that still points here, then points the new summary at this object.
        /// </summary>
        private void FixupCustomerSummaryView(CustomerSummaryView previousValue)
        {
            if (previousValue != null)
            {
                ChangeTracker.ObjectStateChanging -= previousValue.HandleCascadeDelete;
            }
        
            if (CustomerSummaryView != null)
            {
                ChangeTracker.ObjectStateChanging += CustomerSummaryView.HandleCascadeDelete;
            }
        
            if (IsDeserializing)
            {
                return;
            }
        
            if (previousValue != null && ReferenceEquals(previousValue.EntitySummaryView, this))
            {
                previousValue.EntitySummaryView = null;
            }
        
            if (CustomerSummaryView != null)
            {
                CustomerSummaryView.EntitySummaryView = this;
            }
        
            // With tracking on, setting the link back to its recorded original cancels the change
            // by dropping that entry. Otherwise the old summary goes to RecordOriginalValue and,
            // unless it is itself in the Added state, is marked deleted. Example: with A as the
            // original, setting B records A and marks it deleted; setting A again removes the
            // entry. A new target that is not yet tracked starts tracking.
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("CustomerSummaryView")
                    && ReferenceEquals(ChangeTracker.OriginalValues["CustomerSummaryView"], CustomerSummaryView))
                {
                    ChangeTracker.OriginalValues.Remove("CustomerSummaryView");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("CustomerSummaryView", previousValue);
                    if (previousValue != null && previousValue.ChangeTracker.State != ObjectState.Added)
                    {
                        previousValue.MarkAsDeleted();
                    }
                }
                if (CustomerSummaryView != null && !CustomerSummaryView.ChangeTracker.ChangeTrackingEnabled)
                {
                    CustomerSummaryView.StartTracking();
                }
            }
        }
    
        /// <summary>
        /// Keeps the many-to-one link consistent from both sides. This object is removed from the
        /// old contact's EntitySummaryView collection, added once to the new one, and
        /// PrimaryContactUID is copied from the new contact. Clearing the link leaves
        /// PrimaryContactUID as it was.
        /// </summary>
        private void FixupContactSummaryView(ContactSummaryView previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }
        
            if (previousValue != null && previousValue.EntitySummaryView.Contains(this))
            {
                previousValue.EntitySummaryView.Remove(this);
            }
        
            if (ContactSummaryView != null)
            {
                if (!ContactSummaryView.EntitySummaryView.Contains(this))
                {
                    ContactSummaryView.EntitySummaryView.Add(this);
                }
                if (PrimaryContactUID != ContactSummaryView.UID)
                {
                    PrimaryContactUID = ContactSummaryView.UID;
                }
            }
        
            // Original-value bookkeeping as for the customer summary, except that the old contact
            // is not marked deleted.
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("ContactSummaryView")
                    && ReferenceEquals(ChangeTracker.OriginalValues["ContactSummaryView"], ContactSummaryView))
                {
                    ChangeTracker.OriginalValues.Remove("ContactSummaryView");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("ContactSummaryView", previousValue);
                }
                if (ContactSummaryView != null && !ContactSummaryView.ChangeTracker.ChangeTrackingEnabled)
                {
                    ContactSummaryView.StartTracking();
                }
            }
        }
    
        /// <summary>
        /// Copies the new contact's UID into SecondaryContactUID. When the link is cleared it sets
        /// the key to null, unless skipKeys is true. The property setter calls it without skipKeys,
        /// so clearing the link always nulls the key there.
        /// </summary>
        private void FixupSecondaryContactSummaryView(ContactSummaryView previousValue, bool skipKeys = false)
        {
            if (IsDeserializing)
            {
                return;
            }
        
            if (SecondaryContactSummaryView != null)
            {
                SecondaryContactUID = SecondaryContactSummaryView.UID;
            }
            else if (!skipKeys)
            {
                SecondaryContactUID = null;
            }
        
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("SecondaryContactSummaryView")
                    && ReferenceEquals(ChangeTracker.OriginalValues["SecondaryContactSummaryView"], SecondaryContactSummaryView))
                {
                    ChangeTracker.OriginalValues.Remove("SecondaryContactSummaryView");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("SecondaryContactSummaryView", previousValue);
                }
                if (SecondaryContactSummaryView != null && !SecondaryContactSummaryView.ChangeTracker.ChangeTrackingEnabled)
                {
                    SecondaryContactSummaryView.StartTracking();
                }
            }
        }
    
        /// <summary>
        /// Runs on each CollectionChanged of EntityTagsViews. Added tags get this object's UID as
        /// EntityUID. For a tag not yet tracked, this happens before StartTracking, so the key
        /// guard does not fire. A tag already tracked in a state other than Added whose EntityUID
        /// differs throws InvalidOperationException. Added tags are then recorded as additions and
        /// subscribed to cascade delete.
        /// </summary>
        private void FixupEntityTagsViews(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }
            if (e.NewItems != null)
            {
                foreach (EntityTagsView item in e.NewItems)
                {
                    item.EntityUID = UID;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("EntityTagsViews", item);
                    }
                    ChangeTracker.ObjectStateChanging += item.HandleCascadeDelete;
                }
            }
    		// Removed tags are recorded as removals when tracking is on and marked deleted unless
    		// newly added. They are always unsubscribed from cascade delete.
    		if (e.OldItems != null)
            {
                foreach (EntityTagsView item in e.OldItems)
                {
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("EntityTagsViews", item);
                        if (item.ChangeTracker.State != ObjectState.Added)
                        {
                            item.MarkAsDeleted();
                        }
                    }
                    ChangeTracker.ObjectStateChanging -= item.HandleCascadeDelete;
                }
            }
        }

        #endregion

        #region Formatted Properties

        /// <summary>
        /// Salutation, FormattedSalutation, PrimaryPhoneNumber and PrimaryContactNameFormatted read
        /// straight through ContactSummaryView, so they expect the primary contact to be linked.
        /// </summary>
        public string Salutation
        {
            get
            {
                return ContactSummaryView.Salutation;
            }

        }

        public string FormattedSalutation
        {
            get
            {
                return ContactSummaryView.FormattedSalutation;
            }

        }

        public string PrimaryPhoneNumber
        {
            get
            {
                return ContactSummaryView.PrimaryPhoneNumber;
            }

        }

        /// <summary>
        /// Two-digit month and day, then a four-digit year. The slashes are custom-format date
        /// separators, which .NET replaces with the current culture's separator. With no date, the
        /// result is an empty string.
        /// </summary>
        public string FormattedInactiveDate
        {
            get
            {
                if (InactiveDate.HasValue)
                    return InactiveDate.Value.ToString("MM/dd/yyyy");

                return string.Empty;
            }
        }

        /// <summary>
        /// Returns the warning block only when a customer summary is linked and its Warning flag is
        /// set.
        /// </summary>
        public string WarningDiv
        {
            get
            {
                if (this.CustomerSummaryView != null && this.CustomerSummaryView.Warning)
                    return "<div class=\"alertlevel\">Warning</div>";

                return string.Empty;
            }
        }

        /// <summary>
        /// Inactive rows get the same CSS class with an inline grey style.
        /// </summary>
        public string ActiveDiv
        {
            get
            {
                if (this.Active)
                    return "<div class=\"active\">Active</div>";

                return "<div class=\"active\" style=\"background-color: lightgray; color: black;\">Inactive</div>";
            }
        }

        /// <summary>
        /// Reading EntityTagsViews creates the collection if needed, so Any never sees null. Any
        /// tag yields a spacer block with a bottom margin.
        /// </summary>
        public string HasTagsDiv
        {
            get
            {
                if (EntityTagsViews.Any())
                    return "<div style=\"margin-bottom: 75px;\">&nbsp;</div>";
                else
                    return string.Empty;
            }
        }

        public string ActiveStatus
        {
            get
            {
                if (!this.Active)
                {
                    return "Inactive";
                }
                else
                {
                    return "Active";
                }
            }
        }

        /// <summary>
        /// EmailMessage, MailMessage and TextMessage treat a missing customer summary as false
        /// before Methods.BoolToYesNo turns the flag into text.
        /// </summary>
        public string EmailMessage
        {
            get
            {
                return Methods.BoolToYesNo(this.CustomerSummaryView != null ? this.CustomerSummaryView.AllowEmail : false);
            }
        }

        public string MailMessage
        {
            get
            {
                return Methods.BoolToYesNo(this.CustomerSummaryView != null ? this.CustomerSummaryView.AllowMail : false);
            }
        }

        public string TextMessage
        {
            get
            {
                return Methods.BoolToYesNo(this.CustomerSummaryView != null ? this.CustomerSummaryView.AllowText : false);
            }
        }

        /// <summary>
        /// ACFlagged is nullable here, so a missing customer summary and a null flag both count as
        /// false.
        /// </summary>
        public string ActiveCampaignMessage
        {
            get
            {
                return Methods.BoolToYesNo((this.CustomerSummaryView != null && this.CustomerSummaryView.ACFlagged != null) ? (bool)this.CustomerSummaryView.ACFlagged : false);
            }
        }

        /// <summary>
        /// CustomerCSR and the customer-derived strings after it return an empty string when no
        /// customer summary is linked, and otherwise pass its value through unchanged.
        /// </summary>
        public string CustomerCSR
        {
            get
            {
                if (this.CustomerSummaryView == null)
                    return string.Empty;

                return this.CustomerSummaryView.CSRDisplayName;
            }
        }

        public string CustomerProducer
        {
            get
            {
                if (this.CustomerSummaryView == null)
                    return string.Empty;

                return this.CustomerSummaryView.ProducerDisplayName;
            }
        }

        public string CustomerLine
        {
            get
            {
                if (this.CustomerSummaryView == null)
                    return string.Empty;

                return this.CustomerSummaryView.CustomerLineDescription;
            }
        }

        public string CustomerType
        {
            get
            {
                if (this.CustomerSummaryView == null)
                    return string.Empty;

                return this.CustomerSummaryView.CustomerTypeDescription;
            }
        }

        public string CustomerSince
        {
            get
            {
                if (this.CustomerSummaryView == null)
                    return string.Empty;

                return this.CustomerSummaryView.FormattedCustomerSinceDate;
            }
        }

        /// <summary>
        /// Builds the group link only when a linked customer summary has groups. The helper repeats
        /// the guard, so it also returns an empty string when called on its own.
        /// </summary>
        public string CustomerGroupsHTML
        {
            get
            {
                if (this.CustomerSummaryView == null || !this.CustomerSummaryView.HasGroups)
                    return string.Empty;

                return CustomerGroupsHyperLink();
            }
        }

        private string CustomerGroupsHyperLink()
        {
            if (this.CustomerSummaryView == null || !this.CustomerSummaryView.HasGroups)
                return string.Empty;

            // Only GroupCount is inserted, and the target text stays the literal shown. A
            // GroupCount of 3 gives link text "3 Groups".
            return "<a href=\"GROUP:[#UID]\">" + this.CustomerSummaryView.GroupCount.ToString() + " Groups</a>";
        }

        public string FormattedComments
        {
            get
            {
                return Methods.FormatStringForHtml(Comments);
            }
        }

        /// <summary>
        /// Tag display names, in collection order, go to Methods.FormatTags. With no tags it
        /// receives an empty list.
        /// </summary>
        public string FormattedTags
        {
            get
            {
                return Methods.FormatTags(EntityTagsViews.Select(t => t.DisplayName).ToList());
            }
        }

        /// <summary>
        /// Returns FormatCommentsSection, which passes the comments, the tag display names and the
        /// literal "Comments" to Methods.FormatCommentsSection.
        /// </summary>
        public string CommentsSection
        {
            get
            {
                 return FormatCommentsSection();
            }
        }

        public string FormatCommentsSection()
        {
            return Methods.FormatCommentsSection(Comments, EntityTagsViews.Select(t => t.DisplayName).ToList(), "Comments");
        }

        public string PrimaryContactNameFormatted
        {
            get
            {
                return ContactSummaryView.NameFormatted;
            }
        }

        #endregion
    }
}
