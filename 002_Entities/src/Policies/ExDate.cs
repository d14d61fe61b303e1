/*
 * Holds a prospect's expiration-date record as a self-tracking entity. Each primitive setter
 * ignores equal values, then OnPropertyChanged marks the shared ObjectChangeTracker Modified
 * unless it is Added or Deleted, and raises PropertyChanged. UID is treated as a key and is
 * guarded once tracking is on. The tracker's ObjectStateChanging event is wired so that a move to
 * Deleted calls ClearNavigationProperties, which is empty because the entity has no navigation
 * properties. The deserialization callbacks set IsDeserializing while members are read, then clear
 * it and enable tracking.
 */
using System;
using System.Collections.Specialized;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;

namespace Entities.Policies
{
    /// <summary>
    /// An expiration date (X-date) kept for a prospect's policy elsewhere.
    /// </summary>
    [DataContract(IsReference = true)]
    public class ExDate : IObjectWithChangeTracker, INotifyPropertyChanged
    {
        #region Primitive Properties

        /// <summary>
        /// Key rule: with tracking on, a new UID is accepted only in the Added state. For example,
        /// an Unchanged record given a different Guid throws, while assigning the same Guid passes
        /// because the inequality check runs first.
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
                    // Before tracking is enabled, for example while the serializer fills the
                    // object, any UID may be set.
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
        public System.Guid ProducerUID
        {
            get { return _producerUID; }
            set
            {
                if (_producerUID != value)
                {
                    _producerUID = value;
                    OnPropertyChanged("ProducerUID");
                }
            }
        }
        private System.Guid _producerUID;

        [DataMember]
        public System.Nullable<System.Guid> PolicyLineUID
        {
            get { return _policyLineUID; }
            set
            {
                // Lifted comparison on Guid?: null against null counts as equal and raises
                // nothing, while null against a Guid counts as a change.
                if (_policyLineUID != value)
                {
                    _policyLineUID = value;
                    OnPropertyChanged("PolicyLineUID");
                }
            }
        }
        private System.Nullable<System.Guid> _policyLineUID;

        [DataMember]
        public System.Nullable<System.Guid> CarrierUID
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
        private System.Nullable<System.Guid> _carrierUID;

        [DataMember]
        public System.DateTime ExpirationDate
        {
            get { return _expirationDate; }
            set
            {
                // Exact DateTime comparison, so a change only in the time of day still marks the
                // record Modified.
                if (_expirationDate != value)
                {
                    _expirationDate = value;
                    OnPropertyChanged("ExpirationDate");
                }
            }
        }
        private System.DateTime _expirationDate;

        [DataMember]
        public System.Nullable<decimal> Premium
        {
            get { return _premium; }
            set
            {
                // Decimal equality compares values, not scale: setting 10.00m over 10.0m is no
                // change, so no event is raised and the stored scale stays 10.0m.
                if (_premium != value)
                {
                    _premium = value;
                    OnPropertyChanged("Premium");
                }
            }
        }
        private System.Nullable<decimal> _premium;

        [DataMember]
        public string Comments
        {
            get { return _comments; }
            set
            {
                // String inequality compares content, so null and an empty string are different
                // values and switching between them counts as an edit.
                if (_comments != value)
                {
                    _comments = value;
                    OnPropertyChanged("Comments");
                }
            }
        }
        private string _comments;

        [DataMember]
        public string Status
        {
            get { return _status; }
            set
            {
                if (_status != value)
                {
                    _status = value;
                    OnPropertyChanged("Status");
                }
            }
        }
        private string _status;

        [DataMember]
        public System.Nullable<System.DateTime> LastActionDate
        {
            get { return _lastActionDate; }
            set
            {
                if (_lastActionDate != value)
                {
                    _lastActionDate = value;
                    OnPropertyChanged("LastActionDate");
                }
            }
        }
        private System.Nullable<System.DateTime> _lastActionDate;
        #endregion

        #region Navigation Properties

        #endregion

        #region ChangeTracking

        /// <summary>
        /// The state is set before listeners run, so any PropertyChanged handler already sees
        /// Modified on an Unchanged record.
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
        /// Raises the notification without touching the tracker state.
        /// </summary>
        protected virtual void OnNavigationPropertyChanged(String propertyName)
        {
            if (_propertyChanged != null)
            {
                _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// Explicit implementation: callers must subscribe through an INotifyPropertyChanged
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
            // The first read creates the tracker and wires the Deleted handler, so every path to
            // the state includes the clearing hook.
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
                // Unhooks the old tracker so it can no longer trigger clearing on this object. A
                // null value is stored as given, and the next read creates a fresh tracker.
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
        /// Only a change to Deleted triggers clearing; other state moves are ignored.
        /// </summary>
        private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
        {
            if (e.NewState == ObjectState.Deleted)
            {
                ClearNavigationProperties();
            }
        }

        /// <summary>
        /// True only between the two serializer callbacks below.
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
            // The flag is cleared before tracking is enabled, so the object is fully read before
            // edits start counting.
            IsDeserializing = false;
            ChangeTracker.ChangeTrackingEnabled = true;
        }

        /// <summary>
        /// Empty because the record has no navigation properties; a subclass may override it.
        /// </summary>
        protected virtual void ClearNavigationProperties()
        {
        }

        #endregion

        #region Association Fixup

        #endregion
    }
}
