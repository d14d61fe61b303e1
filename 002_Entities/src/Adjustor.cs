/*
 * Tracks edits to an adjuster's UID and display name. Each setter stores only a value that differs
 * by Equals and then calls OnPropertyChanged, which marks the ChangeTracker Modified unless it is
 * Added or Deleted and raises PropertyChanged. The tracker is serialized with the object and
 * enabled again after deserialization.
 */
using System;
using System.ComponentModel;
using System.Runtime.Serialization;

namespace Entities
{
    /// <summary>
    /// A claim adjuster.
    /// </summary>
    [DataContract(IsReference = true)]
    public partial class Adjustor : IObjectWithChangeTracker, INotifyPropertyChanged
    {
        #region Primitive Properties

        [DataMember]
        public Guid UID
        {
            get { return _uID; }
            set
            {
                // Assigning an equal Guid returns early, so the state stays Unchanged and no event
                // is raised.
                if (!Equals(_uID, value))
                {
                    _uID = value;
                    OnPropertyChanged("UID");
                }
            }
        }
        private Guid _uID;

        [DataMember]
        public string DisplayName
        {
            get { return _displayName; }
            set
            {
                // String Equals compares by value, so setting the same name twice raises one event
                // only.
                if (!Equals(_displayName, value))
                {
                    _displayName = value;
                    OnPropertyChanged("DisplayName");
                }
            }
        }
        private string _displayName;

        #endregion

        #region ChangeTracking

        private event PropertyChangedEventHandler _propertyChanged;
        private ObjectChangeTracker _changeTracker;

        [DataMember]
        public ObjectChangeTracker ChangeTracker
        {
            // The tracker is created on first read, so ChangeTracker never returns null, even for
            // an adjuster built without one.
            get { return _changeTracker ?? (_changeTracker = new ObjectChangeTracker()); }
            set { _changeTracker = value; }
        }

        /// <summary>
        /// A primitive change turns Unchanged into Modified; Added and Deleted are kept.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (ChangeTracker.State != ObjectState.Added && ChangeTracker.State != ObjectState.Deleted)
            {
                ChangeTracker.State = ObjectState.Modified;
            }
            _propertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Raises the event without touching the tracker state, unlike OnPropertyChanged.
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
            // Turns tracking on for the deserialized copy. A tracker is created here first if the
            // data carried none.
            ChangeTracker.ChangeTrackingEnabled = true;
        }

        #endregion
    }
}
