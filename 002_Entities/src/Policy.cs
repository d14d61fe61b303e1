/*
 * Holds a policy as a self-tracking entity. Each primitive setter ignores equal values, then
 * OnPropertyChanged marks the shared ObjectChangeTracker Modified unless it is Added or Deleted,
 * and raises PropertyChanged. The WritingCompany reference and the WritingCompanyUID key are kept
 * in step, and the fixup methods mirror each link onto the other object. For WritingCompany this
 * means the company's Policies list; for PolicyTerms it means each term's Policy. Once tracking is
 * on, the fixups record original values and collection additions or removals. All fixup is skipped
 * while IsDeserializing is true; OnDeserialized then clears the flag and enables tracking, and a
 * move to Deleted empties the navigation properties.
 */
using System;
using System.Collections.Specialized;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;

namespace Entities
{
    /// <summary>
    /// A policy: its terms, its writing company and the term length that new terms take.
    /// </summary>
    [DataContract(IsReference = true)]
    [KnownType(typeof(WritingCompany))]
    [KnownType(typeof(PolicyTerm))]
    public class Policy : IObjectWithChangeTracker, INotifyPropertyChanged
    {
        #region Primitive Properties

        /// <summary>
        /// Key rule: with tracking on, a new UID is accepted only in the Added state. An Unchanged
        /// policy given a different Guid throws, while reassigning the same Guid passes because of
        /// the inequality check.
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
        public System.Guid CustomerUID
        {
            get { return _customerUID; }
            set
            {
                if (_customerUID != value)
                {
                    _customerUID = value;
                    OnPropertyChanged("CustomerUID");
                }
            }
        }
        private System.Guid _customerUID;

        [DataMember]
        public System.Nullable<System.Guid> WritingCompanyUID
        {
            get { return _writingCompanyUID; }
            set
            {
                if (_writingCompanyUID != value)
                {
                    // The old key is recorded before anything changes.
                    ChangeTracker.RecordOriginalValue("WritingCompanyUID", _writingCompanyUID);
                    // Drops a company reference that no longer matches the key. If
                    // WritingCompany.UID is A and the key is set to B, WritingCompany becomes
                    // null, and its fixup removes this policy from A's Policies. Setting the key
                    // to A again keeps the reference. This is skipped during deserialization, when
                    // members may arrive in any order.
                    if (!IsDeserializing && WritingCompany != null && WritingCompany.UID != value)
                    {
                        WritingCompany = null;
                    }
                    _writingCompanyUID = value;
                    OnPropertyChanged("WritingCompanyUID");
                }
            }
        }
        private System.Nullable<System.Guid> _writingCompanyUID;

        [DataMember]
        [Required]
        public bool IsBinder
        {
            get { return _isBinder; }
            set
            {
                if (_isBinder != value)
                {
                    _isBinder = value;
                    OnPropertyChanged("IsBinder");
                }
            }
        }
        private bool _isBinder;

        [DataMember]
        [Required]
        public int TermLength
        {
            get { return _termLength; }
            set
            {
                if (_termLength != value)
                {
                    _termLength = value;
                    OnPropertyChanged("TermLength");
                }
            }
        }
        private int _termLength;

        [DataMember]
        [Required]
        public int BinderLength
        {
            get { return _binderLength; }
            set
            {
                if (_binderLength != value)
                {
                    _binderLength = value;
                    OnPropertyChanged("BinderLength");
                }
            }
        }
        private int _binderLength;


        [DataMember]
        public System.Guid PolicyLineUID
        {
            get { return _policyLineUID; }
            set
            {
                if (_policyLineUID != value)
                {
                    _policyLineUID = value;
                    OnPropertyChanged("PolicyLineUID");
                    // Raised after OnPropertyChanged, so handlers see the new line and the tracker
                    // already Modified. An equal value raises nothing.
                    if (PolicyLineUIDChanged != null)
                    {
                        PolicyLineUIDChanged(this, EventArgs.Empty);
                    }
                }
            }
        }
        private System.Guid _policyLineUID;

        /// <summary>
        /// Raised when the policy's line changes, so a view can offer the line's coverages and risks.
        /// </summary>
        public event EventHandler PolicyLineUIDChanged;

        [DataMember]
        public string PolicyNumber
        {
            get { return _policyNumber; }
            set
            {
                if (_policyNumber != value)
                {
                    _policyNumber = value;
                    OnPropertyChanged("PolicyNumber");
                }
            }
        }
        private string _policyNumber;

        [DataMember]
        public System.Nullable<System.Guid> CSRUID
        {
            get { return _cSRUID; }
            set
            {
                if (_cSRUID != value)
                {
                    _cSRUID = value;
                    OnPropertyChanged("CSRUID");
                }
            }
        }
        private System.Nullable<System.Guid> _cSRUID;

        [DataMember]
        public System.Nullable<System.Guid> AgencyUID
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
        private System.Nullable<System.Guid> _agencyUID;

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
        public bool Hidden
        {
            get { return _hidden; }
            set
            {
                if (_hidden != value)
                {
                    _hidden = value;
                    OnPropertyChanged("Hidden");
                }
            }
        }
        private bool _hidden;
        #endregion

        #region Navigation Properties

        [DataMember]
        public WritingCompany WritingCompany
        {
            get { return _writingCompany; }
            set
            {
                // Reference comparison, so a different instance with the same UID still counts as
                // a change and runs fixup.
                if (!ReferenceEquals(_writingCompany, value))
                {
                    var previousValue = _writingCompany;
                    _writingCompany = value;
                    // Fixup needs the previous company to detach this policy from it, so the old
                    // reference is captured before the field is overwritten.
                    FixupWritingCompany(previousValue);
                    OnNavigationPropertyChanged("WritingCompany");
                }
            }
        }
        private WritingCompany _writingCompany;

        [DataMember]
        public TrackableCollection<PolicyTerm> PolicyTerms
        {
            get
            {
                // Lazily created with FixupPolicyTerms attached, so terms added through this
                // getter always get their back-reference set.
                if (_policyTerms == null)
                {
                    _policyTerms = new TrackableCollection<PolicyTerm>();
                    _policyTerms.CollectionChanged += FixupPolicyTerms;
                }
                return _policyTerms;
            }
            set
            {
                if (!ReferenceEquals(_policyTerms, value))
                {
                    // The collection may be replaced only before tracking starts, for example
                    // during deserialization; once tracking is on, callers must add and remove
                    // items instead.
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    // Moves the fixup handler from the old collection to the new one, so edits to
                    // a detached collection no longer touch this policy.
                    if (_policyTerms != null)
                    {
                        _policyTerms.CollectionChanged -= FixupPolicyTerms;
                    }
                    _policyTerms = value;
                    if (_policyTerms != null)
                    {
                        _policyTerms.CollectionChanged += FixupPolicyTerms;
                    }
                    OnNavigationPropertyChanged("PolicyTerms");
                }
            }
        }
        private TrackableCollection<PolicyTerm> _policyTerms;


        [DataMember]
        public Customer Customer
        {
            get { return _customer; }
            set
            {
                // Unlike WritingCompany, this has no fixup: setting it changes neither CustomerUID
                // nor any recorded original value, and it only notifies.
                if (!ReferenceEquals(_customer, value))
                {
                    _customer = value;
                    OnNavigationPropertyChanged("Customer");
                }
            }
        }
        private Customer _customer;
        #endregion

        #region ChangeTracking

        protected virtual void OnPropertyChanged(String propertyName)
        {
            // The state is set before listeners run, so handlers already see Modified on an
            // Unchanged policy.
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
        /// Only a change to Deleted triggers clearing; other state moves are ignored.
        /// </summary>
        private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
        {
            if (e.NewState == ObjectState.Deleted)
            {
                ClearNavigationProperties();
            }
        }

        /// <summary>
        /// True only between the OnDeserializing and OnDeserialized callbacks; every fixup path
        /// returns early while it is set.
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
            // The flag is cleared before tracking is enabled, so values read by the serializer are
            // not recorded as edits.
            IsDeserializing = false;
            ChangeTracker.ChangeTrackingEnabled = true;
        }

        /// <summary>
        /// Setting WritingCompany to null goes through its setter, so fixup removes this policy
        /// from the company's Policies. The terms are emptied through the collection's own Clear.
        /// </summary>
        protected virtual void ClearNavigationProperties()
        {
            WritingCompany = null;
            PolicyTerms.Clear();
        }

        #endregion

        #region Association Fixup

        private void FixupWritingCompany(WritingCompany previousValue)
        {
            // During deserialization the serializer builds both sides of each link itself, so no
            // mirroring is done.
            if (IsDeserializing)
            {
                return;
            }

            // The Contains checks keep Policies free of duplicates and make repeated fixups
            // harmless.
            if (previousValue != null && previousValue.Policies.Contains(this))
            {
                previousValue.Policies.Remove(this);
            }

            if (WritingCompany != null)
            {
                if (!WritingCompany.Policies.Contains(this))
                {
                    WritingCompany.Policies.Add(this);
                }
                // Syncs the key through its setter. That records the old key, and because the new
                // key equals WritingCompany.UID the reference is kept.
                if (WritingCompanyUID != WritingCompany.UID)
                {
                    WritingCompanyUID = WritingCompany.UID;
                }
            }

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                // An undone change drops the entry: moving A to B records A, and moving back to A
                // finds A recorded, so the entry is removed and the link reads as unchanged.
                if (ChangeTracker.OriginalValues.ContainsKey("WritingCompany")
                    && ReferenceEquals(ChangeTracker.OriginalValues["WritingCompany"], WritingCompany))
                {
                    ChangeTracker.OriginalValues.Remove("WritingCompany");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("WritingCompany", previousValue);
                }
                // A newly attached company starts tracking, so its later edits are also recorded.
                if (WritingCompany != null && !WritingCompany.ChangeTracker.ChangeTrackingEnabled)
                {
                    WritingCompany.StartTracking();
                }
            }
        }

        private void FixupPolicyTerms(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }

            // Each added term gets its back-reference set to this policy. Once tracking is on, the
            // term is also made to track and the addition is recorded.
            if (e.NewItems != null)
            {
                foreach (PolicyTerm item in e.NewItems)
                {
                    item.Policy = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("PolicyTerms", item);
                    }
                }
            }

            if (e.OldItems != null)
            {
                foreach (PolicyTerm item in e.OldItems)
                {
                    // Clears the term's back-reference only if it still points here, so a term
                    // already moved to another policy keeps its new owner.
                    if (ReferenceEquals(item.Policy, this))
                    {
                        item.Policy = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("PolicyTerms", item);
                    }
                }
            }
        }

        #endregion
    }
}
