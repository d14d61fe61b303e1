/*
 * Change-tracked, serializable note thread. Primitive setters store only a value that differs and
 * call OnPropertyChanged, which marks the thread Modified unless it is Added or Deleted.
 * Navigation setters and the lazily created collections only raise PropertyChanged.
 * ToggleTaskAssigned adds a task, marks it Deleted or revives it through the task's own tracker,
 * and HasTask reads that state. LinkFileHeader and LinkPolicy add stubs that carry only a UID and
 * skip UIDs already linked.
 */
using System;
using System.ComponentModel;
using System.Runtime.Serialization;
using Entities.CallCenter.Classes;

namespace Entities
{
    /// <summary>
    /// A note thread on an entity: its notes (the first is the one being written), an optional task,
    /// the call it was taken on, and the items linked to it.
    /// </summary>
    [DataContract(IsReference = true)]
    [KnownType(typeof(Note))]
    [KnownType(typeof(Task))]
    [KnownType(typeof(Tag))]
    [KnownType(typeof(Policy))]
    [KnownType(typeof(FileHeader))]
    [KnownType(typeof(AcordForm))]
    [KnownType(typeof(Contact))]
    public partial class NoteHeader : IObjectWithChangeTracker, INotifyPropertyChanged
    {
        #region Primitive Properties

        /// <summary>
        /// Changing UID does not update NoteHeaderUID on notes already in Notes;
        /// PopulateLinkedItems copies it across.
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

        /// <summary>
        /// EntityUID is the key and Entity is the loaded MainEntity; neither setter updates the
        /// other.
        /// </summary>
        [DataMember]
        public Guid EntityUID
        {
            get { return _entityUID; }
            set
            {
                if (!Equals(_entityUID, value))
                {
                    _entityUID = value;
                    OnPropertyChanged("EntityUID");
                }
            }
        }
        private Guid _entityUID;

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

        /// <summary>
        /// Nullable, so a thread may have no category.
        /// </summary>
        [DataMember]
        public Guid? CategoryUID
        {
            get { return _categoryUID; }
            set
            {
                if (!Equals(_categoryUID, value))
                {
                    _categoryUID = value;
                    OnPropertyChanged("CategoryUID");
                }
            }
        }
        private Guid? _categoryUID;

        [DataMember]
        public Guid EntryUserUID
        {
            get { return _entryUserUID; }
            set
            {
                if (!Equals(_entryUserUID, value))
                {
                    _entryUserUID = value;
                    OnPropertyChanged("EntryUserUID");
                }
            }
        }
        private Guid _entryUserUID;

        [DataMember]
        public DateTime EntryStamp
        {
            get { return _entryStamp; }
            set
            {
                // DateTime equality compares ticks only, so a stamp that differs only in Kind
                // counts as unchanged.
                if (!Equals(_entryStamp, value))
                {
                    _entryStamp = value;
                    OnPropertyChanged("EntryStamp");
                }
            }
        }
        private DateTime _entryStamp;

        [DataMember]
        public bool SendToPrimary
        {
            get { return _sendToPrimary; }
            set
            {
                if (!Equals(_sendToPrimary, value))
                {
                    _sendToPrimary = value;
                    OnPropertyChanged("SendToPrimary");
                }
            }
        }
        private bool _sendToPrimary;

        [DataMember]
        public bool SendCCPrimary
        {
            get { return _sendCCPrimary; }
            set
            {
                if (!Equals(_sendCCPrimary, value))
                {
                    _sendCCPrimary = value;
                    OnPropertyChanged("SendCCPrimary");
                }
            }
        }
        private bool _sendCCPrimary;

        [DataMember]
        public string UserDetails
        {
            get { return _userDetails; }
            set
            {
                if (!Equals(_userDetails, value))
                {
                    _userDetails = value;
                    OnPropertyChanged("UserDetails");
                }
            }
        }
        private string _userDetails;

        [DataMember]
        public bool Hidden
        {
            get { return _hidden; }
            set
            {
                if (!Equals(_hidden, value))
                {
                    _hidden = value;
                    OnPropertyChanged("Hidden");
                }
            }
        }
        private bool _hidden;

        #endregion

        #region Navigation Properties

        [DataMember]
        public MainEntity Entity
        {
            get { return _entity; }
            set
            {
                // Reference comparison: setting the same MainEntity object again raises nothing,
                // and no navigation setter changes the thread's own state.
                if (!ReferenceEquals(_entity, value))
                {
                    _entity = value;
                    OnNavigationPropertyChanged("Entity");
                }
            }
        }
        private MainEntity _entity;

        /// <summary>
        /// The tracked task entity, which has a ChangeTracker; it is not a threading task.
        /// </summary>
        [DataMember]
        public Task Task
        {
            get { return _task; }
            set
            {
                if (!ReferenceEquals(_task, value))
                {
                    _task = value;
                    OnNavigationPropertyChanged("Task");
                }
            }
        }
        private Task _task;

        /// <summary>
        /// Null for a thread without call data; HasCallData reports this.
        /// </summary>
        [DataMember]
        public CallData CallData
        {
            get { return _callData; }
            set
            {
                if (!ReferenceEquals(_callData, value))
                {
                    _callData = value;
                    OnNavigationPropertyChanged("CallData");
                }
            }
        }
        private CallData _callData;

        [DataMember]
        public TrackableCollection<Note> Notes
        {
            // Created empty on first read, so callers can enumerate or Add without a null check;
            // PopulateLinkedItems and the Link methods rely on that.
            get { return _notes ?? (_notes = new TrackableCollection<Note>()); }
            set
            {
                // Replacing the whole collection only notifies. The notes in it are not pointed at
                // this header; PopulateLinkedItems does that.
                if (!ReferenceEquals(_notes, value))
                {
                    _notes = value;
                    OnNavigationPropertyChanged("Notes");
                }
            }
        }
        private TrackableCollection<Note> _notes;

        [DataMember]
        public TrackableCollection<Tag> Tags
        {
            get { return _tags ?? (_tags = new TrackableCollection<Tag>()); }
            set
            {
                if (!ReferenceEquals(_tags, value))
                {
                    _tags = value;
                    OnNavigationPropertyChanged("Tags");
                }
            }
        }
        private TrackableCollection<Tag> _tags;

        [DataMember]
        public TrackableCollection<Policy> Policies
        {
            get { return _policies ?? (_policies = new TrackableCollection<Policy>()); }
            set
            {
                if (!ReferenceEquals(_policies, value))
                {
                    _policies = value;
                    OnNavigationPropertyChanged("Policies");
                }
            }
        }
        private TrackableCollection<Policy> _policies;

        [DataMember]
        public TrackableCollection<FileHeader> FileHeaders
        {
            get { return _fileHeaders ?? (_fileHeaders = new TrackableCollection<FileHeader>()); }
            set
            {
                if (!ReferenceEquals(_fileHeaders, value))
                {
                    _fileHeaders = value;
                    OnNavigationPropertyChanged("FileHeaders");
                }
            }
        }
        private TrackableCollection<FileHeader> _fileHeaders;

        [DataMember]
        public TrackableCollection<AcordForm> AcordForms
        {
            get { return _acordForms ?? (_acordForms = new TrackableCollection<AcordForm>()); }
            set
            {
                if (!ReferenceEquals(_acordForms, value))
                {
                    _acordForms = value;
                    OnNavigationPropertyChanged("AcordForms");
                }
            }
        }
        private TrackableCollection<AcordForm> _acordForms;

        /// <summary>
        /// LinkContact adds to this collection with the same UID-only duplicate check as the Link
        /// methods below.
        /// </summary>
        [DataMember]
        public TrackableCollection<Contact> Contacts
        {
            get { return _contacts ?? (_contacts = new TrackableCollection<Contact>()); }
            set
            {
                if (!ReferenceEquals(_contacts, value))
                {
                    _contacts = value;
                    OnNavigationPropertyChanged("Contacts");
                }
            }
        }
        private TrackableCollection<Contact> _contacts;

        #endregion

        public bool HasTask
        {
            // A Deleted task still held counts as no task. AssignTask on a thread whose task is
            // Deleted therefore revives that task through ToggleTaskAssigned rather than making a
            // new one.
            get { return Task != null && Task.ChangeTracker.State != ObjectState.Deleted; }
        }

        public bool HasCallData
        {
            // Only a null check, unlike HasTask.
            get { return CallData != null; }
        }

        /// <summary>
        /// Puts a new task on the thread (assigned to nobody yet, due today), or marks the task deleted:
        /// the presenter still reads the removed task when it saves. A task marked deleted is taken back.
        /// </summary>
        public void ToggleTaskAssigned()
        {
            // Trace on a thread without a task: the first toggle creates a Task marked Added, and
            // the second calls MarkAsDeleted on it. The third calls MarkAsModified on the same
            // object, so a second Task is never created while one is held.
            if (HasTask)
            {
                // Marked rather than cleared, so Task keeps the object and HasTask turns false
                // through its state.
                Task.MarkAsDeleted();
            }
            else if (Task != null)
            {
                Task.MarkAsModified();
            }
            else
            {
                // StartDate and DueDate both take the local date with no time of day. Task holds
                // whatever MarkAsAdded returns. Unlike a new Email on a Note, the new Task gets no
                // back-reference to this thread.
                Task = new Task
                {
                    UID = Guid.NewGuid(),
                    StartDate = DateTime.Today,
                    DueDate = DateTime.Today
                }.MarkAsAdded();
            }
        }

        /// <summary>
        /// Set when the links were made by the caller, so that saving does not add others.
        /// </summary>
        [DataMember]
        public bool SuppressLinkUpdate { get; set; }

        /// <summary>
        /// Links the thread to a stored file, once.
        /// </summary>
        public void LinkFileHeader(Guid fileHeaderUID)
        {
            // Enumerable.Any is fully qualified because this file has no System.Linq using.
            // Matching is on UID only, so a second call with the same UID adds nothing, and the
            // stub carries no other data.
            if (!System.Linq.Enumerable.Any(FileHeaders, f => f.UID == fileHeaderUID))
            {
                FileHeaders.Add(new FileHeader { UID = fileHeaderUID });
            }
        }

        /// <summary>
        /// Links the thread to a policy, once.
        /// </summary>
        public void LinkPolicy(Guid policyUID)
        {
            if (!System.Linq.Enumerable.Any(Policies, p => p.UID == policyUID))
            {
                // Example: calling LinkPolicy(x) twice leaves one Policy with UID x in Policies.
                Policies.Add(new Policy { UID = policyUID });
            }
        }

        #region ChangeTracking

        private event PropertyChangedEventHandler _propertyChanged;
        private ObjectChangeTracker _changeTracker;

        [DataMember]
        public ObjectChangeTracker ChangeTracker
        {
            // Lazily created, so State is readable on new and deserialized threads alike.
            get { return _changeTracker ?? (_changeTracker = new ObjectChangeTracker()); }
            set { _changeTracker = value; }
        }

        /// <summary>
        /// A primitive change turns Unchanged into Modified; Added and Deleted are kept.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            // Example: changing Description on an Unchanged thread makes it Modified. On an Added
            // thread it stays Added, and on a Deleted one it stays Deleted.
            if (ChangeTracker.State != ObjectState.Added && ChangeTracker.State != ObjectState.Deleted)
            {
                ChangeTracker.State = ObjectState.Modified;
            }
            _propertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Called by the navigation setters: listeners learn of the new reference, but the thread's
        /// state is left alone.
        /// </summary>
        protected virtual void OnNavigationPropertyChanged(string propertyName)
        {
            _propertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Explicit implementation: subscribers reach it through INotifyPropertyChanged, and both
        /// notification methods raise the same private event.
        /// </summary>
        event PropertyChangedEventHandler INotifyPropertyChanged.PropertyChanged
        {
            add { _propertyChanged += value; }
            remove { _propertyChanged -= value; }
        }

        [OnDeserialized]
        public void OnDeserializedMethod(StreamingContext context)
        {
            // [OnDeserialized] runs once the serializer has read the members, so the thread tracks
            // edits made after it arrives.
            ChangeTracker.ChangeTrackingEnabled = true;
        }

        #endregion
    }
}
