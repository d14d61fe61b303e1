/*
 * Change-tracked, serializable claim loss type holding a UID, a description and the SystemType
 * flag. Setters store only a value that differs and go through OnPropertyChanged. That moves the
 * lazily created ChangeTracker to Modified unless it is Added or Deleted, and raises
 * PropertyChanged. OnDeserializedMethod turns tracking back on once the serializer has filled the
 * object.
 */
using System;
using System.ComponentModel;
using System.Runtime.Serialization;

namespace Entities
{
    /// <summary>
    /// A type of claim loss; system types are the ones added by the claim download.
    /// </summary>
    [DataContract(IsReference = true)]
    public partial class LossType : IObjectWithChangeTracker, INotifyPropertyChanged
    {
        #region Primitive Properties

        [DataMember]
        public Guid UID
        {
            get { return _uID; }
            set
            {
                if (!Equals(_uID, value))
                {
                    _uID = value;
                    OnPropertyChanged("UID");
                }
            }
        }
        private Guid _uID;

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
        public bool SystemType
        {
            get { return _systemType; }
            set
            {
                // Setting SystemType to the value it already has leaves both the tracker state and
                // the listeners untouched.
                if (!Equals(_systemType, value))
                {
                    _systemType = value;
                    OnPropertyChanged("SystemType");
                }
            }
        }
        private bool _systemType;

        #endregion

        #region ChangeTracking

        private event PropertyChangedEventHandler _propertyChanged;
        private ObjectChangeTracker _changeTracker;

        [DataMember]
        public ObjectChangeTracker ChangeTracker
        {
            // Lazily created, so State can be read on a new or a deserialized instance without a
            // null check.
            get { return _changeTracker ?? (_changeTracker = new ObjectChangeTracker()); }
            set { _changeTracker = value; }
        }

        /// <summary>
        /// A primitive change turns Unchanged into Modified; Added and Deleted are kept.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            // Added and Deleted outrank Modified: an Unchanged type that is edited becomes
            // Modified, while an Added one stays Added.
            if (ChangeTracker.State != ObjectState.Added && ChangeTracker.State != ObjectState.Deleted)
            {
                ChangeTracker.State = ObjectState.Modified;
            }
            _propertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Unlike OnPropertyChanged, leaves the tracker state as it is and only notifies listeners.
        /// </summary>
        protected virtual void OnNavigationPropertyChanged(string propertyName)
        {
            _propertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        event PropertyChangedEventHandler INotifyPropertyChanged.PropertyChanged
        {
            add { _propertyChanged += value; }
            remove { _propertyChanged -= value; }
        }

        [OnDeserialized]
        public void OnDeserializedMethod(StreamingContext context)
        {
            // [OnDeserialized] makes the serializer call this after the members are read, so
            // tracking is on for edits made after the object arrives.
            ChangeTracker.ChangeTrackingEnabled = true;
        }

        #endregion
    }
}
