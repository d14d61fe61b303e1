/*
 * Holds one quote line and keeps its relationships consistent. Scalar setters raise change
 * notifications and move the self-tracking state to Modified. Navigation setters and collection
 * handlers keep both ends of the Quote, transaction and coverage associations in step, and record
 * additions, removals and original values in the ObjectChangeTracker. A separate Risk list wires
 * each added risk back to this line and keeps removed risks in DeletedRisks so they can still be
 * returned. While IsDeserializing is set, fixup is skipped, and tracking is switched on once
 * deserialization finishes.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel;
using System.Runtime.Serialization;
using System.Collections.ObjectModel;
using Entities.Risks;
using Entities.Classes;
using Entities.Classes.Extensions;
using Entities.Enums;
using Entities.Interfaces;


namespace Entities.Quotes
{
    /// <summary>
    /// IsReference = true makes the serializer keep object identity, so the Quote, this line and
    /// its children can point at each other in a graph without being duplicated or looping forever.
    /// </summary>
    [DataContract(IsReference = true)]
    [KnownType(typeof(Quote))]
    [KnownType(typeof(QuoteLineTransaction))]
    [KnownType(typeof(QuoteLineCoverage))]
    public class QuoteLine : INavigationEntity, Entities.Risks.Interfaces.IRiskParent, IObjectWithChangeTracker, INotifyPropertyChanged
    {
        /// <summary>
        /// Lazily created by GetRisksCollection or replaced through the Risks setter; either way
        /// RisksCollectionChanged is attached to it.
        /// </summary>
        private ObservableCollection<Risk> _risks;
        /// <summary>
        /// Holds risks taken out through RemoveRisk so they stay serialized and reachable after
        /// leaving Risks.
        /// </summary>
        private ObservableCollection<Risk> _deletedRisks;

        /// <summary>
        /// Derived from the parent quote and not a DataMember, so it is never serialized; it yields
        /// Guid.Empty until a Quote is attached.
        /// </summary>
        public System.Guid CustomerUID
        {
            get
            {
                if (Quote == null)
                {
                    return System.Guid.Empty;
                }
                return Quote.CustomerUID;
            }
        }

        /// <summary>
        /// The parent argument is not read; each risk is always given this line as its parent. The
        /// Risks setter calls this so items already in an assigned collection get wired up, because
        /// CollectionChanged only reports later additions.
        /// </summary>
        public void WireUp(object parent = null)
        {
            Risks.ForEach(r => r.WireUp(this));
        }

        /// <summary>
        /// Only additions are handled: each new item is wired to this line as it arrives, while
        /// removed items are left as they are.
        /// </summary>
        private void RisksCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.NewItems != null)
            {
                foreach (object item in e.NewItems)
                {
                    (item as Risk).WireUp(this);
                }
            }
        }

        /// <summary>
        /// The risk goes into DeletedRisks before it leaves Risks, so it is never absent from both
        /// lists. Nothing checks membership, so calling this twice for one risk, or for a risk not
        /// in Risks, still adds it to DeletedRisks each time.
        /// </summary>
        public void RemoveRisk(Risk risk)
        {
            DeletedRisks.Add(risk);
            Risks.Remove(risk);
        }

        /// <summary>
        /// Builds a new, detached collection with the live risks first and the deleted ones after;
        /// for example 2 live and 1 deleted risk give 3 items in that order. No handler is attached
        /// to the result, so adding to it wires nothing and changes neither source list.
        /// </summary>
        public ObservableCollection<Risk> GetAllRisks()
        {
            var combinedRisks = new ObservableCollection<Risk>();
            Risks.ForEach(combinedRisks.Add);
            DeletedRisks.ForEach(combinedRisks.Add);
            return combinedRisks;
        }

        /// <summary>
        /// Creates the collection on first access and subscribes the wiring handler once, so the
        /// getter never returns null.
        /// </summary>
        private ObservableCollection<Risk> GetRisksCollection()
        {
            if (_risks == null)
            {
                _risks = new ObservableCollection<Risk>();
                _risks.CollectionChanged += RisksCollectionChanged;
            }
            return _risks;
        }

        [DataMember]
        public ObservableCollection<Risk> Risks
        {
            get { return GetRisksCollection(); }
            // The value must not be null, because the handler is attached to it directly.
            // Subscribing before WireUp means risks added later are wired by the handler, while
            // those already present are wired by WireUp. Because Risks is a DataMember, this runs
            // during deserialization as well.
            set
            {
                _risks = value;
                _risks.CollectionChanged += RisksCollectionChanged;
                WireUp();
            }
        }

        [DataMember]
        public ObservableCollection<Risk> DeletedRisks
        {
            // Created on first read, so callers such as RemoveRisk and GetAllRisks never see null;
            // assigning null here is allowed and the next read creates an empty collection.
            get { return _deletedRisks ?? (_deletedRisks = new ObservableCollection<Risk>()); }
            set { _deletedRisks = value; }
        }
    
        [DataMember]
        [Required()]
        public System.Guid UID
        {
            get { return _uID; }
            set
            {
                // Assigning the same value does nothing, so no notification fires and the state
                // does not become Modified.
                if (_uID != value)
                {
                    // This is a primary key, so it cannot be changed
                    // We allow making the change if null is assigned
                    // or the object is not being tracked because
                    // this is the client creating its own temporary key
                    // The server will throw an exception because only
                    // added objects can have a null key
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
    
        [DataMember]
        [Required()]
        public System.Guid QuoteUID
        {
            get { return _quoteUID; }
            set
            {
                if (_quoteUID != value)
                {
                    // The old key is recorded before the field changes, so the tracker keeps the
                    // value that was loaded.
                    ChangeTracker.RecordOriginalValue("QuoteUID", _quoteUID);
                    // During deserialization Quote and QuoteUID can arrive in either order, so the
                    // consistency check is skipped until the graph is complete.
                    if (!IsDeserializing)
                    {
                        // If the attached Quote has a different UID, the navigation is dropped so
                        // the foreign key and the reference never disagree. Setting Quote to null
                        // runs FixupQuote, which removes this line from that quote's QuoteLines.
                        if (Quote != null && Quote.UID != value)
                        {
                            Quote = null;
                        }
                    }
                    _quoteUID = value;
                    OnPropertyChanged("QuoteUID");
                }
            }
        }
        private System.Guid _quoteUID;
    
        [DataMember]
        public Nullable<System.Guid> PolicyTermUID
        {
            get { return _policyTermUID; }
            set
            {
                if (_policyTermUID != value)
                {
                    _policyTermUID = value;
                    OnPropertyChanged("PolicyTermUID");
                }
            }
        }
        private Nullable<System.Guid> _policyTermUID;
    
        /// <summary>
        /// Required and limited to 5 characters by the annotations; the setter itself enforces
        /// neither.
        /// </summary>
        [DataMember]
        [Required()]
        [StringLength(5)]
        public string QuoteType
        {
            get { return _quoteType; }
            // Like every scalar setter here, it compares first and calls OnPropertyChanged only on
            // a real change; an equal value leaves the tracking state as it was.
            set
            {
                if (_quoteType != value)
                {
                    _quoteType = value;
                    OnPropertyChanged("QuoteType");
                }
            }
        }
        private string _quoteType;
    
        [DataMember]
        [Required()]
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
        [Required()]
        public int QuoteTermLength
        {
            get { return _quoteTermLength; }
            set
            {
                if (_quoteTermLength != value)
                {
                    _quoteTermLength = value;
                    OnPropertyChanged("QuoteTermLength");
                }
            }
        }
        private int _quoteTermLength;
    
        [DataMember]
        public Nullable<bool> HasInsurance
        {
            get { return _hasInsurance; }
            set
            {
                if (_hasInsurance != value)
                {
                    _hasInsurance = value;
                    OnPropertyChanged("HasInsurance");
                }
            }
        }
        private Nullable<bool> _hasInsurance;
    
        /// <summary>
        /// The StringLength limits on this and the other text fields are metadata only and are not
        /// checked in the setters.
        /// </summary>
        [DataMember]
        [StringLength(50)]
        public string NoInsuranceReason
        {
            get { return _noInsuranceReason; }
            set
            {
                if (_noInsuranceReason != value)
                {
                    _noInsuranceReason = value;
                    OnPropertyChanged("NoInsuranceReason");
                }
            }
        }
        private string _noInsuranceReason;
    
        [DataMember]
        public Nullable<int> PriorInsuranceMonths
        {
            get { return _priorInsuranceMonths; }
            set
            {
                if (_priorInsuranceMonths != value)
                {
                    _priorInsuranceMonths = value;
                    OnPropertyChanged("PriorInsuranceMonths");
                }
            }
        }
        private Nullable<int> _priorInsuranceMonths;
    
        [DataMember]
        public Nullable<System.DateTime> PolicyExpirationDate
        {
            get { return _policyExpirationDate; }
            set
            {
                if (_policyExpirationDate != value)
                {
                    _policyExpirationDate = value;
                    OnPropertyChanged("PolicyExpirationDate");
                }
            }
        }
        private Nullable<System.DateTime> _policyExpirationDate;
    
        [DataMember]
        public Nullable<bool> InAgency
        {
            get { return _inAgency; }
            set
            {
                if (_inAgency != value)
                {
                    _inAgency = value;
                    OnPropertyChanged("InAgency");
                }
            }
        }
        private Nullable<bool> _inAgency;
    
        [DataMember]
        public Nullable<bool> ParentPolicy
        {
            get { return _parentPolicy; }
            set
            {
                if (_parentPolicy != value)
                {
                    _parentPolicy = value;
                    OnPropertyChanged("ParentPolicy");
                }
            }
        }
        private Nullable<bool> _parentPolicy;
    
        [DataMember]
        [StringLength(50)]
        public string PriorCarrier
        {
            get { return _priorCarrier; }
            set
            {
                if (_priorCarrier != value)
                {
                    _priorCarrier = value;
                    OnPropertyChanged("PriorCarrier");
                }
            }
        }
        private string _priorCarrier;
    
        [DataMember]
        [StringLength(50)]
        public string PriorLiabilityLimits
        {
            get { return _priorLiabilityLimits; }
            set
            {
                if (_priorLiabilityLimits != value)
                {
                    _priorLiabilityLimits = value;
                    OnPropertyChanged("PriorLiabilityLimits");
                }
            }
        }
        private string _priorLiabilityLimits;
    
        [DataMember]
        [StringLength(50)]
        public string PriorTransferLevel
        {
            get { return _priorTransferLevel; }
            set
            {
                if (_priorTransferLevel != value)
                {
                    _priorTransferLevel = value;
                    OnPropertyChanged("PriorTransferLevel");
                }
            }
        }
        private string _priorTransferLevel;
    
        [DataMember]
        public Nullable<bool> PolicyBound
        {
            get { return _policyBound; }
            set
            {
                if (_policyBound != value)
                {
                    _policyBound = value;
                    OnPropertyChanged("PolicyBound");
                }
            }
        }
        private Nullable<bool> _policyBound;
    
        [DataMember]
        [StringLength(50)]
        public string PolicyNotBoundReason
        {
            get { return _policyNotBoundReason; }
            set
            {
                if (_policyNotBoundReason != value)
                {
                    _policyNotBoundReason = value;
                    OnPropertyChanged("PolicyNotBoundReason");
                }
            }
        }
        private string _policyNotBoundReason;
    
        [DataMember]
        public Nullable<System.DateTime> BinderDate
        {
            get { return _binderDate; }
            set
            {
                if (_binderDate != value)
                {
                    _binderDate = value;
                    OnPropertyChanged("BinderDate");
                }
            }
        }
        private Nullable<System.DateTime> _binderDate;
    
        [DataMember]
        [StringLength(50)]
        public string BinderNumber
        {
            get { return _binderNumber; }
            set
            {
                if (_binderNumber != value)
                {
                    _binderNumber = value;
                    OnPropertyChanged("BinderNumber");
                }
            }
        }
        private string _binderNumber;

        #region Navigation Properties
    
        /// <summary>
        /// Setting this property moves the line between quotes. The reference check means assigning
        /// the current quote again does nothing. FixupQuote runs before the notification, so
        /// listeners see QuoteUID and both collections already updated.
        /// </summary>
        [DataMember]
        public Quote Quote
        {
            get { return _quote; }
            set
            {
                if (!ReferenceEquals(_quote, value))
                {
                    var previousValue = _quote;
                    _quote = value;
                    FixupQuote(previousValue);
                    OnNavigationPropertyChanged("Quote");
                }
            }
        }
        private Quote _quote;
    
        [DataMember]
        public TrackableCollection<QuoteLineTransaction> QuoteLineTransactions
        {
            // Created on first access with the fixup handler attached, so the getter always
            // returns a usable collection.
            get
            {
                if (_quoteLineTransactions == null)
                {
                    _quoteLineTransactions = new TrackableCollection<QuoteLineTransaction>();
                    _quoteLineTransactions.CollectionChanged += FixupQuoteLineTransactions;
                }
                return _quoteLineTransactions;
            }
            set
            {
                if (!ReferenceEquals(_quoteLineTransactions, value))
                {
                    // Replacing the whole collection is refused while tracking is on, because a
                    // swap would bypass the per-item addition and removal records kept by the
                    // fixup handler.
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
    
                    // The old collection's handler and each item's cascade-delete subscription are
                    // detached before the swap, so items that left the line are not deleted with
                    // it later.
                    if (_quoteLineTransactions != null)
                    {
                        _quoteLineTransactions.CollectionChanged -= FixupQuoteLineTransactions;
                        foreach (QuoteLineTransaction item in _quoteLineTransactions)
                        {
                            ChangeTracker.ObjectStateChanging -= item.HandleCascadeDelete;
                        }
                    }
                    _quoteLineTransactions = value;
                    // Null is accepted; the getter then creates a fresh empty collection on the
                    // next read.
                    if (_quoteLineTransactions != null)
                    {
                        // Items already in the new collection are subscribed here, because
                        // CollectionChanged only reports items added after this point.
                        _quoteLineTransactions.CollectionChanged += FixupQuoteLineTransactions;
                        foreach (QuoteLineTransaction item in _quoteLineTransactions)
                        {
                            ChangeTracker.ObjectStateChanging += item.HandleCascadeDelete;
                        }
                    }
                    OnNavigationPropertyChanged("QuoteLineTransactions");
                }
            }
        }
        private TrackableCollection<QuoteLineTransaction> _quoteLineTransactions;
    
        [DataMember]
        public TrackableCollection<QuoteLineCoverage> QuoteLineCoverages
        {
            get
            {
                if (_quoteLineCoverages == null)
                {
                    _quoteLineCoverages = new TrackableCollection<QuoteLineCoverage>();
                    _quoteLineCoverages.CollectionChanged += FixupQuoteLineCoverages;
                }
                return _quoteLineCoverages;
            }
            set
            {
                // Follows the same swap rules as QuoteLineTransactions: it throws while tracking
                // is on and moves both the handler and every item's cascade-delete subscription
                // from the old collection to the new one.
                if (!ReferenceEquals(_quoteLineCoverages, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
    
                    if (_quoteLineCoverages != null)
                    {
                        _quoteLineCoverages.CollectionChanged -= FixupQuoteLineCoverages;
                        foreach (QuoteLineCoverage item in _quoteLineCoverages)
                        {
                            ChangeTracker.ObjectStateChanging -= item.HandleCascadeDelete;
                        }
                    }
                    _quoteLineCoverages = value;
                    if (_quoteLineCoverages != null)
                    {
                        _quoteLineCoverages.CollectionChanged += FixupQuoteLineCoverages;
                        foreach (QuoteLineCoverage item in _quoteLineCoverages)
                        {
                            ChangeTracker.ObjectStateChanging += item.HandleCascadeDelete;
                        }
                    }
                    OnNavigationPropertyChanged("QuoteLineCoverages");
                }
            }
        }
        private TrackableCollection<QuoteLineCoverage> _quoteLineCoverages;

        #endregion

        #region ChangeTracking
    
        protected virtual void OnPropertyChanged(String propertyName)
        {
            // An Added line stays Added so it is still inserted as new, and a Deleted line stays
            // Deleted; any other state becomes Modified.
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
        /// Unlike OnPropertyChanged it leaves the state alone; relationship changes are recorded by
        /// the fixup methods as original values and collection additions or removals.
        /// </summary>
        protected virtual void OnNavigationPropertyChanged(String propertyName)
        {
            if (_propertyChanged != null)
            {
                _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// The event is exposed only through INotifyPropertyChanged, so subscribers must cast to
        /// the interface; both notification methods raise the private backing event.
        /// </summary>
        event System.ComponentModel.PropertyChangedEventHandler INotifyPropertyChanged.PropertyChanged
        {
            add { _propertyChanged += value; }
            remove { _propertyChanged -= value; }
        }
        private event PropertyChangedEventHandler _propertyChanged;
        
        [DataMember]
        public ObjectChangeTracker ChangeTracker
        {
            // Created lazily with HandleObjectStateChanging attached, so any property access can
            // read State without a null check.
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
                // The deletion handler is moved from the old tracker to the new one, so only the
                // current tracker can clear navigation properties. Assigning null is allowed, and
                // the getter then creates a new tracker.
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
        private ObjectChangeTracker _changeTracker;
    
        private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
        {
            // Only a transition to Deleted reacts. Child cascade-delete handlers that were
            // attached to this same event also receive it.
            if (e.NewState == ObjectState.Deleted)
            {
                ClearNavigationProperties();
            }
        }
    
        /// <summary>
        /// Attached to another entity's ObjectStateChanging event; when that entity turns Deleted,
        /// this line is marked deleted too.
        /// </summary>
        internal void HandleCascadeDelete(object sender, ObjectStateChangingEventArgs e)
        {
            if (e.NewState == ObjectState.Deleted)
            {
                this.MarkAsDeleted();
            }
        }
    
        /// <summary>
        /// Set only between the OnDeserializing and OnDeserialized callbacks; while true, the
        /// QuoteUID check and all three fixup methods return early.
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
            // Tracking is switched on only after the whole graph has been read, so the setters and
            // collection events fired during deserialization record nothing.
            IsDeserializing = false;
            ChangeTracker.ChangeTrackingEnabled = true;
        }
    
        // This entity type is the dependent end in at least one association that performs cascade deletes.
        // This event handler will process notifications that occur when the principal end is deleted.
        protected virtual void ClearNavigationProperties()
        {
            // Clearing Quote goes through FixupQuote, and clearing each collection raises its
            // CollectionChanged handler, so the other ends of these associations are updated as
            // well.
            Quote = null;
            QuoteLineTransactions.Clear();
            QuoteLineCoverages.Clear();
        }
        #endregion
        #region Association Fixup
    
        private void FixupQuote(Quote previousValue)
        {
            // During deserialization the other side of the association is read from the stream, so
            // fixing it here would add duplicate entries.
            if (IsDeserializing)
            {
                return;
            }
            // The Contains check keeps the removal from failing when the old quote no longer lists
            // this line.
            if (previousValue != null && previousValue.QuoteLines.Contains(this))
            {
                previousValue.QuoteLines.Remove(this);
            }
            if (Quote != null)
            {
                // The Contains check prevents adding the line twice when the quote already has it.
                if (!Quote.QuoteLines.Contains(this))
                {
                    Quote.QuoteLines.Add(this);
                }
                // Synchronising QuoteUID through its setter keeps the foreign key equal to
                // Quote.UID; since the values then match, that setter does not clear Quote again.
                if (QuoteUID != Quote.UID)
                {
                    QuoteUID = Quote.UID;
                }
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                // If the line is moved back to the quote recorded as its original, the record is
                // dropped because the net change is nothing. For example, A to B records A, and B
                // back to A then removes the entry.
                if (ChangeTracker.OriginalValues.ContainsKey("Quote")
                    && (ChangeTracker.OriginalValues["Quote"] == Quote))
                {
                    ChangeTracker.OriginalValues.Remove("Quote");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("Quote", previousValue);
                }
                // A newly attached quote starts tracking too, so changes across the connected
                // graph are recorded together.
                if (Quote != null && !Quote.ChangeTracker.ChangeTrackingEnabled)
                {
                    Quote.StartTracking();
                }
            }
        }
    
        private void FixupQuoteLineTransactions(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }
            // For each added transaction: point its back-reference here, start tracking it if this
            // line tracks, record the addition, and subscribe its cascade-delete handler. The
            // subscription happens whether or not tracking is on.
            if (e.NewItems != null)
            {
                foreach (QuoteLineTransaction item in e.NewItems)
                {
                    item.QuoteLine = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("QuoteLineTransactions", item);
                    }
                    ChangeTracker.ObjectStateChanging += item.HandleCascadeDelete;
                }
            }
            if (e.OldItems != null)
            {
                foreach (QuoteLineTransaction item in e.OldItems)
                {
                    // The back-reference is cleared only if it still points here; if the item has
                    // already been moved to another line, that link is kept.
                    if (ReferenceEquals(item.QuoteLine, this))
                    {
                        item.QuoteLine = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("QuoteLineTransactions", item);
                    }
                    // Unsubscribing means deleting this line later no longer cascades to a
                    // transaction that has left it. A removed transaction is only detached, not
                    // marked deleted.
                    ChangeTracker.ObjectStateChanging -= item.HandleCascadeDelete;
                }
            }
        }
    
        private void FixupQuoteLineCoverages(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }
            // Mirrors the transaction handler: each added coverage is linked back, starts tracking
            // when this line tracks, has its addition recorded, and subscribes its cascade-delete
            // handler.
            if (e.NewItems != null)
            {
                foreach (QuoteLineCoverage item in e.NewItems)
                {
                    item.QuoteLine = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("QuoteLineCoverages", item);
                    }
                    ChangeTracker.ObjectStateChanging += item.HandleCascadeDelete;
                }
            }
            if (e.OldItems != null)
            {
                foreach (QuoteLineCoverage item in e.OldItems)
                {
                    if (ReferenceEquals(item.QuoteLine, this))
                    {
                        item.QuoteLine = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("QuoteLineCoverages", item);
                        // Unlike transactions, a coverage removed while tracking is on is marked
                        // deleted. One still in the Added state was never stored, so it is simply
                        // dropped.
                        if (item.ChangeTracker.State != ObjectState.Added)
                            item.MarkAsDeleted();
                    }
                    ChangeTracker.ObjectStateChanging -= item.HandleCascadeDelete;
                }
            }
        }

        #endregion

    }
}
