/*
 * Holds one user's share of an appointment: three Guid keys, an Appointment reference and a lazily
 * created collection of OutlookSyncItem links. Each key setter goes through Set, which acts only
 * on a real change and then lets OnPropertyChanged mark the tracker Modified and raise
 * PropertyChanged. Items added to OutlookSyncItems are fixed up to point back at this user and, if
 * this user is tracked, start tracking. Tracking is switched on after deserialization.
 */
using System;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Runtime.Serialization;

namespace Entities.Appointments
{
    /// <summary>
    /// One user an appointment is shared with; holds one OutlookSyncItem per Outlook setting of
    /// that user.
    /// </summary>
    [DataContract(IsReference = true)]
    [KnownType(typeof(Appointment))]
    [KnownType(typeof(OutlookSyncItem))]
    public class AppointmentUser : IObjectWithChangeTracker, INotifyPropertyChanged
    {
        #region Primitive Properties

        /// <summary>
        /// FixupOutlookSyncItems copies UID into items only when they are added, so changing UID
        /// afterwards leaves earlier items with the old value.
        /// </summary>
        [DataMember] public Guid UID { get { return _uID; } set { Set(ref _uID, value, "UID"); } }
        private Guid _uID;

        [DataMember] public Guid AppointmentUID { get { return _appointmentUID; } set { Set(ref _appointmentUID, value, "AppointmentUID"); } }
        private Guid _appointmentUID;

        [DataMember] public Guid UserUID { get { return _userUID; } set { Set(ref _userUID, value, "UserUID"); } }
        private Guid _userUID;

        #endregion

        #region Navigation Properties

        /// <summary>
        /// Plain auto-property: setting it does not update AppointmentUID, mark the tracker
        /// Modified or raise PropertyChanged.
        /// </summary>
        [DataMember]
        public Appointment Appointment { get; set; }

        [DataMember]
        public TrackableCollection<OutlookSyncItem> OutlookSyncItems
        {
            get
            {
                if (_outlookSyncItems == null)
                {
                    _outlookSyncItems = new TrackableCollection<OutlookSyncItem>();
                    // The fixup handler is attached only when the getter creates the collection.
                    _outlookSyncItems.CollectionChanged += FixupOutlookSyncItems;
                }
                return _outlookSyncItems;
            }
            // A collection assigned here gets no FixupOutlookSyncItems handler from this class, so
            // items added to it are not fixed up.
            set { _outlookSyncItems = value; }
        }
        private TrackableCollection<OutlookSyncItem> _outlookSyncItems;

        #endregion

        #region ChangeTracking

        private void Set<T>(ref T field, T value, string propertyName)
        {
            // Equals works on the boxed values, so setting the same Guid again leaves the tracker
            // state and listeners untouched.
            if (!Equals(field, value))
            {
                field = value;
                OnPropertyChanged(propertyName);
            }
        }

        protected virtual void OnPropertyChanged(string propertyName)
        {
            // Unchanged becomes Modified; Added and Deleted are kept.
            if (ChangeTracker.State != ObjectState.Added && ChangeTracker.State != ObjectState.Deleted)
            {
                ChangeTracker.State = ObjectState.Modified;
            }
            _propertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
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
            get { return _changeTracker ?? (_changeTracker = new ObjectChangeTracker()); }
            set { _changeTracker = value; }
        }
        private ObjectChangeTracker _changeTracker;

        [OnDeserialized]
        public void OnDeserializedMethod(StreamingContext context)
        {
            // Runs after the serializer has filled the members and switches tracking on, which
            // FixupOutlookSyncItems checks before starting item tracking.
            ChangeTracker.ChangeTrackingEnabled = true;
        }

        #endregion

        #region Association Fixup

        private void FixupOutlookSyncItems(object sender, NotifyCollectionChangedEventArgs e)
        {
            // Remove and Reset events bring no new items; removed items keep their AppointmentUser
            // and AppointmentUserUID.
            if (e.NewItems == null)
            {
                return;
            }
            foreach (OutlookSyncItem item in e.NewItems)
            {
                item.AppointmentUser = this;
                item.AppointmentUserUID = UID;
                // Tracking is started only when this user is tracked and the item is not tracked
                // yet.
                if (ChangeTracker.ChangeTrackingEnabled && !item.ChangeTracker.ChangeTrackingEnabled)
                {
                    item.StartTracking();
                }
            }
        }

        #endregion
    }
}
