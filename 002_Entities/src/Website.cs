/*
 * Holds one web address of a contact, with its place in the contact's list, as a data contract
 * entity with change tracking. Each setter stores and notifies only when the value differs.
 * OnPropertyChanged then moves the lazily created tracker to Modified unless it is Added or
 * Deleted. Tracking is switched on only after the serializer has finished reading an instance.
 */
using System;
using System.ComponentModel;
using System.Runtime.Serialization;

namespace Entities
{
    /// <summary>
    /// A web site of a contact.
    /// </summary>
    [DataContract(IsReference = true)]
    public partial class Website : IObjectWithChangeTracker, INotifyPropertyChanged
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
        public Guid ContactUID
        {
            get { return _contactUID; }
            set
            {
                if (!Equals(_contactUID, value))
                {
                    _contactUID = value;
                    OnPropertyChanged("ContactUID");
                }
            }
        }
        private Guid _contactUID;

        [DataMember]
        public string Website1
        {
            get { return _website1; }
            set
            {
                // Strings compare by value, so assigning an equal string held in a different
                // instance counts as no change.
                if (!Equals(_website1, value))
                {
                    _website1 = value;
                    OnPropertyChanged("Website1");
                }
            }
        }
        private string _website1;

        [DataMember]
        public int SequenceNumber
        {
            get { return _sequenceNumber; }
            set
            {
                // Both ints are boxed and compared by value; for example, 2 assigned over 2 raises
                // nothing.
                if (!Equals(_sequenceNumber, value))
                {
                    _sequenceNumber = value;
                    OnPropertyChanged("SequenceNumber");
                }
            }
        }
        private int _sequenceNumber;

        #endregion

        #region ChangeTracking

        private event PropertyChangedEventHandler _propertyChanged;
        private ObjectChangeTracker _changeTracker;

        [DataMember]
        public ObjectChangeTracker ChangeTracker
        {
            // Built on first read, so the state checks in OnPropertyChanged always have a tracker.
            // The setter may install a received tracker or null, and a null one is rebuilt on the
            // next read.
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
        /// Reference changes only notify; they leave the tracker state as it is.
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
            // Turns tracking on after all members are read, so a received entity is tracked from
            // that point.
            ChangeTracker.ChangeTrackingEnabled = true;
        }

        #endregion
    }
}
