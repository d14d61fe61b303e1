/*
 * A tracked claim entity on a policy. Every primitive setter compares old and new with Equals and,
 * on a change, calls OnPropertyChanged, which marks the tracker Modified unless it is Added or
 * Deleted and raises PropertyChanged. The Adjustor and LossType1 references copy their UID into
 * AdjustorUID and LossType, so a reference change also runs through that tracking. ClaimPayments
 * is a lazily created collection with no fixup, and tracking is switched on after deserialization.
 */
using System;
using System.ComponentModel;
using System.Runtime.Serialization;

namespace Entities
{
    /// <summary>
    /// A claim on a policy: its loss, the adjuster, the loss type and the payments made.
    /// </summary>
    [DataContract(IsReference = true)]
    public partial class Claim : IObjectWithChangeTracker, INotifyPropertyChanged
    {
        #region Primitive Properties

        /// <summary>
        /// There is no key guard here, unlike Carrier: UID can change in any tracker state, and the
        /// change marks an Unchanged claim Modified.
        /// </summary>
        [DataMember]
        public Guid UID
        {
            get { return _uID; }
            set
            {
                // Equals on boxed values: assigning an equal Guid raises nothing and keeps the
                // state.
                if (!Equals(_uID, value))
                {
                    _uID = value;
                    OnPropertyChanged("UID");
                }
            }
        }
        private Guid _uID;

        [DataMember]
        public Guid PolicyUID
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
        private Guid _policyUID;

        [DataMember]
        public string ClaimNumber
        {
            get { return _claimNumber; }
            set
            {
                // For strings Equals compares text, and null equals null, so reassigning the same
                // text or null again is a no-op.
                if (!Equals(_claimNumber, value))
                {
                    _claimNumber = value;
                    OnPropertyChanged("ClaimNumber");
                }
            }
        }
        private string _claimNumber;

        [DataMember]
        public string Description
        {
            get { return _description; }
            set
            {
                if (!Equals(_description, value))
                {
                    _description = value;
                    OnPropertyChanged("Description");
                }
            }
        }
        private string _description;

        [DataMember]
        public string Note
        {
            get { return _note; }
            set
            {
                if (!Equals(_note, value))
                {
                    _note = value;
                    OnPropertyChanged("Note");
                }
            }
        }
        private string _note;

        [DataMember]
        public DateTime? LossDate
        {
            get { return _lossDate; }
            set
            {
                // Two nulls, or two equal dates, compare equal, so nothing is raised.
                if (!Equals(_lossDate, value))
                {
                    _lossDate = value;
                    OnPropertyChanged("LossDate");
                }
            }
        }
        private DateTime? _lossDate;

        [DataMember]
        public DateTime? DateReportedToAgency
        {
            get { return _dateReportedToAgency; }
            set
            {
                if (!Equals(_dateReportedToAgency, value))
                {
                    _dateReportedToAgency = value;
                    OnPropertyChanged("DateReportedToAgency");
                }
            }
        }
        private DateTime? _dateReportedToAgency;

        [DataMember]
        public DateTime? DateReportedToCarrier
        {
            get { return _dateReportedToCarrier; }
            set
            {
                if (!Equals(_dateReportedToCarrier, value))
                {
                    _dateReportedToCarrier = value;
                    OnPropertyChanged("DateReportedToCarrier");
                }
            }
        }
        private DateTime? _dateReportedToCarrier;

        [DataMember]
        public bool IsClosed
        {
            get { return _isClosed; }
            set
            {
                // IsClosed and ClosedDate are set independently; closing a claim does not fill in
                // ClosedDate here.
                if (!Equals(_isClosed, value))
                {
                    _isClosed = value;
                    OnPropertyChanged("IsClosed");
                }
            }
        }
        private bool _isClosed;

        [DataMember]
        public DateTime? ClosedDate
        {
            get { return _closedDate; }
            set
            {
                if (!Equals(_closedDate, value))
                {
                    _closedDate = value;
                    OnPropertyChanged("ClosedDate");
                }
            }
        }
        private DateTime? _closedDate;

        [DataMember]
        public bool AtFault
        {
            get { return _atFault; }
            set
            {
                if (!Equals(_atFault, value))
                {
                    _atFault = value;
                    OnPropertyChanged("AtFault");
                }
            }
        }
        private bool _atFault;

        [DataMember]
        public bool Catastrophic
        {
            get { return _catastrophic; }
            set
            {
                // Flags compare by value, so setting false on a claim that is already false does
                // nothing.
                if (!Equals(_catastrophic, value))
                {
                    _catastrophic = value;
                    OnPropertyChanged("Catastrophic");
                }
            }
        }
        private bool _catastrophic;

        [DataMember]
        public bool Subrogated
        {
            get { return _subrogated; }
            set
            {
                if (!Equals(_subrogated, value))
                {
                    _subrogated = value;
                    OnPropertyChanged("Subrogated");
                }
            }
        }
        private bool _subrogated;

        /// <summary>
        /// Nullable; the Adjustor setter fills it in, and it stays set if that reference is later
        /// cleared.
        /// </summary>
        [DataMember]
        public Guid? AdjustorUID
        {
            get { return _adjustorUID; }
            set
            {
                if (!Equals(_adjustorUID, value))
                {
                    _adjustorUID = value;
                    OnPropertyChanged("AdjustorUID");
                }
            }
        }
        private Guid? _adjustorUID;

        /// <summary>
        /// The Guid key of the loss type; the matching reference is LossType1.
        /// </summary>
        [DataMember]
        public Guid LossType
        {
            get { return _lossType; }
            set
            {
                if (!Equals(_lossType, value))
                {
                    _lossType = value;
                    OnPropertyChanged("LossType");
                }
            }
        }
        private Guid _lossType;

        #endregion

        #region Navigation Properties

        /// <summary>
        /// A new adjuster travels with the claim and is written with it; setting it points AdjustorUID at it.
        /// </summary>
        [DataMember]
        public Adjustor Adjustor
        {
            get { return _adjustor; }
            set
            {
                // Compared by reference, so another Adjustor instance with the same UID still
                // replaces the current one.
                if (!ReferenceEquals(_adjustor, value))
                {
                    _adjustor = value;
                    // Clearing the reference leaves AdjustorUID as it was: set to an adjuster with
                    // UID a, AdjustorUID becomes a; set to null, AdjustorUID stays a.
                    if (value != null)
                    {
                        // Goes through the AdjustorUID setter, so a different UID marks the claim
                        // Modified; the reference change alone would not.
                        AdjustorUID = value.UID;
                    }
                    // Raised after the key is updated, so listeners see both values in step.
                    OnNavigationPropertyChanged("Adjustor");
                }
            }
        }
        private Adjustor _adjustor;

        /// <summary>
        /// A new loss type travels with the claim and is written with it; setting it points LossType at it.
        /// </summary>
        [DataMember]
        public LossType LossType1
        {
            get { return _lossType1; }
            set
            {
                // Uses the same reference comparison as Adjustor.
                if (!ReferenceEquals(_lossType1, value))
                {
                    _lossType1 = value;
                    // A null loss type leaves LossType unchanged.
                    if (value != null)
                    {
                        // Runs through the LossType setter and its tracking, as with AdjustorUID.
                        LossType = value.UID;
                    }
                    OnNavigationPropertyChanged("LossType1");
                }
            }
        }
        private LossType _lossType1;

        [DataMember]
        public TrackableCollection<ClaimPayment> ClaimPayments
        {
            // Created on first read with no fixup handler, so adding a payment neither touches the
            // payment nor marks this claim.
            get { return _claimPayments ?? (_claimPayments = new TrackableCollection<ClaimPayment>()); }
            // Any collection, null included, replaces the current one; a later read after null
            // creates a fresh empty collection.
            set { _claimPayments = value; }
        }
        private TrackableCollection<ClaimPayment> _claimPayments;

        #endregion

        #region ChangeTracking

        private event PropertyChangedEventHandler _propertyChanged;
        private ObjectChangeTracker _changeTracker;

        [DataMember]
        public ObjectChangeTracker ChangeTracker
        {
            // Created on first use, so the state checks in OnPropertyChanged never see null.
            get { return _changeTracker ?? (_changeTracker = new ObjectChangeTracker()); }
            set { _changeTracker = value; }
        }

        /// <summary>
        /// A primitive change turns Unchanged into Modified; Added and Deleted are kept.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            // Example: on an Unchanged claim, setting Note makes it Modified; on one already
            // Deleted, the state stays Deleted.
            if (ChangeTracker.State != ObjectState.Added && ChangeTracker.State != ObjectState.Deleted)
            {
                ChangeTracker.State = ObjectState.Modified;
            }
            _propertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Raises PropertyChanged without changing the tracker state.
        /// </summary>
        protected virtual void OnNavigationPropertyChanged(string propertyName)
        {
            _propertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Explicit implementation: listeners subscribe through the INotifyPropertyChanged
        /// interface.
        /// </summary>
        event PropertyChangedEventHandler INotifyPropertyChanged.PropertyChanged
        {
            add { _propertyChanged += value; }
            remove { _propertyChanged -= value; }
        }

        [OnDeserialized]
        public void OnDeserializedMethod(StreamingContext context)
        {
            // Runs once the serializer has filled the members, switching on tracking for the
            // received claim.
            ChangeTracker.ChangeTrackingEnabled = true;
        }

        #endregion
    }
}
