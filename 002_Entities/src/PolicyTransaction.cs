/*
 * Represents one transaction on a policy term, with its type code, premium change and effective
 * date, as a self-tracking data contract entity that holds a collection of AL3Transaction items.
 * Scalar setters pass through OnPropertyChanged, which raises PropertyChanged and marks an
 * unchanged tracker Modified. The PolicyTerm reference passes through FixupPolicyTerm, which keeps
 * the term's PolicyTransactions collection, PolicyTermUID and recorded original values in
 * agreement. IsAStartingTransaction classifies the type code on every read. A move of the tracker
 * to Deleted clears the term reference and leaves AL3Transactions as it is.
 */
using System;
using System.Collections.Specialized;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using Entities.Constants;

namespace Entities
{
    /// <summary>
    /// A transaction on a policy term (new business, renewal, change, ...), named by its AL3 transaction code.
    /// </summary>
    [DataContract(IsReference = true)]
    [KnownType(typeof(PolicyTerm))]
    public class PolicyTransaction : IObjectWithChangeTracker, INotifyPropertyChanged
    {
        /// <summary>
        /// True for the transactions that start a term: binder, new business, renewal, rewrite and reissue.
        /// </summary>
        public bool IsAStartingTransaction
        {
            get
            {
                // The code string is mapped to a PolicyTransactionType on each read, so the result
                // follows TransactionType at once. Without DataMember the property is not part of
                // the serialized contract.
                switch (Methods.GetPolicyTransactionTypeFromCode(TransactionType))
                {
                    case PolicyTransactionType.Binder:
                    case PolicyTransactionType.NewBusiness:
                    case PolicyTransactionType.Renewal:
                    case PolicyTransactionType.Rewrite:
                    case PolicyTransactionType.Reissue:
                        return true;
                    // Every type not listed above gives false.
                    default:
                        return false;
                }
            }
        }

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
                    // This is the same key rule as on the other tracked entities: the UID may
                    // change only while tracking is off or the state is Added.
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
                    // The old foreign key is recorded before the term reference can be detached
                    // below.
                    ChangeTracker.RecordOriginalValue("PolicyTermUID", _policyTermUID);
                    // A loaded term with a different UID is dropped, and its PolicyTransactions
                    // collection loses this transaction through FixupPolicyTerm. This is skipped
                    // while deserializing.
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
        [Required]
        [StringLength(3)]
        public string TransactionType
        {
            get { return _transactionType; }
            set
            {
                // The Required and StringLength(3) attributes are not checked here; any string,
                // null included, is stored. They take effect only where DataAnnotations validation
                // runs.
                if (_transactionType != value)
                {
                    _transactionType = value;
                    OnPropertyChanged("TransactionType");
                }
            }
        }
        private string _transactionType;

        [DataMember]
        [Required]
        public decimal ChangeInPremium
        {
            get { return _changeInPremium; }
            set
            {
                // Decimal equality ignores scale, so 1.0m and 1.00m count as equal: nothing is
                // raised and the old scale stays.
                if (_changeInPremium != value)
                {
                    _changeInPremium = value;
                    OnPropertyChanged("ChangeInPremium");
                }
            }
        }
        private decimal _changeInPremium;


        [DataMember]
        public System.DateTime EffectiveDate
        {
            get { return _effectiveDate; }
            set
            {
                // DateTime equality compares ticks only, so a value with the same ticks but a
                // different Kind counts as unchanged and the old Kind is kept.
                if (_effectiveDate != value)
                {
                    _effectiveDate = value;
                    OnPropertyChanged("EffectiveDate");
                }
            }
        }
        private System.DateTime _effectiveDate;
        #endregion

        #region Navigation Properties

        [DataMember]
        public PolicyTerm PolicyTerm
        {
            get { return _policyTerm; }
            set
            {
                if (!ReferenceEquals(_policyTerm, value))
                {
                    var previousValue = _policyTerm;
                    // The field is set before fixup because fixup reads PolicyTerm to join the new
                    // term's collection and copy its UID.
                    _policyTerm = value;
                    FixupPolicyTerm(previousValue);
                    // A reference change alone leaves the state untouched; the UID copy made in
                    // fixup is what marks the entity Modified.
                    OnNavigationPropertyChanged("PolicyTerm");
                }
            }
        }
        private PolicyTerm _policyTerm;


        [DataMember]
        public TrackableCollection<AL3Transaction> AL3Transactions
        {
            get
            {
                // The collection is created lazily so callers never see null, including after a
                // deserialized payload left the member absent.
                if (_aL3Transactions == null)
                {
                    _aL3Transactions = new TrackableCollection<AL3Transaction>();
                }
                return _aL3Transactions;
            }
            set
            {
                // Replacing the collection only raises a navigation change. It does not mark the
                // entity Modified, and the items themselves are not touched here.
                if (!ReferenceEquals(_aL3Transactions, value))
                {
                    _aL3Transactions = value;
                    OnNavigationPropertyChanged("AL3Transactions");
                }
            }
        }
        private TrackableCollection<AL3Transaction> _aL3Transactions;
        #endregion

        #region ChangeTracking

        protected virtual void OnPropertyChanged(String propertyName)
        {
            // Added and Deleted entities keep their state, so edits do not turn a new or deleted
            // transaction into Modified.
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
                // Creating the tracker on first access also hooks the delete handler, so every
                // tracker this entity uses can clear its links.
                if (_changeTracker == null)
                {
                    _changeTracker = new ObjectChangeTracker();
                    _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
                }
                return _changeTracker;
            }
            set
            {
                // The old tracker is unhooked so that a replaced tracker can no longer clear this
                // entity's term reference.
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
                // Deletion clears only the term reference; the AL3Transactions items remain in the
                // collection.
                ClearNavigationProperties();
            }
        }

        protected bool IsDeserializing { get; private set; }

        [OnDeserializing]
        public void OnDeserializingMethod(StreamingContext context)
        {
            // While this is set, the setters skip fixup and the detach check, because the graph is
            // filled in piece by piece.
            IsDeserializing = true;
        }

        [OnDeserialized]
        public void OnDeserializedMethod(StreamingContext context)
        {
            IsDeserializing = false;
            // The object starts tracking once it is fully deserialized, which also makes its UID
            // key guarded.
            ChangeTracker.ChangeTrackingEnabled = true;
        }

        protected virtual void ClearNavigationProperties()
        {
            PolicyTerm = null;
        }

        #endregion

        #region Association Fixup

        private void FixupPolicyTerm(PolicyTerm previousValue)
        {
            // Both sides of the link come from the serialized data, so fixup does nothing during
            // deserialization.
            if (IsDeserializing)
            {
                return;
            }

            // The Contains checks stop a transaction from being added twice or removed when
            // absent.
            if (previousValue != null && previousValue.PolicyTransactions.Contains(this))
            {
                previousValue.PolicyTransactions.Remove(this);
            }

            if (PolicyTerm != null)
            {
                if (!PolicyTerm.PolicyTransactions.Contains(this))
                {
                    PolicyTerm.PolicyTransactions.Add(this);
                }
                // Copying the term's UID through the setter records the old key and marks the
                // entity Modified without detaching, since the UIDs now agree.
                if (PolicyTermUID != PolicyTerm.UID)
                {
                    PolicyTermUID = PolicyTerm.UID;
                }
            }

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                // Returning to the originally recorded term drops the entry, so the link counts as
                // unchanged. Any other move records the previous term.
                if (ChangeTracker.OriginalValues.ContainsKey("PolicyTerm")
                    && ReferenceEquals(ChangeTracker.OriginalValues["PolicyTerm"], PolicyTerm))
                {
                    ChangeTracker.OriginalValues.Remove("PolicyTerm");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("PolicyTerm", previousValue);
                }
                // The new term starts tracking if it was not tracking already.
                if (PolicyTerm != null && !PolicyTerm.ChangeTracker.ChangeTrackingEnabled)
                {
                    PolicyTerm.StartTracking();
                }
            }
        }

        #endregion
    }
}
