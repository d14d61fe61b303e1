/*
 * Holds one result row for a parent QuoteLineTransaction as a serializable data contract: keys,
 * carrier, term, amount, entry details, optional ITC-prefixed fields and untracked summary data.
 * Tracked setters skip equal values and call OnPropertyChanged, which marks the tracker Modified
 * unless it is Added or Deleted, then raises PropertyChanged. The parent reference and
 * QuoteLineTransactionUID stay in step: assigning the reference runs FixupQuoteLineTransaction,
 * which moves this object between parents' QuoteLineTransactionResults and copies the parent's
 * UID, and assigning a mismatched UID drops the reference. Fixup is skipped while deserializing,
 * tracking starts once it ends, and a move to Deleted clears the reference.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using DRALARA.LIB.Contracts;


namespace Entities.Quotes
{
    /// <summary>
    /// IsReference makes the data contract serializer keep object identity, so a parent and the
    /// results in its collection that point back at it are written as shared references instead of
    /// looping or duplicating; KnownType lets QuoteLineTransaction instances appear in that graph.
    /// </summary>
    [DataContract(IsReference = true)]
    [KnownType(typeof(QuoteLineTransaction))]
    public class QuoteLineTransactionResult: IObjectWithChangeTracker, INotifyPropertyChanged
    {
        private Guid _uID;
        private int _sID;
        private Guid _quoteLineTransactionUID;
        private Guid _carrierUID;
        private int _termLength;
        private double _amount;
        private Guid _entryUID;
        private DateTime _entryStamp;
        private bool? _iTCBound;
        private decimal? _iTCDownPayment;
        private DateTime? _iTCExpirationDate;
        private decimal? _iTCFinanceAmount;
        private int? _iTCNumOfPayments;
        private decimal? _iTCPaymentAmount;
        private decimal? _iTCPaymentTotal;
        private int? _iTCPercentDown;
        private decimal? _iTCPolicyFee;
        private string _iTCProgram;
        private bool? _iTCPurchased;
        private int? _iTCRateIteration;
        private string _iTCRateSource;
        private string _iTCRateSourceDetail;
        private string _iTCTier;
        private string _iTCRateID;
        private int? _iTCCompanyID;
        private string _iTCCompanyName;
        /// <summary>
        /// Assigned only inside the QuoteLineTransaction setter, so every change of parent passes
        /// through FixupQuoteLineTransaction.
        /// </summary>
        private QuoteLineTransaction _quoteLineTransaction;
        /// <summary>
        /// Null until the ChangeTracker getter first runs or a tracker is assigned; the class reads
        /// it through the property, so it is created on demand.
        /// </summary>
        private ObjectChangeTracker _changeTracker;

    	/// <summary>
    	/// Plain auto-properties: setting them neither raises PropertyChanged nor changes the
    	/// tracker state, so edits here never mark the object Modified.
    	/// </summary>
    	[DataMember]
        public EntitySummaryView CustomerSummaryView { get; set; }
    	[DataMember]
        public List<Entities.Risks.Coverage> Coverages { get; set; }
    	[DataMember]
        public string VehicleList { get; set; }
    	[DataMember]
        public string DriverList { get; set; }
		
    	[DataMember]
        public Agency Agency { get; set; }

        [DataMember]
        [Required]
        public Guid UID
        {
            get { return _uID; }
            set
            {
                if (_uID != value)
                {
                    // UID is the key, so once tracking is enabled it may change only while the
                    // object is Added; an object that arrived by deserialization has tracking
                    // switched on and throws here unless its state is Added.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'UID' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _uID = value;
                    OnPropertyChanged("UID");
                }
            }
        }

        /// <summary>
        /// Unlike UID, SID has no key guard, so changing it just marks the object Modified.
        /// </summary>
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

        [DataMember]
        [Required]
        public Guid QuoteLineTransactionUID
        {
            get { return _quoteLineTransactionUID; }
            set
            {
                if (_quoteLineTransactionUID != value)
                {
                    // The pre-change UID is handed to the tracker before the field is overwritten.
                    ChangeTracker.RecordOriginalValue("QuoteLineTransactionUID", _quoteLineTransactionUID);
                    // Skipped while deserializing so a reference already read from the stream is
                    // not dropped just because its UID field has not been filled yet.
                    if (!IsDeserializing && QuoteLineTransaction != null && QuoteLineTransaction.UID != value)
                    {
                        // Clearing goes through the property setter, so the fixup removes this
                        // object from the old parent's collection.
                        QuoteLineTransaction = null;
                    }
                    _quoteLineTransactionUID = value;
                    OnPropertyChanged("QuoteLineTransactionUID");
                }
            }
        }

        [DataMember]
        [Required]
        public Guid CarrierUID
        {
            get { return _carrierUID; }
            set
            {
                if (_carrierUID != value)
                {
                    _carrierUID = value;
                    OnPropertyChanged("CarrierUID");
                }
            }
        }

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

        /// <summary>
        /// Exact double comparison: any difference in the stored bits, however small, counts as a
        /// change and marks the object Modified.
        /// </summary>
        [DataMember]
        [Required]
        public double Amount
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

        [DataMember]
        [Required]
        public Guid EntryUID
        {
            get { return _entryUID; }
            set
            {
                if (_entryUID != value)
                {
                    _entryUID = value;
                    OnPropertyChanged("EntryUID");
                }
            }
        }

        [DataMember]
        [Required]
        public DateTime EntryStamp
        {
            // DateTime equality compares ticks only, so a value with the same ticks but a
            // different Kind is treated as unchanged.
            get { return _entryStamp; }
            set
            {
                if (_entryStamp != value)
                {
                    _entryStamp = value;
                    OnPropertyChanged("EntryStamp");
                }
            }
        }

        [DataMember]
        public bool? ITCBound
        {
            get { return _iTCBound; }
            set
            {
                // Lifted nullable comparison: null against false is unequal, so replacing false
                // with null notifies and marks Modified.
                if (_iTCBound != value)
                {
                    _iTCBound = value;
                    OnPropertyChanged("ITCBound");
                }
            }
        }

        [DataMember]
        public decimal? ITCDownPayment
        {
            get { return _iTCDownPayment; }
            set
            {
                if (_iTCDownPayment != value)
                {
                    _iTCDownPayment = value;
                    OnPropertyChanged("ITCDownPayment");
                }
            }
        }

        [DataMember]
        public DateTime? ITCExpirationDate
        {
            get { return _iTCExpirationDate; }
            set
            {
                if (_iTCExpirationDate != value)
                {
                    _iTCExpirationDate = value;
                    OnPropertyChanged("ITCExpirationDate");
                }
            }
        }

        [DataMember]
        public decimal? ITCFinanceAmount
        {
            get { return _iTCFinanceAmount; }
            set
            {
                if (_iTCFinanceAmount != value)
                {
                    _iTCFinanceAmount = value;
                    OnPropertyChanged("ITCFinanceAmount");
                }
            }
        }

        [DataMember]
        public int? ITCNumOfPayments
        {
            get { return _iTCNumOfPayments; }
            set
            {
                if (_iTCNumOfPayments != value)
                {
                    _iTCNumOfPayments = value;
                    OnPropertyChanged("ITCNumOfPayments");
                }
            }
        }

        [DataMember]
        public decimal? ITCPaymentAmount
        {
            get { return _iTCPaymentAmount; }
            set
            {
                if (_iTCPaymentAmount != value)
                {
                    _iTCPaymentAmount = value;
                    OnPropertyChanged("ITCPaymentAmount");
                }
            }
        }

        [DataMember]
        public decimal? ITCPaymentTotal
        {
            get { return _iTCPaymentTotal; }
            set
            {
                if (_iTCPaymentTotal != value)
                {
                    _iTCPaymentTotal = value;
                    OnPropertyChanged("ITCPaymentTotal");
                }
            }
        }

        [DataMember]
        public int? ITCPercentDown
        {
            get { return _iTCPercentDown; }
            set
            {
                if (_iTCPercentDown != value)
                {
                    _iTCPercentDown = value;
                    OnPropertyChanged("ITCPercentDown");
                }
            }
        }

        [DataMember]
        public decimal? ITCPolicyFee
        {
            get { return _iTCPolicyFee; }
            set
            {
                if (_iTCPolicyFee != value)
                {
                    _iTCPolicyFee = value;
                    OnPropertyChanged("ITCPolicyFee");
                }
            }
        }

        /// <summary>
        /// StringLength only describes a limit for validators; this setter stores a 60-character
        /// value as is.
        /// </summary>
        [DataMember]
        [StringLength(50)]
        public string ITCProgram
        {
            get { return _iTCProgram; }
            set
            {
                if (_iTCProgram != value)
                {
                    _iTCProgram = value;
                    OnPropertyChanged("ITCProgram");
                }
            }
        }

        [DataMember]
        public bool? ITCPurchased
        {
            get { return _iTCPurchased; }
            set
            {
                if (_iTCPurchased != value)
                {
                    _iTCPurchased = value;
                    OnPropertyChanged("ITCPurchased");
                }
            }
        }

        [DataMember]
        public int? ITCRateIteration
        {
            get { return _iTCRateIteration; }
            set
            {
                if (_iTCRateIteration != value)
                {
                    _iTCRateIteration = value;
                    OnPropertyChanged("ITCRateIteration");
                }
            }
        }

        [DataMember]
        [StringLength(50)]
        public string ITCRateSource
        {
            get { return _iTCRateSource; }
            set
            {
                if (_iTCRateSource != value)
                {
                    _iTCRateSource = value;
                    OnPropertyChanged("ITCRateSource");
                }
            }
        }

        [DataMember]
        public string ITCRateSourceDetail
        {
            get { return _iTCRateSourceDetail; }
            set
            {
                if (_iTCRateSourceDetail != value)
                {
                    _iTCRateSourceDetail = value;
                    OnPropertyChanged("ITCRateSourceDetail");
                }
            }
        }

        [DataMember]
        [StringLength(50)]
        public string ITCTier
        {
            get { return _iTCTier; }
            set
            {
                if (_iTCTier != value)
                {
                    _iTCTier = value;
                    OnPropertyChanged("ITCTier");
                }
            }
        }

        [DataMember]
        [StringLength(50)]
        public string ITCRateID
        {
            get { return _iTCRateID; }
            set
            {
                if (_iTCRateID != value)
                {
                    _iTCRateID = value;
                    OnPropertyChanged("ITCRateID");
                }
            }
        }

        [DataMember]
        public int? ITCCompanyID
        {
            get { return _iTCCompanyID; }
            set
            {
                if (_iTCCompanyID != value)
                {
                    _iTCCompanyID = value;
                    OnPropertyChanged("ITCCompanyID");
                }
            }
        }

        [DataMember]
        public string ITCCompanyName
        {
            get { return _iTCCompanyName; }
            set
            {
                if (_iTCCompanyName != value)
                {
                    _iTCCompanyName = value;
                    OnPropertyChanged("ITCCompanyName");
                }
            }
        }

        [DataMember]
        public QuoteLineTransaction QuoteLineTransaction
        {
            get { return _quoteLineTransaction; }
            set
            {
                // Identity comparison: a different instance carrying the same UID still counts as
                // a change and runs the fixup.
                if (!ReferenceEquals(_quoteLineTransaction, value))
                {
                    QuoteLineTransaction previousValue = _quoteLineTransaction;
                    // The field is set before the fixup so that, when the fixup copies the
                    // parent's UID, the QuoteLineTransactionUID setter sees matching UIDs and does
                    // not null the new reference.
                    _quoteLineTransaction = value;
                    FixupQuoteLineTransaction(previousValue);
                    // Raises the event without touching tracker state; the UID copy in the fixup
                    // is what marks the object Modified.
                    OnNavigationPropertyChanged("QuoteLineTransaction");
                }
            }
        }

        /// <summary>
        /// Added and Deleted are left as they are so a change never turns a new or deleted object
        /// into a plain Modified one; reading ChangeTracker here also creates the tracker if
        /// needed.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName)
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

        protected virtual void OnNavigationPropertyChanged(string propertyName)
        {
            if (_propertyChanged != null)
            {
                _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// Explicit implementation: subscribers must go through the INotifyPropertyChanged
        /// interface.
        /// </summary>
        event PropertyChangedEventHandler INotifyPropertyChanged.PropertyChanged
        {
            add { _propertyChanged += value; }
            remove { _propertyChanged -= value; }
        }
        private event PropertyChangedEventHandler _propertyChanged;

        /// <summary>
        /// The setter unhooks HandleObjectStateChanging from the old tracker before hooking the new
        /// one, so a replaced tracker no longer drives this object; assigning null leaves the next
        /// get to build a fresh tracker.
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
        /// A move to Deleted clears the parent reference, which through the fixup also removes this
        /// object from the parent's results collection.
        /// </summary>
        private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
        {
            if (e.NewState == ObjectState.Deleted)
            {
                ClearNavigationProperties();
            }
        }

        /// <summary>
        /// Matches the signature of another tracker's ObjectStateChanging event; when the sender
        /// reports Deleted, this object is marked deleted as well.
        /// </summary>
        internal void HandleCascadeDelete(object sender, ObjectStateChangingEventArgs e)
        {
            if (e.NewState == ObjectState.Deleted)
            {
                this.MarkAsDeleted();
            }
        }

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
            // From here on the UID key guard is active.
            ChangeTracker.ChangeTrackingEnabled = true;
        }

        protected virtual void ClearNavigationProperties()
        {
            QuoteLineTransaction = null;
        }

        /// <summary>
        /// Example: result R under parent A is assigned parent B; R is removed from A's
        /// QuoteLineTransactionResults, added to B's if absent, QuoteLineTransactionUID becomes
        /// B.UID, and with tracking on A is recorded as the original parent.
        /// </summary>
        private void FixupQuoteLineTransaction(QuoteLineTransaction previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }

            // Both checks keep each parent's collection holding this object at most once.
            if (previousValue != null && previousValue.QuoteLineTransactionResults.Contains(this))
            {
                previousValue.QuoteLineTransactionResults.Remove(this);
            }

            if (QuoteLineTransaction != null)
            {
                if (!QuoteLineTransaction.QuoteLineTransactionResults.Contains(this))
                {
                    QuoteLineTransaction.QuoteLineTransactionResults.Add(this);
                }

                QuoteLineTransactionUID = QuoteLineTransaction.UID;
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                // Returning to the recorded original parent drops the entry, so after A to B to A
                // the relation no longer reads as changed.
                if (ChangeTracker.OriginalValues.ContainsKey("QuoteLineTransaction")
                    && ReferenceEquals(ChangeTracker.OriginalValues["QuoteLineTransaction"], QuoteLineTransaction))
                {
                    ChangeTracker.OriginalValues.Remove("QuoteLineTransaction");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("QuoteLineTransaction", previousValue);
                }
                // A newly attached parent that is not yet tracked is started so its later changes
                // are tracked too.
                if (QuoteLineTransaction != null && !QuoteLineTransaction.ChangeTracker.ChangeTrackingEnabled)
                {
                    QuoteLineTransaction.StartTracking();
                }
            }
        }

    }//end of root class
}
