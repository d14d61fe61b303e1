/*
 * Represents a link row between a quote line and a coverage as a serializable, self-tracking
 * entity keyed by the pair QuoteLineUID and CoverageUID. Setting QuoteLine runs FixupQuoteLine,
 * which moves this row from the old line's QuoteLineCoverages to the new line's, copies the line's
 * UID into QuoteLineUID, and records the previous line as an original value. Changing QuoteLineUID
 * to a UID that differs from the attached line drops the QuoteLine reference. Deleting this row
 * clears QuoteLine, and HandleCascadeDelete lets a tracker it is hooked to mark this row deleted.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Entities.Interfaces;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Runtime.Serialization;

namespace Entities.Quotes
{
    [DataContract(IsReference = true)]
    [KnownType(typeof(QuoteLine))]
    public class QuoteLineCoverage : IObjectWithChangeTracker, INotifyPropertyChanged
    {
        #region Primitive Properties
    
        [DataMember]
        [Required()]
        public System.Guid QuoteLineUID
        {
            get { return _quoteLineUID; }
            set
            {
                if (_quoteLineUID != value)
                {
                    // Both halves of the composite key share this guard: they can change only
                    // while untracked or in the Added state.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                        throw new InvalidOperationException("The property 'QuoteLineUID' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    // Outside deserialization, a new key value that no longer matches the attached
                    // line's UID drops that line, so the key and the reference never disagree.
                    // FixupQuoteLine assigns the line's own UID, which passes this test and keeps
                    // the link.
                    if (!IsDeserializing)
                    {
                        if (this.QuoteLine != null && this.QuoteLine.UID != value)
                        {
                            this.QuoteLine = null;
                        }
                    }
                    _quoteLineUID = value;
                    OnPropertyChanged("QuoteLineUID");
                }
            }
        }
        private System.Guid _quoteLineUID;
    
        [DataMember]
        [Required()]
        public System.Guid CoverageUID
        {
            get { return _coverageUID; }
            set
            {
                if (_coverageUID != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                        throw new InvalidOperationException("The property 'CoverageUID' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    _coverageUID = value;
                    OnPropertyChanged("CoverageUID");
                }
            }
        }
        private System.Guid _coverageUID;

        #endregion
        #region Navigation Properties
    
        [DataMember]
        public QuoteLine QuoteLine
        {
            get { return _quoteLine; }
            set
            {
                if (!ReferenceEquals(_quoteLine, value))
                {
                    // The line is part of this row's key, so a tracked coverage outside Added can
                    // only be pointed at a line whose UID already equals QuoteLineUID. Setting
                    // null skips this check.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added && value != null && QuoteLineUID != value.UID)
                        throw new InvalidOperationException("The principal end of an identifying relationship can only be changed when the dependent end is in the Added state.");
                    var previousValue = _quoteLine;
                    // The field is stored before fixup runs, so any nested assignment of the same
                    // line stops at the ReferenceEquals guard instead of recursing.
                    _quoteLine = value;
                    FixupQuoteLine(previousValue);
                    OnNavigationPropertyChanged("QuoteLine");
                }
            }
        }
        private QuoteLine _quoteLine;

        #endregion
        #region ChangeTracking
    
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
            if (e.NewState == ObjectState.Deleted)
            {
                ClearNavigationProperties();
            }
        }
    
        /// <summary>
        /// When subscribed to another object's ObjectStateChanging, marks this coverage deleted as
        /// soon as that object moves to Deleted.
        /// </summary>
        internal void HandleCascadeDelete(object sender, ObjectStateChangingEventArgs e)
        {
            if (e.NewState == ObjectState.Deleted)
            {
                this.MarkAsDeleted();
            }
        }
    
        protected bool IsDeserializing { get; private set; }
    
        [OnDeserializing()]
        public void OnDeserializingMethod(StreamingContext context)
        {
            IsDeserializing = true;
        }
    
        [OnDeserialized()]
        public void OnDeserializedMethod(StreamingContext context)
        {
            IsDeserializing = false;
            ChangeTracker.ChangeTrackingEnabled = true;
        }
    
        protected virtual void ClearNavigationProperties()
        {
            QuoteLine = null;
        }

        #endregion   
        #region Association Fixup  
    
        /// <summary>
        /// Order matters: leave the old line's collection, join the new line's, then sync the key.
        /// Contains checks keep the row from being added twice or removed when absent.
        /// </summary>
        private void FixupQuoteLine(QuoteLine previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (previousValue != null && previousValue.QuoteLineCoverages.Contains(this))
            {
                previousValue.QuoteLineCoverages.Remove(this);
            }
    
            if (QuoteLine != null)
            {
                if (!QuoteLine.QuoteLineCoverages.Contains(this))
                {
                    QuoteLine.QuoteLineCoverages.Add(this);
                }
                QuoteLineUID = QuoteLine.UID;
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                // If the stored original equals the current line, the link is back where it
                // started and the entry is removed, so the relationship no longer reads as
                // changed; otherwise the previous line is passed to RecordOriginalValue.
                if (ChangeTracker.OriginalValues.ContainsKey("QuoteLine")
                    && ChangeTracker.OriginalValues["QuoteLine"] == QuoteLine)
                {
                    ChangeTracker.OriginalValues.Remove("QuoteLine");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("QuoteLine", previousValue);
                }
                // A line linked to a tracked coverage starts tracking too, so both ends of the
                // link are tracked.
                if (QuoteLine != null && !QuoteLine.ChangeTracker.ChangeTrackingEnabled)
                {
                    QuoteLine.StartTracking();
                }
            }
        }                

        #endregion
    }
}
