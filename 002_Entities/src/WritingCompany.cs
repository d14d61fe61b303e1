/*
 * A self-tracking entity with a key, a carrier reference, validated text fields and a collection
 * of policies. Primitive setters call OnPropertyChanged, which moves the ObjectChangeTracker to
 * Modified unless the object is Added or Deleted. The Carrier reference and the Policies
 * collection are kept consistent from both sides by the fixup methods, which also record original
 * values and start tracking on related objects. During DataContract deserialization
 * IsDeserializing suppresses fixups, and tracking is switched on once the graph is complete.
 * Validation errors come from Methods.GetGenericValidationError through IDataErrorInfo.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Runtime.Serialization;
using System.Timers;


namespace Entities
{
    /// <summary>
    /// IsReference = true serializes shared objects once and refers to them afterwards, which is
    /// needed because carriers, writing companies and policies point at each other.
    /// </summary>
    [DataContract(IsReference = true)]
    [KnownType(typeof(Policy))]
    [KnownType(typeof(Carrier))]
    public class WritingCompany : IDataErrorInfo, IObjectWithChangeTracker, INotifyPropertyChanged
    {
        #region Primitive Properties

        [DataMember]
        [Required]
        public System.Guid UID
        {
            get { return _uID; }
            set
            {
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
        [Required]
        public int SID
        {
            get { return _sID; }
            set
            {
                if (_sID != value)
                {
                    _sID = value;
                    OnPropertyChanged("SID");
                }
            }
        }
        private int _sID;

        [DataMember]
        [Required]
        public System.Guid CarrierUID
        {
            get { return _carrierUID; }
            set
            {
                if (_carrierUID != value)
                {
                    ChangeTracker.RecordOriginalValue("CarrierUID", _carrierUID);
                    if (!IsDeserializing && this.Carrier != null && this.Carrier.UID != value)
                    {
                        this.Carrier = null;
                    }
                    _carrierUID = value;
                    OnPropertyChanged("CarrierUID");
                }
            }
        }
        private System.Guid _carrierUID;

        [DataMember]
        [Required]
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
        /// <summary>
        /// New instances start active.
        /// </summary>
        private bool _active = true;

        [DataMember]
        [Required]
        [StringLength(100)]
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
        [Required]
        [StringLength(6)]
        public string NAIC
        {
            get { return _nAIC; }
            set
            {
                if (_nAIC != value)
                {
                    _nAIC = value;
                    OnPropertyChanged("NAIC");
                }
            }
        }
        private string _nAIC;

        [DataMember]
        [Required]
        [StringLength(10)]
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

        [DataMember]
        [StringLength(100)]
        public string PolicyFormat
        {
            get { return _policyFormat; }
            set
            {
                if (_policyFormat != value)
                {
                    _policyFormat = value;
                    OnPropertyChanged("PolicyFormat");
                }
            }
        }
        private string _policyFormat;

        [DataMember]
        [Required]
        public bool ForceFormat
        {
            get { return _forceFormat; }
            set
            {
                if (_forceFormat != value)
                {
                    _forceFormat = value;
                    OnPropertyChanged("ForceFormat");
                }
            }
        }
        private bool _forceFormat;

        [DataMember]
        [StringLength(100)]
        public string AL3Mask
        {
            get { return _aL3Mask; }
            set
            {
                if (_aL3Mask != value)
                {
                    _aL3Mask = value;
                    OnPropertyChanged("AL3Mask");
                }
            }
        }
        private string _aL3Mask;

        [DataMember]
        [StringLength(100)]
        public string PolicyMask
        {
            get { return _policyMask; }
            set
            {
                if (_policyMask != value)
                {
                    _policyMask = value;
                    OnPropertyChanged("PolicyMask");
                }
            }
        }
        private string _policyMask;

        #endregion

        #region Navigation Properties

        [DataMember]
        public TrackableCollection<Policy> Policies
        {
            get
            {
                if (_policies == null)
                {
                    _policies = new TrackableCollection<Policy>();
                    _policies.CollectionChanged += FixupPolicies;
                }
                return _policies;
            }
            set
            {
                if (!ReferenceEquals(_policies, value))
                {
                    // Replacing the whole collection is rejected while tracking is on, because the
                    // swap would not be recorded as individual additions or removals.
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }

                    // The handler moves from the old collection to the new one, so edits to a
                    // replaced collection no longer touch this entity. Items already in the new
                    // collection are not fixed up.
                    if (_policies != null)
                    {
                        _policies.CollectionChanged -= FixupPolicies;
                    }
                    _policies = value;
                    if (_policies != null)
                    {
                        _policies.CollectionChanged += FixupPolicies;
                    }
                    OnNavigationPropertyChanged("Policies");
                }
            }
        }
        private TrackableCollection<Policy> _policies;

        [DataMember]
        public Carrier Carrier
        {
            get { return _carrier; }
            set
            {
                if (!ReferenceEquals(_carrier, value))
                {
                    // The previous value is kept so FixupCarrier can unlink this object from it.
                    // The navigation notification does not change the tracker state.
                    var previousValue = _carrier;
                    _carrier = value;
                    FixupCarrier(previousValue);
                    OnNavigationPropertyChanged("Carrier");
                }
            }
        }
        private Carrier _carrier;

        #endregion

        #region ChangeTracking
    
        /// <summary>
        /// Raised after a property is changed.
        /// </summary>
        private event PropertyChangedEventHandler _propertyChanged;

        [DataMember]
        public Entities.ObjectChangeTracker ChangeTracker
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
                if (_changeTracker != null)
                {
                    _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
                }
            }
        }
        private ObjectChangeTracker _changeTracker;

        /// <summary>
        /// Notifies listeners that a property value has changed.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            // Added and Deleted are kept as they are, so editing a new or deleted object does not
            // turn it into an update.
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
        /// Notifies listeners that a navigation property value has changed.
        /// </summary>
        protected virtual void OnNavigationPropertyChanged(string propertyName)
        {
            if (_propertyChanged != null)
            {
                _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        event PropertyChangedEventHandler System.ComponentModel.INotifyPropertyChanged.PropertyChanged
        {
            add { _propertyChanged += value; }
            remove { _propertyChanged -= value; }
        }

        private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
        {
             // When the object becomes Deleted its links are cleared, which through the fixups
             // detaches it from its carrier and its policies.
             if (e.NewState == ObjectState.Deleted)
            {
                ClearNavigationProperties();
            }
        }

        /// <summary>
        /// True only between OnDeserializing and OnDeserialized. Setters and fixups check it so
        /// that relationships are not rewired while the graph is still partly built.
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
            IsDeserializing = false;
            // Tracking is switched on only after every member is loaded, so the values restored
            // during deserialization are not recorded as changes.
            ChangeTracker.ChangeTrackingEnabled = true;
        }

        protected virtual void ClearNavigationProperties()
        {
            this.Policies.Clear();
            this.Carrier = null;
        }
        #endregion
    
        #region Association Fixup
    
        /// <summary>
        /// Keeps both ends of the Carrier link in step: this object is removed from the old
        /// carrier's WritingCompanies, added to the new one's, and CarrierUID is synced to the new
        /// carrier's UID.
        /// </summary>
        private void FixupCarrier(Carrier previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }
            
            if (previousValue != null && previousValue.WritingCompanies.Contains(this))
            {
                previousValue.WritingCompanies.Remove(this);
            }
            
            if (Carrier != null)
            {
                if (!Carrier.WritingCompanies.Contains(this))
                {
                    Carrier.WritingCompanies.Add(this);
                }
                if (CarrierUID != Carrier.UID)
                {
                    CarrierUID = Carrier.UID;
                }
            }
            
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                // If the carrier is set back to the recorded original, the entry is dropped and no
                // net change remains; otherwise the previous carrier is recorded as the original.
                if (ChangeTracker.OriginalValues.ContainsKey("Carrier")
                    && (ChangeTracker.OriginalValues["Carrier"] == Carrier))
                {
                    ChangeTracker.OriginalValues.Remove("Carrier");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("Carrier", previousValue);
                }
                // A related carrier joins tracking when this object is tracked, so later changes
                // on it are recorded too.
                if (Carrier != null && !Carrier.ChangeTracker.ChangeTrackingEnabled)
                {
                    Carrier.StartTracking();
                }
            }
        }
        /// <summary>
        /// Added policies point back here, start tracking and are logged as additions. A removed
        /// policy is detached only if it still points at this company, so a policy moved to another
        /// company keeps its new owner.
        /// </summary>
        private void FixupPolicies(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }
            
            if (e.NewItems != null)
            {
                foreach (Policy item in e.NewItems)
                {
                    item.WritingCompany = this;
        
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("Policies", item);
                    }
                }
            }
        
            if (e.OldItems != null)
            {
                foreach (Policy item in e.OldItems)
                {
                    if (ReferenceEquals(item.WritingCompany, this))
                    {
                        item.WritingCompany = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("Policies", item);
                    }
                }
            }
        }
        #endregion

        public string Error
        {
            // Object-level error text is fixed and does not depend on the current values.
            get { return "Error occurred"; }
        }

        public string this[string name]
        {
            // Null from the validator means the named property is valid.
            get { return Entities.Methods.GetGenericValidationError(this, name); }
        }
    }
}
