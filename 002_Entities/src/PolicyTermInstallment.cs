/*
 * Represents one billing installment of a policy term as a self-tracking entity. It keeps the
 * PolicyTerm reference, the PolicyTermUID key and the term's PolicyTermInstallments collection in
 * step. Setting PolicyTerm runs FixupPolicyTerm, which moves the installment between the terms'
 * collections, copies the term's key and records the original reference. Setting PolicyTermUID to
 * a key that does not match the current term drops the reference. A move to Deleted clears the
 * term through the same path, and MakePennyAdjustmentOnUnallocated adds a rounded share of the
 * term's unallocated amount to Amount.
 */
using System;
using System.Collections.Specialized;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using System.Linq;

namespace Entities
{
    /// <summary>
    /// One billing installment of a policy term.
    /// </summary>
    [DataContract(IsReference = true)]
    [KnownType(typeof(PolicyTerm))]
    public class PolicyTermInstallment : IObjectWithChangeTracker, INotifyPropertyChanged
    {
        /// <summary>
        /// Takes this installment's share of the term's unallocated amount. The term walks its regular
        /// installments from the latest back, so the share is the amount split over this one and the
        /// regular installments due no later than it, in whole cents, and at least one cent while
        /// anything is left. A down payment or a deleted installment takes nothing.
        /// </summary>
        public void MakePennyAdjustmentOnUnallocated()
        {
            // Down payments and deleted installments are left out of the split, and without a term
            // there is no amount to read.
            if (PolicyTerm == null || IsDownPayment || ChangeTracker.State == ObjectState.Deleted)
                return;

            var unallocated = PolicyTerm.UnallocatedAmount;
            // Zero means nothing is left to spread; returning here also keeps the one-cent minimum
            // below from adding a cent out of nothing.
            if (unallocated == decimal.Zero)
                return;

            // Counts regular, non-deleted installments effective on or before this one, including
            // this one when it is in the term's collection. For example, with regular installments
            // on the 1st of three months, the third counts 3 and the first counts 1.
            var remaining = PolicyTerm.PolicyTermInstallments.Count(i => !i.IsDownPayment && i.ChangeTracker.State != ObjectState.Deleted && i.EffectiveDate <= EffectiveDate);
            // Rounds to cents with decimal's default banker's rounding: 0.10 over 3 is 0.0333 and
            // gives 0.03, and 0.005 gives 0.00.
            var share = Math.Round(unallocated / remaining, 2);
            // A share that rounds to zero still takes one cent in the amount's sign: 0.01 over 3
            // gives 0.0033, rounded 0.00, so 0.01 is taken, and -0.01 over 3 takes -0.01.
            if (share == decimal.Zero)
                share = unallocated > 0 ? 0.01m : -0.01m;
            // Goes through the Amount setter, so the installment becomes Modified unless Added or
            // Deleted, and PropertyChanged fires.
            Amount += share;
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
                    // The key can change only before tracking starts or while the installment is
                    // Added; otherwise the setter throws and nothing is stored.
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
                    // The old key goes to RecordOriginalValue before anything is changed.
                    ChangeTracker.RecordOriginalValue("PolicyTermUID", _policyTermUID);
                    // A key that no longer matches the loaded term drops the reference, which
                    // removes this installment from that term's collection. This is skipped while
                    // deserializing, when the serializer sets reference and key in its own order.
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
        public System.DateTime EffectiveDate
        {
            get { return _effectiveDate; }
            set
            {
                if (_effectiveDate != value)
                {
                    _effectiveDate = value;
                    OnPropertyChanged("EffectiveDate");
                }
            }
        }
        private System.DateTime _effectiveDate;

        [DataMember]
        [Required]
        public System.DateTime BillingDate
        {
            get { return _billingDate; }
            set
            {
                if (_billingDate != value)
                {
                    _billingDate = value;
                    OnPropertyChanged("BillingDate");
                }
            }
        }
        private System.DateTime _billingDate;

        [DataMember]
        [Required]
        public System.DateTime DueDate
        {
            get { return _dueDate; }
            set
            {
                if (_dueDate != value)
                {
                    _dueDate = value;
                    OnPropertyChanged("DueDate");
                }
            }
        }
        private System.DateTime _dueDate;

        [DataMember]
        [Required]
        public bool IsDownPayment
        {
            get { return _isDownPayment; }
            set
            {
                if (_isDownPayment != value)
                {
                    _isDownPayment = value;
                    OnPropertyChanged("IsDownPayment");
                }
            }
        }
        private bool _isDownPayment;

        [DataMember]
        [Required]
        public decimal Amount
        {
            get { return _amount; }
            set
            {
                if (_amount != value)
                {
                    _amount = value;
                    OnPropertyChanged("Amount");
                }
            }
        }
        private decimal _amount;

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
                    // The new reference is stored before the fixup runs, so when the fixup writes
                    // PolicyTermUID the key setter finds a matching term and does not clear it
                    // again.
                    var previousValue = _policyTerm;
                    _policyTerm = value;
                    FixupPolicyTerm(previousValue);
                    OnNavigationPropertyChanged("PolicyTerm");
                }
            }
        }
        private PolicyTerm _policyTerm;

        #endregion

        #region ChangeTracking

        protected virtual void OnPropertyChanged(String propertyName)
        {
            // Added and Deleted are kept; any other state becomes Modified, including after the
            // penny adjustment and the key copy in FixupPolicyTerm.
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
                    // Hooked when created, so delete handling holds for a tracker made on first
                    // read.
                    _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
                }
                return _changeTracker;
            }
            set
            {
                if (_changeTracker != null)
                {
                    // Moving the hook to a replacement tracker keeps the delete handler on the
                    // current tracker only.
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
            // Only the move to Deleted matters: PolicyTerm is set to null, so the fixup removes
            // the installment from the term's collection.
            if (e.NewState == ObjectState.Deleted)
            {
                ClearNavigationProperties();
            }
        }

        protected bool IsDeserializing { get; private set; }

        [OnDeserializing]
        public void OnDeserializingMethod(StreamingContext context)
        {
            // Set before members are read, so the key setter and FixupPolicyTerm skip their
            // cross-object work.
            IsDeserializing = true;
        }

        [OnDeserialized]
        public void OnDeserializedMethod(StreamingContext context)
        {
            IsDeserializing = false;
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
            // While deserializing, the collection and key are left as the serializer sets them.
            if (IsDeserializing)
            {
                return;
            }

            // The Contains checks keep a term's collection free of duplicates and make the removal
            // a no-op when the term already dropped it.
            if (previousValue != null && previousValue.PolicyTermInstallments.Contains(this))
            {
                previousValue.PolicyTermInstallments.Remove(this);
            }

            if (PolicyTerm != null)
            {
                if (!PolicyTerm.PolicyTermInstallments.Contains(this))
                {
                    PolicyTerm.PolicyTermInstallments.Add(this);
                }
                // The key follows the reference; the guard skips recording an original key and
                // raising a change when the key is already right.
                if (PolicyTermUID != PolicyTerm.UID)
                {
                    PolicyTermUID = PolicyTerm.UID;
                }
            }

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                // Putting back the reference recorded as original drops the record: moving from
                // term A to B records A, and moving back to A removes it.
                if (ChangeTracker.OriginalValues.ContainsKey("PolicyTerm")
                    && ReferenceEquals(ChangeTracker.OriginalValues["PolicyTerm"], PolicyTerm))
                {
                    ChangeTracker.OriginalValues.Remove("PolicyTerm");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("PolicyTerm", previousValue);
                }
                // A term attached to a tracked installment starts tracking too, so its own changes
                // are recorded.
                if (PolicyTerm != null && !PolicyTerm.ChangeTracker.ChangeTrackingEnabled)
                {
                    PolicyTerm.StartTracking();
                }
            }
        }

        #endregion
    }
}
