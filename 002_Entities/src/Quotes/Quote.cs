/*
 * Holds one quote's header values as a serializable, self-tracking entity and keeps its QuoteLines
 * collection consistent with each line's back-reference. Each primitive setter ignores an equal
 * value; otherwise it stores the value and calls OnPropertyChanged, which moves the shared
 * ChangeTracker to Modified unless it is Added or Deleted, then raises PropertyChanged. Lines
 * entering or leaving QuoteLines pass through FixupQuoteLines, which sets or clears their Quote,
 * records the change when tracking is on, and hooks each line's HandleCascadeDelete to this
 * quote's state changes. Fixup is skipped during data contract deserialization, and tracking is
 * switched on once it ends.
 */
using System;
using System.Collections.Specialized;
using System.ComponentModel;
using Entities.Interfaces;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;

namespace Entities.Quotes
{
    /// <summary>
    /// IsReference = true makes the data contract serializer keep object identity, so the Quote and
    /// QuoteLine references to each other serialize as shared references rather than repeating.
    /// KnownType lets QuoteLine instances appear in the serialized graph.
    /// </summary>
    [DataContract(IsReference = true)]
    [KnownType(typeof(QuoteLine))]
    public class Quote : IObjectWithChangeTracker, INotifyPropertyChanged
    {
        #region Primitive Properties
    
        [DataMember]
        [Required()]
        public System.Guid UID
        {
            get { return _uID; }
            set
            {
                if (_uID != value)
                {
                    // Key guard: once tracking is on, the key can change only while the state is
                    // Added. Example: a tracked quote in the Unchanged state throws here on any
                    // new Guid, while a new quote still in Added accepts it.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                        throw new InvalidOperationException("The property 'UID' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    _uID = value;
                    OnPropertyChanged("UID");
                }
            }
        }
        private System.Guid _uID;
    
        /// <summary>
        /// Unlike UID, SID has no key guard, so it may change in any tracker state; a change on an
        /// Unchanged quote makes it Modified.
        /// </summary>
        [DataMember]
        [Required()]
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
    
        /// <summary>
        /// Required can never fail on a non-nullable Guid because the value is never null, so
        /// Guid.Empty passes validation; only the setter's change check applies.
        /// </summary>
        [DataMember]
        [Required()]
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
        [Required()]
        public System.Guid ApplicantUID
        {
            get { return _applicantUID; }
            set
            {
                if (_applicantUID != value)
                {
                    _applicantUID = value;
                    OnPropertyChanged("ApplicantUID");
                }
            }
        }
        private System.Guid _applicantUID;
    
        [DataMember]
        public Nullable<System.Guid> CoApplicantUID
        {
            get { return _coApplicantUID; }
            set
            {
                // The lifted != treats two nulls as equal, so clearing an already empty
                // CoApplicantUID raises nothing, while going from null to any Guid counts as a
                // change.
                if (_coApplicantUID != value)
                {
                    _coApplicantUID = value;
                    OnPropertyChanged("CoApplicantUID");
                }
            }
        }
        private Nullable<System.Guid> _coApplicantUID;
    
        /// <summary>
        /// StringLength is metadata for validators only; the setter stores a string of any length.
        /// String != compares content with case, so changing "ab" to "AB" counts as a change and
        /// marks the quote Modified.
        /// </summary>
        [DataMember]
        [StringLength(5)]
        public string RaterCode
        {
            get { return _raterCode; }
            set
            {
                if (_raterCode != value)
                {
                    _raterCode = value;
                    OnPropertyChanged("RaterCode");
                }
            }
        }
        private string _raterCode;
    
        [DataMember]
        [Required()]
        public System.DateTime EntryStamp
        {
            get { return _entryStamp; }
            set
            {
                // DateTime != compares ticks only, so assigning the same instant with a different
                // DateTimeKind is treated as no change and raises nothing.
                if (_entryStamp != value)
                {
                    _entryStamp = value;
                    OnPropertyChanged("EntryStamp");
                }
            }
        }
        private System.DateTime _entryStamp;
    
        [DataMember]
        [Required()]
        public System.DateTime ChangeStamp
        {
            get { return _changeStamp; }
            set
            {
                if (_changeStamp != value)
                {
                    _changeStamp = value;
                    OnPropertyChanged("ChangeStamp");
                }
            }
        }
        private System.DateTime _changeStamp;
    
        [DataMember]
        [Required()]
        public System.Guid EntryUserUID
        {
            get { return _entryUserUID; }
            set
            {
                if (_entryUserUID != value)
                {
                    _entryUserUID = value;
                    OnPropertyChanged("EntryUserUID");
                }
            }
        }
        private System.Guid _entryUserUID;
    
        [DataMember]
        [Required()]
        public System.Guid ChangeUserUID
        {
            get { return _changeUserUID; }
            set
            {
                if (_changeUserUID != value)
                {
                    _changeUserUID = value;
                    OnPropertyChanged("ChangeUserUID");
                }
            }
        }
        private System.Guid _changeUserUID;
    
        [DataMember]
        [StringLength(25)]
        public string RatingState
        {
            get { return _ratingState; }
            set
            {
                if (_ratingState != value)
                {
                    _ratingState = value;
                    OnPropertyChanged("RatingState");
                }
            }
        }
        private string _ratingState;
    
        [DataMember]
        public Nullable<System.DateTime> EffectiveDate
        {
            get { return _effectiveDate; }
            set
            {
                // Example: setting a date on a null field raises EffectiveDate and marks the quote
                // Modified; setting null later raises it again; setting null on a field that is
                // already null does nothing.
                if (_effectiveDate != value)
                {
                    _effectiveDate = value;
                    OnPropertyChanged("EffectiveDate");
                }
            }
        }
        private Nullable<System.DateTime> _effectiveDate;
    
        [DataMember]
        [StringLength(10)]
        public string Term
        {
            get { return _term; }
            set
            {
                if (_term != value)
                {
                    _term = value;
                    OnPropertyChanged("Term");
                }
            }
        }
        private string _term;
    
        [DataMember]
        [StringLength(15)]
        public string PaymentOption
        {
            get { return _paymentOption; }
            set
            {
                if (_paymentOption != value)
                {
                    _paymentOption = value;
                    OnPropertyChanged("PaymentOption");
                }
            }
        }
        private string _paymentOption;
    
        [DataMember]
        [StringLength(2)]
        public string InsuranceScore
        {
            get { return _insuranceScore; }
            set
            {
                if (_insuranceScore != value)
                {
                    _insuranceScore = value;
                    OnPropertyChanged("InsuranceScore");
                }
            }
        }
        private string _insuranceScore;
    
        [DataMember]
        [StringLength(15)]
        public string LeadSource
        {
            get { return _leadSource; }
            set
            {
                if (_leadSource != value)
                {
                    _leadSource = value;
                    OnPropertyChanged("LeadSource");
                }
            }
        }
        private string _leadSource;
    
        [DataMember]
        [StringLength(15)]
        public string TransactionType
        {
            get { return _transactionType; }
            set
            {
                if (_transactionType != value)
                {
                    _transactionType = value;
                    OnPropertyChanged("TransactionType");
                }
            }
        }
        private string _transactionType;
    
        [DataMember]
        public Nullable<int> NumberOfDrivers
        {
            get { return _numberOfDrivers; }
            set
            {
                // Null and zero are distinct values here: moving from null to 0 counts as a change
                // and marks the quote Modified.
                if (_numberOfDrivers != value)
                {
                    _numberOfDrivers = value;
                    OnPropertyChanged("NumberOfDrivers");
                }
            }
        }
        private Nullable<int> _numberOfDrivers;
    
        [DataMember]
        public Nullable<int> NumberOfVehicles
        {
            get { return _numberOfVehicles; }
            set
            {
                if (_numberOfVehicles != value)
                {
                    _numberOfVehicles = value;
                    OnPropertyChanged("NumberOfVehicles");
                }
            }
        }
        private Nullable<int> _numberOfVehicles;
    
        /// <summary>
        /// The three URL strings carry no StringLength limit, unlike the other string columns.
        /// </summary>
        [DataMember]
        public string XanaRateQuoteURL
        {
            get { return _xanaRateQuoteURL; }
            set
            {
                if (_xanaRateQuoteURL != value)
                {
                    _xanaRateQuoteURL = value;
                    OnPropertyChanged("XanaRateQuoteURL");
                }
            }
        }
        private string _xanaRateQuoteURL;
    
        [DataMember]
        public string XanaRateBreakdownURL
        {
            get { return _xanaRateBreakdownURL; }
            set
            {
                if (_xanaRateBreakdownURL != value)
                {
                    _xanaRateBreakdownURL = value;
                    OnPropertyChanged("XanaRateBreakdownURL");
                }
            }
        }
        private string _xanaRateBreakdownURL;
    
        [DataMember]
        public string XanaRateCompareURL
        {
            get { return _xanaRateCompareURL; }
            set
            {
                if (_xanaRateCompareURL != value)
                {
                    _xanaRateCompareURL = value;
                    OnPropertyChanged("XanaRateCompareURL");
                }
            }
        }
        private string _xanaRateCompareURL;
    
        [DataMember]
        public Nullable<int> ITCQuoteNumber
        {
            get { return _iTCQuoteNumber; }
            set
            {
                if (_iTCQuoteNumber != value)
                {
                    _iTCQuoteNumber = value;
                    OnPropertyChanged("ITCQuoteNumber");
                }
            }
        }
        private Nullable<int> _iTCQuoteNumber;

        #endregion
        #region Navigation Properties
    
        [DataMember]
        public TrackableCollection<QuoteLine> QuoteLines
        {
            // The getter never returns null: the first read creates an empty collection and hooks
            // FixupQuoteLines, so lines added through the getter always go through fixup.
            get
            {
                if (_quoteLines == null)
                {
                    _quoteLines = new TrackableCollection<QuoteLine>();
                    _quoteLines.CollectionChanged += FixupQuoteLines;
                }
                return _quoteLines;
            }
            set
            {
                // Assigning the same collection instance does nothing; only a different reference
                // rewires handlers.
                if (!ReferenceEquals(_quoteLines, value))
                {
                    // A swap runs no FixupQuoteLines for the items it brings in: their Quote is
                    // not set and no additions are recorded, only cascade handlers are moved. It
                    // is therefore refused while tracking is on.
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
    
                    // Detach from the old collection first so later edits to it no longer reach
                    // this quote, and its lines stop reacting to this quote's state changes.
                    if (_quoteLines != null)
                    {
                        _quoteLines.CollectionChanged -= FixupQuoteLines;
                        foreach (QuoteLine item in _quoteLines)
                        {
                            ChangeTracker.ObjectStateChanging -= item.HandleCascadeDelete;
                        }
                    }
                    _quoteLines = value;
                    // A null value leaves no collection, and the next get creates a fresh empty
                    // one. A non-null collection has each item subscribed for cascade delete here.
                    if (_quoteLines != null)
                    {
                        _quoteLines.CollectionChanged += FixupQuoteLines;
                        foreach (QuoteLine item in _quoteLines)
                        {
                            ChangeTracker.ObjectStateChanging += item.HandleCascadeDelete;
                        }
                    }
                    OnNavigationPropertyChanged("QuoteLines");
                }
            }
        }
        private TrackableCollection<QuoteLine> _quoteLines;

        #endregion
        #region ChangeTracking
    
        protected virtual void OnPropertyChanged(String propertyName)
        {
            // Example: Unchanged or Modified becomes Modified; Added stays Added so the quote is
            // still inserted as new; Deleted stays Deleted. Reading ChangeTracker creates a
            // tracker when none exists, so this line never sees a null tracker.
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
        /// Used for navigation changes; unlike OnPropertyChanged it leaves the tracker state alone,
        /// so relinking lines by itself does not make the quote Modified.
        /// </summary>
        protected virtual void OnNavigationPropertyChanged(String propertyName)
        {
            if (_propertyChanged != null)
            {
                _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    
        /// <summary>
        /// Explicit implementation: listeners subscribe through an INotifyPropertyChanged
        /// reference, and their handlers are stored in the private _propertyChanged event.
        /// </summary>
        event PropertyChangedEventHandler INotifyPropertyChanged.PropertyChanged
        {
            add { _propertyChanged += value; }
            remove { _propertyChanged -= value; }
        }
        private event PropertyChangedEventHandler _propertyChanged;
    
        /// <summary>
        /// Serialized with the entity so its state and recorded changes travel with it. The getter
        /// lazily creates a tracker and subscribes HandleObjectStateChanging; the setter moves that
        /// subscription from the old tracker to the new one, and a null assignment leaves the next
        /// get to create a fresh tracker.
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
        private ObjectChangeTracker _changeTracker;
    
        private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
        {
            // On a transition to Deleted, QuoteLines is emptied so the deleted quote keeps no
            // links to its lines.
            if (e.NewState == ObjectState.Deleted)
            {
                ClearNavigationProperties();
            }
        }
    
        /// <summary>
        /// True only between OnDeserializingMethod and OnDeserializedMethod; FixupQuoteLines reads
        /// it so the collection and back-references stay exactly as the serializer restores them.
        /// </summary>
        protected bool IsDeserializing { get; private set; }
    
        [OnDeserializing()]
        public void OnDeserializingMethod(StreamingContext context)
        {
            IsDeserializing = true;
        }
    
        [OnDeserialized()]
        public void OnDeserializedMethod(StreamingContext context)
        {
            // Deserialized quotes come back with tracking on, so from then on key changes are
            // guarded and collection edits are recorded.
            IsDeserializing = false;
            ChangeTracker.ChangeTrackingEnabled = true;
        }
    
        /// <summary>
        /// Virtual so a subclass can clear more navigation; here only the lines collection is
        /// emptied.
        /// </summary>
        protected virtual void ClearNavigationProperties()
        {
            QuoteLines.Clear();
        }

        #endregion   
                             
        #region Association Fixup  
            

                           /// <summary>
                           /// Added lines get this quote as their Quote, start tracking if this
                           /// quote tracks but they do not, are recorded as additions, and listen
                           /// to this quote's state changes so deleting the quote reaches them.
                           /// Removed lines lose the back-reference only if it still points here,
                           /// are recorded as removals, and are unsubscribed.
                           /// </summary>
                           private void FixupQuoteLines(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (e.NewItems != null)
            {
                foreach (QuoteLine item in e.NewItems)
                {
                    item.Quote = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        // Recording happens only with tracking on; edits made while untracked
                        // leave nothing in ChangeTracker.
                        ChangeTracker.RecordAdditionToCollectionProperties("QuoteLines", item);
                    }
                    ChangeTracker.ObjectStateChanging += item.HandleCascadeDelete;
                }
            }
    
            if (e.OldItems != null)
            {
                foreach (QuoteLine item in e.OldItems)
                {
                    // The identity check keeps a line that has already been moved to another quote
                    // from being cut loose from that quote.
                    if (ReferenceEquals(item.Quote, this))
                    {
                        item.Quote = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("QuoteLines", item);
                    }
                    // A removed line no longer reacts to this quote's later state changes,
                    // including its deletion.
                    ChangeTracker.ObjectStateChanging -= item.HandleCascadeDelete;
                }
            }
        }                     

        #endregion
    }
}
