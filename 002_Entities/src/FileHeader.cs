/*
 * Describes one stored file tied to an entity and a folder by UID, with optional policy and
 * category links and with tag, note-header, content and entity references, all serialized as
 * data-contract members. Primitive setters store a value only when object.Equals reports a
 * difference, then call OnPropertyChanged. That method moves the tracker to Modified unless it is
 * Added or Deleted and raises the notification. Navigation changes go through
 * OnNavigationPropertyChanged instead, which notifies but leaves the state alone. Collections, the
 * content object and the tracker are built on first read, and OnDeserializedMethod enables
 * tracking once deserialization completes.
 */
using System;
using System.ComponentModel;
using System.Runtime.Serialization;

namespace Entities
{
    /// <summary>
    /// A stored file (document or attachment) of an entity, with its tags.
    /// </summary>
    [DataContract(IsReference = true)]
    [KnownType(typeof(Tag))]
    [KnownType(typeof(NoteHeader))]
    public partial class FileHeader : IObjectWithChangeTracker, INotifyPropertyChanged
    {
        #region Primitive Properties

        [DataMember]
        public Guid UID
        {
            get { return _uID; }
            set
            {
                // Assigning the same Guid again is a no-op: no event fires and the state does not
                // change.
                if (!Equals(_uID, value))
                {
                    _uID = value;
                    OnPropertyChanged("UID");
                }
            }
        }
        private Guid _uID;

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

        [DataMember]
        public Guid FileFolderUID
        {
            get { return _fileFolderUID; }
            set
            {
                // Unlike PolicyUID and CategoryUID, this folder link is not nullable, so it cannot
                // be cleared by assigning null.
                if (!Equals(_fileFolderUID, value))
                {
                    _fileFolderUID = value;
                    OnPropertyChanged("FileFolderUID");
                }
            }
        }
        private Guid _fileFolderUID;

        [DataMember]
        public string Summary
        {
            get { return _summary; }
            set
            {
                if (!Equals(_summary, value))
                {
                    _summary = value;
                    OnPropertyChanged("Summary");
                }
            }
        }
        private string _summary;

        [DataMember]
        public bool IsDocument
        {
            get { return _isDocument; }
            set
            {
                if (!Equals(_isDocument, value))
                {
                    _isDocument = value;
                    OnPropertyChanged("IsDocument");
                }
            }
        }
        private bool _isDocument;

        [DataMember]
        public bool Locked
        {
            get { return _locked; }
            set
            {
                // Toggling Locked counts as a primitive edit and marks an Unchanged header
                // Modified.
                if (!Equals(_locked, value))
                {
                    _locked = value;
                    OnPropertyChanged("Locked");
                }
            }
        }
        private bool _locked;

        [DataMember]
        public Guid? PolicyUID
        {
            get { return _policyUID; }
            set
            {
                // For the nullable links, going from null to a value or back is a change, but null
                // to null is not.
                if (!Equals(_policyUID, value))
                {
                    _policyUID = value;
                    OnPropertyChanged("PolicyUID");
                }
            }
        }
        private Guid? _policyUID;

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

        #endregion

        #region Navigation Properties

        [DataMember]
        public TrackableCollection<Tag> Tags
        {
            // Created on first read, so callers can add tags without first assigning a collection.
            get { return _tags ?? (_tags = new TrackableCollection<Tag>()); }
            set
            {
                // This compares references, not contents. A different collection holding the same
                // tags still notifies, while the same instance does nothing.
                if (!ReferenceEquals(_tags, value))
                {
                    _tags = value;
                    // Replacing the collection raises a notification but, unlike a primitive edit,
                    // does not move the tracker to Modified.
                    OnNavigationPropertyChanged("Tags");
                }
            }
        }
        private TrackableCollection<Tag> _tags;

        /// <summary>The stored file itself: its bytes, name, type and size.</summary>
        [DataMember]
        public FileContent File
        {
            // Built on first read, so a header created in code always exposes a FileContent that
            // can be filled in.
            get { return _file ?? (_file = new FileContent()); }
            set { _file = value; }
        }
        private FileContent _file;

        [DataMember]
        public MainEntity Entity { get; set; }

        [DataMember]
        public TrackableCollection<NoteHeader> NoteHeaders
        {
            get { return _noteHeaders ?? (_noteHeaders = new TrackableCollection<NoteHeader>()); }
            set { _noteHeaders = value; }
        }
        private TrackableCollection<NoteHeader> _noteHeaders;

        #endregion

        #region ChangeTracking

        /// <summary>
        /// Backing delegate for the public PropertyChanged event; its add and remove accessors
        /// forward here, and both notification helpers invoke this field.
        /// </summary>
        private event PropertyChangedEventHandler _propertyChanged;
        private ObjectChangeTracker _changeTracker;

        [DataMember]
        public ObjectChangeTracker ChangeTracker
        {
            get { return _changeTracker ?? (_changeTracker = new ObjectChangeTracker()); }
            set { _changeTracker = value; }
        }

        /// <summary>
        /// A primitive change turns Unchanged into Modified; Added and Deleted are kept.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            // Example: an Unchanged header whose Summary is edited becomes Modified, while a
            // header already marked Added stays Added.
            if (ChangeTracker.State != ObjectState.Added && ChangeTracker.State != ObjectState.Deleted)
            {
                ChangeTracker.State = ObjectState.Modified;
            }
            _propertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        protected virtual void OnNavigationPropertyChanged(string propertyName)
        {
            // No state change happens here, so swapping a reference alone does not make a header
            // Modified.
            _propertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        public event PropertyChangedEventHandler PropertyChanged
        {
            add { _propertyChanged += value; }
            remove { _propertyChanged -= value; }
        }

        [OnDeserialized]
        public void OnDeserializedMethod(StreamingContext context)
        {
            // Runs once the serializer has filled the members, so any edits from here on are
            // tracked.
            ChangeTracker.ChangeTrackingEnabled = true;
        }

        #endregion
    }
}
