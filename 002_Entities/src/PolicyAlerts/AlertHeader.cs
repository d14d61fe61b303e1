/*
 * Represents a downloaded alert's header as a self-tracking entity that can hold a claim
 * transaction and an activity note. Primitive setters update the tracker through
 * OnPropertyChanged, while the ClaimTransaction setter runs FixupClaimTransaction to keep the
 * claim's back-reference, the original-value record and the cascade hook in step. The header
 * listens to its own tracker's ObjectStateChanging, so moving it to Deleted clears the claim
 * reference through that same fixup. While IsDeserializing is set, the fixup only moves the event
 * hook; OnDeserializedMethod then clears the flag and enables tracking.
 */
using System;
using System.Collections.Specialized;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;

namespace Entities.PolicyAlerts
{
    /// <summary>
    /// The header of a downloaded alert (activity note or claim); its claim transaction is deleted with it.
    /// </summary>
    [DataContract(IsReference = true)]
    [KnownType(typeof(ClaimTransaction))]
    [KnownType(typeof(ActivityNoteTransaction))]
    public class AlertHeader : IObjectWithChangeTracker, INotifyPropertyChanged
    {
        #region Primitive Properties

        /// <summary>
        /// UID is the key: once tracking is on it can change only while the header is Added,
        /// otherwise the setter throws before storing anything.
        /// </summary>
        [DataMember]
        [Required]
        public System.Guid UID
        {
            get { return _uID; }
            set
            {
                // Guid is compared with !=, a value comparison, so assigning the same key is
                // allowed even on a tracked, unchanged header.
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
        public string AlertType
        {
            get { return _alertType; }
            set
            {
                if (!Equals(_alertType, value))
                {
                    _alertType = value;
                    OnPropertyChanged("AlertType");
                }
            }
        }
        private string _alertType;

        [DataMember]
        public string Status
        {
            get { return _status; }
            set
            {
                if (!Equals(_status, value))
                {
                    _status = value;
                    OnPropertyChanged("Status");
                }
            }
        }
        private string _status;

        [DataMember]
        public Guid? UserUID
        {
            get { return _userUID; }
            set
            {
                if (!Equals(_userUID, value))
                {
                    _userUID = value;
                    OnPropertyChanged("UserUID");
                }
            }
        }
        private Guid? _userUID;

        [DataMember]
        public DateTime ImportStamp
        {
            get { return _importStamp; }
            set
            {
                if (!Equals(_importStamp, value))
                {
                    _importStamp = value;
                    OnPropertyChanged("ImportStamp");
                }
            }
        }
        private DateTime _importStamp;

        [DataMember]
        public DateTime? TransactionDate
        {
            get { return _transactionDate; }
            set
            {
                if (!Equals(_transactionDate, value))
                {
                    _transactionDate = value;
                    OnPropertyChanged("TransactionDate");
                }
            }
        }
        private DateTime? _transactionDate;

        [DataMember]
        public Guid? PolicyUID
        {
            get { return _policyUID; }
            set
            {
                if (!Equals(_policyUID, value))
                {
                    _policyUID = value;
                    OnPropertyChanged("PolicyUID");
                }
            }
        }
        private Guid? _policyUID;

        [DataMember]
        public string PolicyNumber
        {
            get { return _policyNumber; }
            set
            {
                if (!Equals(_policyNumber, value))
                {
                    _policyNumber = value;
                    OnPropertyChanged("PolicyNumber");
                }
            }
        }
        private string _policyNumber;

        [DataMember]
        public string PolicyLOB
        {
            get { return _policyLOB; }
            set
            {
                if (!Equals(_policyLOB, value))
                {
                    _policyLOB = value;
                    OnPropertyChanged("PolicyLOB");
                }
            }
        }
        private string _policyLOB;

        [DataMember]
        public string PolicyNAIC
        {
            get { return _policyNAIC; }
            set
            {
                if (!Equals(_policyNAIC, value))
                {
                    _policyNAIC = value;
                    OnPropertyChanged("PolicyNAIC");
                }
            }
        }
        private string _policyNAIC;

        [DataMember]
        public string InsuredName
        {
            get { return _insuredName; }
            set
            {
                if (!Equals(_insuredName, value))
                {
                    _insuredName = value;
                    OnPropertyChanged("InsuredName");
                }
            }
        }
        private string _insuredName;

        #endregion

        #region Navigation Properties

        /// <summary>
        /// The setter stores the new reference before running the fixup, because
        /// FixupClaimTransaction reads ClaimTransaction as the new value and gets the old one as
        /// its argument.
        /// </summary>
        [DataMember]
        public ClaimTransaction ClaimTransaction
        {
            get { return _claimTransaction; }
            set
            {
                // Reference comparison: a different claim object with equal data still counts as a
                // change and goes through the fixup.
                if (!ReferenceEquals(_claimTransaction, value))
                {
                    var previousValue = _claimTransaction;
                    _claimTransaction = value;
                    FixupClaimTransaction(previousValue);
                    OnNavigationPropertyChanged("ClaimTransaction");
                }
            }
        }
        private ClaimTransaction _claimTransaction;

        [DataMember]
        public ActivityNoteTransaction ActivityNoteTransaction
        {
            get { return _activityNoteTransaction; }
            set
            {
                // Assigning the note only stores the reference and raises the notification. Unlike
                // ClaimTransaction, it sets no back-reference, records no original value, leaves
                // the header's state alone and is not cleared on delete.
                if (!ReferenceEquals(_activityNoteTransaction, value))
                {
                    _activityNoteTransaction = value;
                    OnNavigationPropertyChanged("ActivityNoteTransaction");
                }
            }
        }
        private ActivityNoteTransaction _activityNoteTransaction;

        #endregion

        #region ChangeTracking

        /// <summary>
        /// Added and Deleted are kept as they are; any other state becomes Modified before
        /// PropertyChanged is raised.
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
        /// Only notifies; the header's own state is left alone, and for the claim
        /// FixupClaimTransaction records the reference change in OriginalValues instead.
        /// </summary>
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
                // A tracker created here is hooked to HandleObjectStateChanging at once, so delete
                // handling holds even when the tracker first comes to exist on that read.
                if (_changeTracker == null)
                {
                    _changeTracker = new ObjectChangeTracker();
                    _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
                }
                return _changeTracker;
            }
            set
            {
                // Only HandleObjectStateChanging is moved to the new tracker. The claim's
                // HandleCascadeDelete stays on whichever tracker was current when
                // FixupClaimTransaction ran.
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
            // Only the move to Deleted matters. The claim reference is cleared through its setter,
            // so the fixup detaches the claim and, with tracking on, records it and marks it
            // deleted unless it was Added.
            if (e.NewState == ObjectState.Deleted)
            {
                ClearNavigationProperties();
            }
        }

        /// <summary>
        /// True between OnDeserializingMethod and OnDeserializedMethod, while the serializer is
        /// feeding the setters.
        /// </summary>
        protected bool IsDeserializing { get; private set; }

        [OnDeserializing]
        public void OnDeserializingMethod(StreamingContext context)
        {
            // Set before members are read, so FixupClaimTransaction skips back-references while
            // the claim may be only partly built.
            IsDeserializing = true;
        }

        [OnDeserialized]
        public void OnDeserializedMethod(StreamingContext context)
        {
            IsDeserializing = false;
            // Clearing the flag first lets later assignments run the full fixup. Enabling tracking
            // makes them record original values and makes the UID setter guard the key.
            ChangeTracker.ChangeTrackingEnabled = true;
        }

        protected virtual void ClearNavigationProperties()
        {
            // Only the claim is cleared; ActivityNoteTransaction keeps its reference on delete.
            ClaimTransaction = null;
        }

        #endregion

        #region Association Fixup

        private void FixupClaimTransaction(ClaimTransaction previousValue)
        {
            // The cascade hook moves with the reference: the old claim is unhooked and the new one
            // is hooked to this header's state changes. This runs before the deserialization
            // check, so a deserialized header's claim is hooked too.
            if (previousValue != null)
            {
                ChangeTracker.ObjectStateChanging -= previousValue.HandleCascadeDelete;
            }
            if (ClaimTransaction != null)
            {
                ChangeTracker.ObjectStateChanging += ClaimTransaction.HandleCascadeDelete;
            }

            if (IsDeserializing)
            {
                return;
            }

            // The old claim's back-reference is cleared only if it still points here, so a claim
            // already moved to another header is left alone.
            if (previousValue != null && ReferenceEquals(previousValue.AlertHeader, this))
            {
                previousValue.AlertHeader = null;
            }

            if (ClaimTransaction != null)
            {
                // Points the new claim back at this header so both sides agree.
                ClaimTransaction.AlertHeader = this;
            }

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                // If the new claim is the one recorded as original, the reference is back where it
                // started and the record is dropped. For example, replacing A with B records A,
                // and putting A back removes the entry.
                if (ChangeTracker.OriginalValues.ContainsKey("ClaimTransaction")
                    && ReferenceEquals(ChangeTracker.OriginalValues["ClaimTransaction"], ClaimTransaction))
                {
                    ChangeTracker.OriginalValues.Remove("ClaimTransaction");
                }
                else
                {
                    // Otherwise the previous claim is kept as the original value; null is recorded
                    // when there was no claim before.
                    ChangeTracker.RecordOriginalValue("ClaimTransaction", previousValue);
                    // A replaced claim in any state but Added gets MarkAsDeleted, so dropping a
                    // claim from a tracked header deletes it; an Added claim is not marked.
                    if (previousValue != null && previousValue.ChangeTracker.State != ObjectState.Added)
                    {
                        previousValue.MarkAsDeleted();
                    }
                }
                // A claim attached to a tracked header starts tracking as well, so its own later
                // changes are recorded.
                if (ClaimTransaction != null && !ClaimTransaction.ChangeTracker.ChangeTrackingEnabled)
                {
                    ClaimTransaction.StartTracking();
                }
            }
        }

        #endregion
    }
}
