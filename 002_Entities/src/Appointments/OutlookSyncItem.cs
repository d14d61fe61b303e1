/*
 * Uses the same tracked-entity pattern as AppointmentUser, with change marking folded into Set:
 * each key, Outlook ID and timestamp setter changes the field, marks the tracker Modified unless
 * it is Added or Deleted, and raises PropertyChanged. AppointmentUser's fixup fills in the
 * AppointmentUser reference and its nullable key when the item is added to that user's collection.
 * Tracking is switched on once deserialization finishes.
 */
using System;
using System.ComponentModel;
using System.Runtime.Serialization;

namespace Entities.Appointments
{
    /// <summary>
    /// Links an appointment user to the item of one Outlook setting (OutlookID is the item's
    /// EntryID); LastModified tells the sync which links changed since it last ran.
    /// </summary>
    [DataContract(IsReference = true)]
    [KnownType(typeof(AppointmentUser))]
    public class OutlookSyncItem : IObjectWithChangeTracker, INotifyPropertyChanged
    {
        [DataMember] public Guid UID { get { return _uID; } set { Set(ref _uID, value, "UID"); } }
        private Guid _uID;

        /// <summary>
        /// Nullable, so an item can exist without a user.
        /// </summary>
        [DataMember] public Guid? AppointmentUserUID { get { return _appointmentUserUID; } set { Set(ref _appointmentUserUID, value, "AppointmentUserUID"); } }
        private Guid? _appointmentUserUID;

        [DataMember] public Guid OutlookSyncSettingUID { get { return _outlookSyncSettingUID; } set { Set(ref _outlookSyncSettingUID, value, "OutlookSyncSettingUID"); } }
        private Guid _outlookSyncSettingUID;

        [DataMember] public string OutlookID { get { return _outlookID; } set { Set(ref _outlookID, value, "OutlookID"); } }
        private string _outlookID;

        [DataMember] public DateTime? LastModified { get { return _lastModified; } set { Set(ref _lastModified, value, "LastModified"); } }
        private DateTime? _lastModified;

        /// <summary>
        /// Plain auto-property: setting it changes neither AppointmentUserUID nor the tracker
        /// state.
        /// </summary>
        [DataMember]
        public AppointmentUser AppointmentUser { get; set; }

        private void Set<T>(ref T field, T value, string propertyName)
        {
            // Example: LastModified going from null to a time turns Unchanged into Modified;
            // setting the same time again does nothing.
            if (!Equals(field, value))
            {
                field = value;
                if (ChangeTracker.State != ObjectState.Added && ChangeTracker.State != ObjectState.Deleted)
                {
                    ChangeTracker.State = ObjectState.Modified;
                }
                _propertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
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
            // Created on first use, so reading State in Set never meets null.
            get { return _changeTracker ?? (_changeTracker = new ObjectChangeTracker()); }
            set { _changeTracker = value; }
        }
        private ObjectChangeTracker _changeTracker;

        [OnDeserialized]
        public void OnDeserializedMethod(StreamingContext context)
        {
            // Runs after the serializer has filled the members.
            ChangeTracker.ChangeTrackingEnabled = true;
        }
    }
}
