/*
 * Holds an appointment and its shared users with change tracking. Primitive setters go through
 * Set, which stores only a value that differs by Equals and then calls OnPropertyChanged, which
 * marks the tracker Modified unless it is Added or Deleted. UID is guarded as a key: while
 * tracking is on it may change only in the Added state. Users added to AppointmentUsers are fixed
 * up to point back at this appointment, copy its UID and, when tracking is on, are tracked and
 * recorded as collection additions.
 */
using System;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Runtime.Serialization;

namespace Entities.Appointments
{
    /// <summary>
    /// An appointment of the scheduler; the DX* columns hold what the scheduler keeps as XML or
    /// numbers (resources, recurrence, reminders, label, status, type). Each user it is shared
    /// with has an AppointmentUser.
    /// </summary>
    [DataContract(IsReference = true)]
    [KnownType(typeof(AppointmentUser))]
    public class Appointment : IObjectWithChangeTracker, INotifyPropertyChanged
    {
        #region Primitive Properties

        [DataMember]
        public Guid UID
        {
            get { return _uID; }
            set
            {
                // Guids are compared with !=, so assigning the same key never reaches the guard
                // and never throws.
                if (_uID != value)
                {
                    // Example: a deserialized appointment has tracking on and is usually
                    // Unchanged, so changing its UID throws. A new object with tracking off, or
                    // one in the Added state, may take a new key.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'UID' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _uID = value;
                    OnPropertyChanged("UID");
                }
            }
        }
        private Guid _uID;

        /// <summary>
        /// Every field below uses Set, so the equality check and state rule apply to all of them in
        /// the same way.
        /// </summary>
        [DataMember] public string Description { get { return _description; } set { Set(ref _description, value, "Description"); } }
        private string _description;

        [DataMember] public string Note { get { return _note; } set { Set(ref _note, value, "Note"); } }
        private string _note;

        [DataMember] public string Location { get { return _location; } set { Set(ref _location, value, "Location"); } }
        private string _location;

        [DataMember] public DateTime StartDateTime { get { return _startDateTime; } set { Set(ref _startDateTime, value, "StartDateTime"); } }
        private DateTime _startDateTime;

        [DataMember] public DateTime EndDateTime { get { return _endDateTime; } set { Set(ref _endDateTime, value, "EndDateTime"); } }
        private DateTime _endDateTime;

        [DataMember] public bool AllDay { get { return _allDay; } set { Set(ref _allDay, value, "AllDay"); } }
        private bool _allDay;

        /// <summary>
        /// The label, status and type are integer codes stored exactly as given; this class does
        /// not check their range.
        /// </summary>
        [DataMember] public int DXLabel { get { return _dXLabel; } set { Set(ref _dXLabel, value, "DXLabel"); } }
        private int _dXLabel;

        [DataMember] public int DXStatus { get { return _dXStatus; } set { Set(ref _dXStatus, value, "DXStatus"); } }
        private int _dXStatus;

        [DataMember] public int DXType { get { return _dXType; } set { Set(ref _dXType, value, "DXType"); } }
        private int _dXType;

        /// <summary>
        /// Recurrences, reminders and resources are stored as opaque strings; this class does not
        /// parse them.
        /// </summary>
        [DataMember] public string DXRecurrences { get { return _dXRecurrences; } set { Set(ref _dXRecurrences, value, "DXRecurrences"); } }
        private string _dXRecurrences;

        [DataMember] public string DXReminders { get { return _dXReminders; } set { Set(ref _dXReminders, value, "DXReminders"); } }
        private string _dXReminders;

        [DataMember] public string DXResources { get { return _dXResources; } set { Set(ref _dXResources, value, "DXResources"); } }
        private string _dXResources;

        /// <summary>
        /// Null means the appointment is tied to no entity; Equals on two nulls is true, so
        /// clearing it again changes nothing.
        /// </summary>
        [DataMember] public Guid? EntityUID { get { return _entityUID; } set { Set(ref _entityUID, value, "EntityUID"); } }
        private Guid? _entityUID;

        [DataMember] public Guid? UserUID { get { return _userUID; } set { Set(ref _userUID, value, "UserUID"); } }
        private Guid? _userUID;

        /// <summary>The Outlook EntryID of the item this appointment is linked to.</summary>
        [DataMember] public string OutlookID { get { return _outlookID; } set { Set(ref _outlookID, value, "OutlookID"); } }
        private string _outlookID;

        /// <summary>
        /// A plain tracked field; no code in this class stamps it, so it changes only when it is
        /// assigned.
        /// </summary>
        [DataMember] public DateTime? LastModified { get { return _lastModified; } set { Set(ref _lastModified, value, "LastModified"); } }
        private DateTime? _lastModified;

        /// <summary>Set on a record that came in from Outlook, so the save links it to the item's existing record.</summary>
        [DataMember] public bool FromOutlook { get; set; }

        #endregion

        #region Navigation Properties

        [DataMember]
        public TrackableCollection<AppointmentUser> AppointmentUsers
        {
            get
            {
                // The fixup handler is attached only when the getter creates the collection, so
                // each item added after that is fixed up.
                if (_appointmentUsers == null)
                {
                    _appointmentUsers = new TrackableCollection<AppointmentUser>();
                    _appointmentUsers.CollectionChanged += FixupAppointmentUsers;
                }
                return _appointmentUsers;
            }
            // A collection assigned here is stored as given, without a handler being attached and
            // without any event or state change.
            set { _appointmentUsers = value; }
        }
        private TrackableCollection<AppointmentUser> _appointmentUsers;

        #endregion

        #region ChangeTracking

        /// <summary>
        /// Static Equals handles the nullable and boxed values, so null to null and equal dates are
        /// ignored.
        /// </summary>
        private void Set<T>(ref T field, T value, string propertyName)
        {
            if (!Equals(field, value))
            {
                field = value;
                OnPropertyChanged(propertyName);
            }
        }

        protected virtual void OnPropertyChanged(string propertyName)
        {
            // A real change makes an Unchanged appointment Modified; Added and Deleted are left as
            // they are.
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

        /// <summary>
        /// Created lazily, so the key guard and Set can read the tracker even before one was
        /// assigned.
        /// </summary>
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
            // Enables tracking on the deserialized copy; from then on the UID guard applies unless
            // the state is Added.
            ChangeTracker.ChangeTrackingEnabled = true;
        }

        #endregion

        #region Association Fixup

        /// <summary>
        /// Handles additions only. A removal or a reset carries no NewItems, so it returns early
        /// and removed users are left unchanged.
        /// </summary>
        private void FixupAppointmentUsers(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.NewItems == null)
            {
                return;
            }
            foreach (AppointmentUser item in e.NewItems)
            {
                // The back-reference and the AppointmentUID are set together. The key is copied at
                // the time of the add, so a later change to UID does not update users added before
                // it.
                item.Appointment = this;
                item.AppointmentUID = UID;
                if (ChangeTracker.ChangeTrackingEnabled)
                {
                    // A user that is not yet tracked is started before it is recorded, so its own
                    // later edits are tracked as well.
                    if (!item.ChangeTracker.ChangeTrackingEnabled)
                    {
                        item.StartTracking();
                    }
                    // Only recorded while this appointment tracks changes; with tracking off, the
                    // user is linked but no addition is recorded.
                    ChangeTracker.RecordAdditionToCollectionProperties("AppointmentUsers", item);
                }
            }
        }

        #endregion
    }
}
