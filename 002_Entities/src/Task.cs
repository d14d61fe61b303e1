/*
 * Holds a task's dates, progress, status, priority, privacy and assigned resources as a
 * self-tracking entity. Primitive setters compare with object.Equals, store a new value and call
 * OnPropertyChanged, which marks the task Modified unless it is Added or Deleted before raising
 * PropertyChanged. Replacing TaskResources only raises the event. The other part of this partial
 * class adds CreatedByUID as a plain property that bypasses this tracking, and tracking is enabled
 * when deserialization ends.
 */
using System;
using System.ComponentModel;
using System.Runtime.Serialization;

namespace Entities
{
    /// <summary>
    /// The task a note thread carries: dates, status and the users it is assigned to.
    /// </summary>
    [DataContract(IsReference = true)]
    [KnownType(typeof(TaskResource))]
    public partial class Task : IObjectWithChangeTracker, INotifyPropertyChanged
    {
        #region Primitive Properties

        /// <summary>
        /// No key guard: the UID can be replaced in any state, which marks the task Modified unless
        /// it is Added or Deleted.
        /// </summary>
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
        public Guid PrimaryUserUID
        {
            get { return _primaryUserUID; }
            set
            {
                if (!Equals(_primaryUserUID, value))
                {
                    _primaryUserUID = value;
                    OnPropertyChanged("PrimaryUserUID");
                }
            }
        }
        private Guid _primaryUserUID;

        /// <summary>
        /// Equals on boxed nullables treats two nulls as equal and compares DateTime by ticks
        /// alone, so the same ticks with a different Kind count as no change.
        /// </summary>
        [DataMember]
        public DateTime? StartDate
        {
            get { return _startDate; }
            set
            {
                if (!Equals(_startDate, value))
                {
                    _startDate = value;
                    OnPropertyChanged("StartDate");
                }
            }
        }
        private DateTime? _startDate;

        [DataMember]
        public DateTime? DueDate
        {
            get { return _dueDate; }
            set
            {
                if (!Equals(_dueDate, value))
                {
                    _dueDate = value;
                    OnPropertyChanged("DueDate");
                }
            }
        }
        private DateTime? _dueDate;

        [DataMember]
        public DateTime? CompletionDate
        {
            get { return _completionDate; }
            set
            {
                if (!Equals(_completionDate, value))
                {
                    _completionDate = value;
                    OnPropertyChanged("CompletionDate");
                }
            }
        }
        private DateTime? _completionDate;

        /// <summary>
        /// Any int is stored, since the setter checks no range: 150 or -5 are kept as given.
        /// </summary>
        [DataMember]
        public int PercentComplete
        {
            get { return _percentComplete; }
            set
            {
                if (!Equals(_percentComplete, value))
                {
                    _percentComplete = value;
                    OnPropertyChanged("PercentComplete");
                }
            }
        }
        private int _percentComplete;

        [DataMember]
        public string Status
        {
            get { return _status; }
            set
            {
                if (!Equals(_status, value))
                {
                    _status = value;
                    OnPropertyChanged("Status");
                }
            }
        }
        /// <summary>
        /// The initializer sets the field directly, so a new task starts with this status without
        /// calling OnPropertyChanged. The data contract serializer does not run initializers, so a
        /// deserialized task takes its status only from the data.
        /// </summary>
        private string _status = "NS";

        [DataMember]
        public string Priority
        {
            get { return _priority; }
            set
            {
                if (!Equals(_priority, value))
                {
                    _priority = value;
                    OnPropertyChanged("Priority");
                }
            }
        }
        /// <summary>
        /// Like Status, this default is set on the field and raises nothing.
        /// </summary>
        private string _priority = "N";

        [DataMember]
        public bool IsPrivate
        {
            get { return _isPrivate; }
            set
            {
                if (!Equals(_isPrivate, value))
                {
                    _isPrivate = value;
                    OnPropertyChanged("IsPrivate");
                }
            }
        }
        private bool _isPrivate;

        #endregion

        #region Navigation Properties

        /// <summary>
        /// Never returns null: a missing or null-set collection is recreated on read.
        /// TrackableCollection skips items it already holds, and assigning a different instance
        /// raises TaskResources without changing the task's state.
        /// </summary>
        [DataMember]
        public TrackableCollection<TaskResource> TaskResources
        {
            get { return _taskResources ?? (_taskResources = new TrackableCollection<TaskResource>()); }
            set
            {
                if (!ReferenceEquals(_taskResources, value))
                {
                    _taskResources = value;
                    OnNavigationPropertyChanged("TaskResources");
                }
            }
        }
        private TrackableCollection<TaskResource> _taskResources;

        #endregion

        #region ChangeTracking

        private event PropertyChangedEventHandler _propertyChanged;
        private ObjectChangeTracker _changeTracker;

        [DataMember]
        public ObjectChangeTracker ChangeTracker
        {
            // Created on first read, so every setter has a tracker to update; a null assignment
            // yields a fresh one on the next read.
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
        /// Unlike OnPropertyChanged, this leaves the state alone, so swapping the resource
        /// collection does not mark the task Modified.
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

        /// <summary>
        /// Runs once all members are read and only switches tracking on; this class has no
        /// OnDeserializing hook.
        /// </summary>
        [OnDeserialized]
        public void OnDeserializedMethod(StreamingContext context)
        {
            ChangeTracker.ChangeTrackingEnabled = true;
        }

        #endregion
    }
}
