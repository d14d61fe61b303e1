/*
 * Holds a driver record that links to a contact and carries the licence number and state. It is
 * serialized as a data contract that keeps object references. Primitive setters skip equal values
 * and then call OnPropertyChanged, which marks the entity Modified unless it is Added or Deleted
 * and raises PropertyChanged. The Contact setter only raises the event. The UID setter refuses
 * changes once tracking is on and the entity is not Added, and the OnDeserialized callback turns
 * tracking on.
 */
using System;
using System.ComponentModel;
using System.Runtime.Serialization;

namespace Entities
{
    /// <summary>
    /// A driver: the contact who drives, with the licence details.
    /// </summary>
    [DataContract(IsReference = true)]
    public class Driver : IObjectWithChangeTracker, INotifyPropertyChanged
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
                    // Example: an entity deserialized as Unchanged has tracking on, so assigning a
                    // different UID throws. Assigning the same value never reaches this check
                    // because of the equality test above.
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
        public System.Guid ContactUID
        {
            get { return _contactUID; }
            set
            {
                if (_contactUID != value)
                {
                    _contactUID = value;
                    OnPropertyChanged("ContactUID");
                }
            }
        }
        private System.Guid _contactUID;

        [DataMember]
        public string LicenseNumber
        {
            get { return _licenseNumber; }
            set
            {
                if (_licenseNumber != value)
                {
                    _licenseNumber = value;
                    OnPropertyChanged("LicenseNumber");
                }
            }
        }
        private string _licenseNumber;

        [DataMember]
        public string LicenseState
        {
            get { return _licenseState; }
            set
            {
                if (_licenseState != value)
                {
                    _licenseState = value;
                    OnPropertyChanged("LicenseState");
                }
            }
        }
        private string _licenseState;

        #endregion

        #region Navigation Properties

        [DataMember]
        public Contact Contact
        {
            get { return _contact; }
            set
            {
                // Compares references, not values, so assigning an equal but distinct Contact
                // object still counts as a change. Setting Contact does not update ContactUID in
                // this class.
                if (!ReferenceEquals(_contact, value))
                {
                    _contact = value;
                    OnNavigationPropertyChanged("Contact");
                }
            }
        }
        private Contact _contact;

        #endregion

        #region ChangeTracking

        protected virtual void OnPropertyChanged(String propertyName)
        {
            // Added and Deleted are left as they are, and every other state becomes Modified, even
            // if the value is later set back to its original.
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

        /// <summary>
        /// Implemented explicitly, so callers must subscribe through an INotifyPropertyChanged
        /// reference; the class exposes no public event.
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
            get
            {
                // Created on first read, so readers never get null, and assigning null only makes
                // the next read create a fresh tracker.
                if (_changeTracker == null)
                {
                    _changeTracker = new ObjectChangeTracker();
                }
                return _changeTracker;
            }
            set { _changeTracker = value; }
        }

        /// <summary>
        /// True only between the OnDeserializing and OnDeserialized callbacks, so derived classes
        /// can tell serializer writes from later edits.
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
            // Runs once all members are filled; from here on the UID key guard applies to this
            // entity.
            ChangeTracker.ChangeTrackingEnabled = true;
        }

        #endregion
    }
}
