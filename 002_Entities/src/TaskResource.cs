/*
 * Holds one user's assignment to one task, with the user's answer to it, as a data contract entity
 * with change tracking. Each setter stores and notifies only when the value differs.
 * OnPropertyChanged then moves the lazily created tracker from Unchanged to Modified. The other
 * part of the class adds AssignedBy and AssignedDateTime as plain auto-properties, so setting them
 * raises no notification and leaves the tracker state alone. Tracking is switched on once the
 * serializer has finished reading an instance.
 */
using System;
using System.ComponentModel;
using System.Runtime.Serialization;

namespace Entities
{
    /// <summary>
    /// A user a task is assigned to, and whether the user accepted it (VerificationStatus: U
    /// unverified, A accepted, D declined).
    /// </summary>
    [DataContract(IsReference = true)]
    public partial class TaskResource : IObjectWithChangeTracker, INotifyPropertyChanged
    {
        #region Primitive Properties

        [DataMember]
        public Guid UID
        {
            get { return _uID; }
            set
            {
                // Equals(object, object) boxes both Guids and compares them by value, so assigning
                // the current value returns early and a loaded row stays Unchanged.
                if (!Equals(_uID, value))
                {
                    _uID = value;
                    OnPropertyChanged("UID");
                }
            }
        }
        private Guid _uID;

        [DataMember]
        public Guid TaskUID
        {
            get { return _taskUID; }
            set
            {
                if (!Equals(_taskUID, value))
                {
                    _taskUID = value;
                    OnPropertyChanged("TaskUID");
                }
            }
        }
        private Guid _taskUID;

        [DataMember]
        public Guid UserUID
        {
            get { return _userUID; }
            set
            {
                if (!Equals(_userUID, value))
                {
                    _userUID = value;
                    OnPropertyChanged("UserUID");
                }
            }
        }
        private Guid _userUID;

        [DataMember]
        public string VerificationStatus
        {
            get { return _verificationStatus; }
            set
            {
                if (!Equals(_verificationStatus, value))
                {
                    _verificationStatus = value;
                    OnPropertyChanged("VerificationStatus");
                }
            }
        }
        /// <summary>
        /// A new assignment starts as U (unverified) until the user accepts or declines it.
        /// </summary>
        private string _verificationStatus = "U";

        #endregion

        #region ChangeTracking

        private event PropertyChangedEventHandler _propertyChanged;
        private ObjectChangeTracker _changeTracker;

        [DataMember]
        public ObjectChangeTracker ChangeTracker
        {
            // Created on first read, so OnPropertyChanged never finds it null. A tracker given to
            // the setter, as by the serializer, replaces it.
            get { return _changeTracker ?? (_changeTracker = new ObjectChangeTracker()); }
            set { _changeTracker = value; }
        }

        /// <summary>
        /// A primitive change turns Unchanged into Modified; Added and Deleted are kept.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            // Example: Unchanged or Modified becomes Modified, while Added stays Added and Deleted
            // stays Deleted, so an insert or a delete is not turned into an update.
            if (ChangeTracker.State != ObjectState.Added && ChangeTracker.State != ObjectState.Deleted)
            {
                ChangeTracker.State = ObjectState.Modified;
            }
            _propertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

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
            ChangeTracker.ChangeTrackingEnabled = true;
        }

        #endregion
    }
}
