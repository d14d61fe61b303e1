/*
 * Represents a line of business as a self-tracking entity with only primitive members: a key, a
 * display name, a line code and an active flag. Each setter compares with the stored value and, on
 * a change, stores it and calls OnPropertyChanged. That moves the tracker to Modified unless it is
 * Added or Deleted, then raises PropertyChanged. With no navigation properties there is no fixup
 * and no delete handler; OnDeserializedMethod turns tracking on after the serializer has filled
 * the members.
 */
using System;
using System.ComponentModel;
using System.Runtime.Serialization;

namespace Entities
{
    /// <summary>
    /// A line of business that policies are written in, with its AL3 line code.
    /// </summary>
    [DataContract(IsReference = true)]
    public class PolicyLine : IObjectWithChangeTracker, INotifyPropertyChanged
    {
        #region Primitive Properties

        [DataMember]
        public System.Guid UID
        {
            get { return _uID; }
            set
            {
                if (_uID != value)
                {
                    // UID is the key: with tracking on it may change only while the line is Added;
                    // in any other state the setter throws and the old key stays.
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
        public string DisplayName
        {
            get { return _displayName; }
            set
            {
                // Strings compare by value with !=, so assigning an equal string does not mark the
                // line Modified or raise PropertyChanged.
                if (_displayName != value)
                {
                    _displayName = value;
                    OnPropertyChanged("DisplayName");
                }
            }
        }
        private string _displayName;

        [DataMember]
        public string AL3Line
        {
            get { return _aL3Line; }
            set
            {
                if (_aL3Line != value)
                {
                    _aL3Line = value;
                    OnPropertyChanged("AL3Line");
                }
            }
        }
        private string _aL3Line;

        [DataMember]
        public bool Active
        {
            get { return _active; }
            set
            {
                if (_active != value)
                {
                    _active = value;
                    OnPropertyChanged("Active");
                }
            }
        }
        private bool _active;

        #endregion

        #region Navigation Properties

        #endregion

        #region ChangeTracking

        protected virtual void OnPropertyChanged(String propertyName)
        {
            // Added and Deleted are kept so the line is still inserted or removed as such; any
            // other state becomes Modified before listeners hear of it.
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
        /// <summary>
        /// Private backing delegate for the explicitly implemented PropertyChanged, reachable only
        /// through INotifyPropertyChanged.
        /// </summary>
        private event PropertyChangedEventHandler _propertyChanged;
        private ObjectChangeTracker _changeTracker;

        [DataMember]
        public ObjectChangeTracker ChangeTracker
        {
            get
            {
                if (_changeTracker == null)
                {
                    // Created on the first read, so the getter never returns null. Nothing is
                    // hooked to it, since the line has no relations to clear on delete.
                    _changeTracker = new ObjectChangeTracker();
                }
                return _changeTracker;
            }
            set { _changeTracker = value; }
        }

        /// <summary>
        /// True only between the two deserialization callbacks.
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
            // Turning tracking on after the members are set lets later key changes be guarded by
            // the UID setter.
            ChangeTracker.ChangeTrackingEnabled = true;
        }

        #endregion
    }
}
