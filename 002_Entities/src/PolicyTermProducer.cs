/*
 * Holds one producer's split percent, rate, rate type and override flag for a policy term, as a
 * self-tracking entity whose change tracker is itself a data contract member. Scalar setters go
 * through OnPropertyChanged, which raises PropertyChanged and moves an unchanged tracker to
 * Modified. The PolicyTerm reference goes through FixupPolicyTerm, which keeps the term's
 * PolicyTermProducers collection, the PolicyTermUID foreign key and the tracker's original values
 * in step. Moving this tracker to Deleted clears the term reference. IsDeserializing switches
 * fixup off while the serializer rebuilds the graph.
 */
using System;
using System.Collections.Specialized;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;

namespace Entities
{
    /// <summary>
    /// A producer of a policy term; deleted with its term.
    /// </summary>
    [DataContract(IsReference = true)]
    [KnownType(typeof(PolicyTerm))]
    public class PolicyTermProducer : IObjectWithChangeTracker, INotifyPropertyChanged
    {
        #region Primitive Properties

        [DataMember]
        [Required]
        public System.Guid UID
        {
            get { return _uID; }
            set
            {
                // Equal values return early, so assigning the same key again neither throws nor
                // touches the tracker.
                if (_uID != value)
                {
                    // A key may change only while tracking is off or the entity is still Added; in
                    // any other tracked state it throws, so the entity keeps the UID it was
                    // tracked with.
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
        public System.Guid PolicyTermUID
        {
            get { return _policyTermUID; }
            set
            {
                if (_policyTermUID != value)
                {
                    // The old key goes to the tracker before anything else changes, so the value
                    // the entity had before this assignment is what gets passed.
                    ChangeTracker.RecordOriginalValue("PolicyTermUID", _policyTermUID);
                    // A loaded term whose UID no longer matches is detached, which also takes this
                    // producer out of that term's collection through FixupPolicyTerm. Example:
                    // PolicyTerm.UID is A and PolicyTermUID is set to B, so PolicyTerm becomes
                    // null before the field takes B. During deserialization the reference may not
                    // be filled in yet, so the check is skipped.
                    if (!IsDeserializing && PolicyTerm != null && PolicyTerm.UID != value)
                    {
                        PolicyTerm = null;
                    }
                    _policyTermUID = value;
                    OnPropertyChanged("PolicyTermUID");
                }
            }
        }
        private System.Guid _policyTermUID;


        [DataMember]
        public System.Nullable<System.Guid> ProducerUID
        {
            get { return _producerUID; }
            set
            {
                // Nullable comparison is lifted: null against null counts as equal and raises
                // nothing, while null against a Guid counts as a change.
                if (_producerUID != value)
                {
                    _producerUID = value;
                    OnPropertyChanged("ProducerUID");
                }
            }
        }
        private System.Nullable<System.Guid> _producerUID;

        [DataMember]
        public decimal SplitPercent
        {
            get { return _splitPercent; }
            set
            {
                if (_splitPercent != value)
                {
                    _splitPercent = value;
                    OnPropertyChanged("SplitPercent");
                }
            }
        }
        private decimal _splitPercent;

        [DataMember]
        public double Rate
        {
            get { return _rate; }
            set
            {
                // With double, NaN != NaN is true, so assigning NaN over NaN still counts as a
                // change and marks the entity Modified.
                if (_rate != value)
                {
                    _rate = value;
                    OnPropertyChanged("Rate");
                }
            }
        }
        private double _rate;

        [DataMember]
        public string RateType
        {
            get { return _rateType; }
            set
            {
                // String != compares contents ordinally, so null and an empty string count as
                // different values.
                if (_rateType != value)
                {
                    _rateType = value;
                    OnPropertyChanged("RateType");
                }
            }
        }
        private string _rateType;

        [DataMember]
        public bool OverrideRate
        {
            get { return _overrideRate; }
            set
            {
                if (_overrideRate != value)
                {
                    _overrideRate = value;
                    OnPropertyChanged("OverrideRate");
                }
            }
        }
        private bool _overrideRate;
        #endregion

        #region Navigation Properties

        [DataMember]
        public PolicyTerm PolicyTerm
        {
            get { return _policyTerm; }
            set
            {
                // Only a different instance triggers fixup; setting the same object again does
                // nothing.
                if (!ReferenceEquals(_policyTerm, value))
                {
                    var previousValue = _policyTerm;
                    // The field takes the new term before FixupPolicyTerm runs, because fixup
                    // reads PolicyTerm to add this producer to the new term and copy its UID.
                    _policyTerm = value;
                    FixupPolicyTerm(previousValue);
                    // A reference change by itself does not mark the entity Modified; that happens
                    // when fixup copies a different UID into PolicyTermUID.
                    OnNavigationPropertyChanged("PolicyTerm");
                }
            }
        }
        private PolicyTerm _policyTerm;

        #endregion

        #region ChangeTracking

        protected virtual void OnPropertyChanged(String propertyName)
        {
            // Added and Deleted are left as they are, so editing a new or deleted entity does not
            // turn it into Modified. Reading ChangeTracker here also creates the tracker on first
            // use.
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

        /// <summary>
        /// Implemented explicitly, so handlers can attach only through an INotifyPropertyChanged
        /// reference.
        /// </summary>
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
                // The tracker is created lazily, and the delete handler is hooked at that same
                // moment.
                if (_changeTracker == null)
                {
                    _changeTracker = new ObjectChangeTracker();
                    _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
                }
                return _changeTracker;
            }
            set
            {
                // Unhooking the old tracker stops it from clearing this entity's navigation
                // properties after it has been replaced. Hooking the new one keeps Deleted
                // clearing them.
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
            if (e.NewState == ObjectState.Deleted)
            {
                // Clearing the term on delete also removes this producer from the term's
                // collection via FixupPolicyTerm.
                ClearNavigationProperties();
            }
        }

        protected bool IsDeserializing { get; private set; }

        [OnDeserializing]
        public void OnDeserializingMethod(StreamingContext context)
        {
            // This is set before members are filled in, so setters skip fixup and the detach check
            // while the graph is only partly built.
            IsDeserializing = true;
        }

        [OnDeserialized]
        public void OnDeserializedMethod(StreamingContext context)
        {
            IsDeserializing = false;
            // Tracking is switched on after deserialization, so a received object starts recording
            // changes and the UID key guard applies to it.
            ChangeTracker.ChangeTrackingEnabled = true;
        }

        /// <summary>
        /// The owner subscribes this handler to its own tracker: when the owner is deleted, so is this.
        /// </summary>
        internal void HandleCascadeDelete(object sender, ObjectStateChangingEventArgs e)
        {
            // Only a move to Deleted cascades; other state changes of the sender leave this
            // producer as it is.
            if (e.NewState == ObjectState.Deleted)
            {
                this.MarkAsDeleted();
            }
        }

        protected virtual void ClearNavigationProperties()
        {
            PolicyTerm = null;
        }

        #endregion

        #region Association Fixup

        private void FixupPolicyTerm(PolicyTerm previousValue)
        {
            // Both ends of the link are serialized members, so fixup is skipped here to avoid
            // duplicate adds and spurious original values.
            if (IsDeserializing)
            {
                return;
            }

            // The Contains guards keep the collections free of duplicates and avoid removing an
            // item that is not there.
            if (previousValue != null && previousValue.PolicyTermProducers.Contains(this))
            {
                previousValue.PolicyTermProducers.Remove(this);
            }

            if (PolicyTerm != null)
            {
                if (!PolicyTerm.PolicyTermProducers.Contains(this))
                {
                    PolicyTerm.PolicyTermProducers.Add(this);
                }
                // The foreign key follows the reference. This goes through the PolicyTermUID
                // setter, which records the old key and marks the entity Modified, but it does not
                // detach, because the UIDs now match.
                if (PolicyTermUID != PolicyTerm.UID)
                {
                    PolicyTermUID = PolicyTerm.UID;
                }
            }

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                // If the term is set back to the reference stored as the original, the entry is
                // dropped so the link no longer counts as changed; otherwise the previous term is
                // recorded. Example: moving from T1 to T2 records T1, and moving from T2 back to
                // T1 removes the entry.
                if (ChangeTracker.OriginalValues.ContainsKey("PolicyTerm")
                    && ReferenceEquals(ChangeTracker.OriginalValues["PolicyTerm"], PolicyTerm))
                {
                    ChangeTracker.OriginalValues.Remove("PolicyTerm");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("PolicyTerm", previousValue);
                }
                // A newly attached term that is not tracking is started, so tracking spreads along
                // the graph from this entity.
                if (PolicyTerm != null && !PolicyTerm.ChangeTracker.ChangeTrackingEnabled)
                {
                    PolicyTerm.StartTracking();
                }
            }
        }

        #endregion
    }
}
