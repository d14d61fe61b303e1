/*
 * Holds one rating transaction of a quote line as a self-tracking entity and keeps both sides of
 * its links in step. Setting QuoteLine runs FixupQuoteLine, which moves this object between quote
 * lines' QuoteLineTransactions collections and copies the line's UID into QuoteLineUID. Adding or
 * removing results runs FixupQuoteLineTransactionResults, which sets each result's back reference
 * and hooks its HandleCascadeDelete to this object's tracker. Primitive setters go through
 * OnPropertyChanged and mark the object Modified, while reference and collection changes are
 * recorded by the fixups instead. Fixups are skipped while the serializer fills the object, and
 * tracking is switched on when it finishes.
 */
using System;
using System.Collections.Specialized;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;

namespace Entities.Quotes
{
    /// <summary>
    /// A rating transaction of a quote line and its results; deleted with its line.
    /// </summary>
    [DataContract(IsReference = true)]
    [KnownType(typeof(QuoteLine))]
    [KnownType(typeof(QuoteLineTransactionResult))]
    public class QuoteLineTransaction : IObjectWithChangeTracker, INotifyPropertyChanged
    {
        #region Primitive Properties

        /// <summary>
        /// Key property. An unchanged value returns at once. A new value is accepted while tracking
        /// is off or the object is Added, and otherwise the setter throws.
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
        public System.Guid QuoteLineUID
        {
            get { return _quoteLineUID; }
            set
            {
                if (_quoteLineUID != value)
                {
                    // The old key is handed to RecordOriginalValue before it is overwritten, so
                    // the tracker keeps the value the object had before this change.
                    ChangeTracker.RecordOriginalValue("QuoteLineUID", _quoteLineUID);
                    // A loaded QuoteLine whose UID differs from the new key is dropped, so the
                    // reference never names another line than the key does. This is skipped while
                    // deserializing, when members are set in whatever order they arrive.
                    if (!IsDeserializing && QuoteLine != null && QuoteLine.UID != value)
                    {
                        QuoteLine = null;
                    }
                    _quoteLineUID = value;
                    OnPropertyChanged("QuoteLineUID");
                }
            }
        }
        private System.Guid _quoteLineUID;

        #endregion

        #region Navigation Properties

        [DataMember]
        public QuoteLine QuoteLine
        {
            get { return _quoteLine; }
            set
            {
                // Assigning the instance already held returns early, so FixupQuoteLine runs only
                // on a real change.
                if (!ReferenceEquals(_quoteLine, value))
                {
                    // The old line is kept so FixupQuoteLine can take this object out of its
                    // collection and record it as the original value.
                    var previousValue = _quoteLine;
                    _quoteLine = value;
                    FixupQuoteLine(previousValue);
                    OnNavigationPropertyChanged("QuoteLine");
                }
            }
        }
        private QuoteLine _quoteLine;

        [DataMember]
        public TrackableCollection<QuoteLineTransactionResult> QuoteLineTransactionResults
        {
            get
            {
                // Created on first read and hooked to the fixup at once, so every Add or Remove,
                // even on a never-assigned collection, passes through
                // FixupQuoteLineTransactionResults.
                if (_quoteLineTransactionResults == null)
                {
                    _quoteLineTransactionResults = new TrackableCollection<QuoteLineTransactionResult>();
                    _quoteLineTransactionResults.CollectionChanged += FixupQuoteLineTransactionResults;
                }
                return _quoteLineTransactionResults;
            }
            set
            {
                if (!ReferenceEquals(_quoteLineTransactionResults, value))
                {
                    // Swapping the whole collection raises no CollectionChanged and so records
                    // nothing. Once tracking is on, the swap is refused and changes must go
                    // through Add and Remove.
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    // Cascade-delete handlers move from the old items to the new ones, so only
                    // current results follow this transaction into Deleted. The new items'
                    // QuoteLineTransaction back references are not set by this swap.
                    if (_quoteLineTransactionResults != null)
                    {
                        _quoteLineTransactionResults.CollectionChanged -= FixupQuoteLineTransactionResults;
                        foreach (var item in _quoteLineTransactionResults)
                        {
                            ChangeTracker.ObjectStateChanging -= item.HandleCascadeDelete;
                        }
                    }
                    _quoteLineTransactionResults = value;
                    if (_quoteLineTransactionResults != null)
                    {
                        _quoteLineTransactionResults.CollectionChanged += FixupQuoteLineTransactionResults;
                        foreach (var item in _quoteLineTransactionResults)
                        {
                            ChangeTracker.ObjectStateChanging += item.HandleCascadeDelete;
                        }
                    }
                    OnNavigationPropertyChanged("QuoteLineTransactionResults");
                }
            }
        }
        private TrackableCollection<QuoteLineTransactionResult> _quoteLineTransactionResults;

        #endregion

        #region ChangeTracking

        protected virtual void OnPropertyChanged(String propertyName)
        {
            // Unchanged becomes Modified. Added and Deleted are kept, so an edit never hides that
            // the object is new or deleted.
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
        /// Raises the event but leaves the state alone, because reference and collection changes
        /// are recorded by the fixup methods.
        /// </summary>
        protected virtual void OnNavigationPropertyChanged(String propertyName)
        {
            if (_propertyChanged != null)
            {
                _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// Implemented explicitly, so subscribers must attach through INotifyPropertyChanged.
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
            // The tracker is created on first read. The setter moves the HandleObjectStateChanging
            // hook from the old tracker to the new one, so a tracker assigned by the serializer
            // still triggers the delete cleanup.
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

        private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
        {
            // Only the move into Deleted clears links; other state changes leave them in place.
            if (e.NewState == ObjectState.Deleted)
            {
                ClearNavigationProperties();
            }
        }

        /// <summary>
        /// True from OnDeserializingMethod until OnDeserializedMethod; both fixup methods return
        /// early while it is set.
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
            // An object received from the serializer is tracked from here on, while one built with
            // new starts with tracking off.
            ChangeTracker.ChangeTrackingEnabled = true;
        }

        /// <summary>
        /// The owner subscribes this handler to its own tracker: when the owner is deleted, so is this.
        /// </summary>
        internal void HandleCascadeDelete(object sender, ObjectStateChangingEventArgs e)
        {
            if (e.NewState == ObjectState.Deleted)
            {
                this.MarkAsDeleted();
            }
        }

        protected virtual void ClearNavigationProperties()
        {
            // Setting QuoteLine to null runs FixupQuoteLine, so this object also leaves the old
            // line's collection before the results are cleared.
            QuoteLine = null;
            QuoteLineTransactionResults.Clear();
        }

        #endregion

        #region Association Fixup

        private void FixupQuoteLine(QuoteLine previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }

            // Leaves the previous line's collection, so one transaction is not listed under two
            // lines.
            if (previousValue != null && previousValue.QuoteLineTransactions.Contains(this))
            {
                previousValue.QuoteLineTransactions.Remove(this);
            }

            if (QuoteLine != null)
            {
                // The Contains check keeps a second entry out when the line's collection already
                // holds this object.
                if (!QuoteLine.QuoteLineTransactions.Contains(this))
                {
                    QuoteLine.QuoteLineTransactions.Add(this);
                }
                // Keeps the foreign key equal to the referenced line's UID. The QuoteLineUID
                // setter then finds matching UIDs and keeps the reference.
                if (QuoteLineUID != QuoteLine.UID)
                {
                    QuoteLineUID = QuoteLine.UID;
                }
            }

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                // A reference set back to its recorded original drops the record. With original A,
                // setting B records A; setting A again removes the entry, leaving no pending
                // change for QuoteLine.
                if (ChangeTracker.OriginalValues.ContainsKey("QuoteLine")
                    && ReferenceEquals(ChangeTracker.OriginalValues["QuoteLine"], QuoteLine))
                {
                    ChangeTracker.OriginalValues.Remove("QuoteLine");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("QuoteLine", previousValue);
                }
                // A newly linked line that isn't tracking yet is started, so a line reached from a
                // tracked transaction is tracked too.
                if (QuoteLine != null && !QuoteLine.ChangeTracker.ChangeTrackingEnabled)
                {
                    QuoteLine.StartTracking();
                }
            }
        }

        private void FixupQuoteLineTransactionResults(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
                foreach (QuoteLineTransactionResult item in e.NewItems)
                {
                    // Ties the result to this transaction by setting its back reference.
                    item.QuoteLineTransaction = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        // A result joining a tracked transaction starts tracking first, and then
                        // the addition is recorded under the collection name.
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("QuoteLineTransactionResults", item);
                    }
                    // Subscribed whether or not tracking is on, so the result follows this
                    // transaction whenever it is marked deleted.
                    ChangeTracker.ObjectStateChanging += item.HandleCascadeDelete;
                }
            }

            if (e.OldItems != null)
            {
                foreach (QuoteLineTransactionResult item in e.OldItems)
                {
                    // The back reference is cleared only while it still points here, so a result
                    // already moved to another transaction keeps its new owner.
                    if (ReferenceEquals(item.QuoteLineTransaction, this))
                    {
                        item.QuoteLineTransaction = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("QuoteLineTransactionResults", item);
                        // A removed result that is not Added is marked deleted; one still Added is
                        // only dropped from the collection.
                        if (item.ChangeTracker.State != ObjectState.Added)
                        {
                            item.MarkAsDeleted();
                        }
                    }
                    // Unsubscribing stops a later delete of this transaction from cascading to a
                    // result no longer in the collection.
                    ChangeTracker.ObjectStateChanging -= item.HandleCascadeDelete;
                }
            }
        }

        #endregion
    }
}
