/*
 * Holds one file header row together with display names for its related entity, folder, category
 * and users, and keeps its own change state and its FileTagsViews collection in step. Each scalar
 * setter does nothing on an equal value; otherwise it stores the value and calls
 * OnPropertyChanged, which marks the object Modified unless it is Added or Deleted and raises
 * PropertyChanged. The tag collection is wired to FixupFileTagsViews. That handler points each
 * added tag back at this header, records the change and hooks the tag's HandleCascadeDelete to
 * this header's tracker, and it undoes these steps on removal. Between OnDeserializingMethod and
 * OnDeserializedMethod all fixup is skipped, and tracking is switched on once deserialization
 * ends.
 */
namespace Entities
{
    using System;
    using System.Collections.Specialized;
    using System.ComponentModel;
    using System.ComponentModel.DataAnnotations;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    
    /// <summary>
    /// IsReference=true makes the data contract serializer keep object identity, so a tag that
    /// points back at this header is written as a reference instead of a second copy. KnownType
    /// lets the serializer accept FileTagsView instances inside FileTagsViews.
    /// </summary>
    [DataContractAttribute(IsReference=true)]
    [KnownType(typeof(FileTagsView))]
    public class FileHeadersView : IObjectWithChangeTracker, INotifyPropertyChanged
    {
        /// <summary>
        /// This property is read-only and has no DataMember, so it is not serialized. It is
        /// recomputed on each read by passing Summary to Methods.FormatStringForHtml, and setting
        /// Summary raises no change event under this name.
        /// </summary>
        public string FormattedSummary
        {
            get { return Methods.FormatStringForHtml(Summary); }
        }
        /// <summary>
        /// Gives the text form of Locked for display: false gives Unlocked and true gives Locked.
        /// It is not serialized and raises no change notification of its own.
        /// </summary>
        public string LockedStatus
        {
            get {
                if (!Locked)
                {
                    return "Unlocked";
                }
                else
                {
                    return "Locked";
                }
            }
        }
        #region Primitive Properties
    
        /// <summary>
        /// Key property. A new value is accepted while tracking is off or while the object is still
        /// Added. For a tracked object in any other state, a differing value throws. Assigning the
        /// same value returns before that check and never throws.
        /// </summary>
        [DataMember]
        public global::System.Guid UID
        {
            get
            {
                return _uID;
            }
            set
            {
                if (_uID != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'UID' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _uID = value;
                    OnPropertyChanged("UID");
                }
            }
        }
        private global::System.Guid _uID;
    
        /// <summary>
        /// Unlike UID, this Guid can change in any state. No related object is held for it here, so
        /// setting it only stores the value and goes through OnPropertyChanged.
        /// </summary>
        [DataMember]
        public global::System.Guid EntityUID
        {
            get
            {
                return _entityUID;
            }
            set
            {
                if (_entityUID != value)
                {
                    _entityUID = value;
                    OnPropertyChanged("EntityUID");
                }
            }
        }
        private global::System.Guid _entityUID;
    
        [DataMember]
        public global::System.Guid FileFolderUID
        {
            get
            {
                return _fileFolderUID;
            }
            set
            {
                if (_fileFolderUID != value)
                {
                    _fileFolderUID = value;
                    OnPropertyChanged("FileFolderUID");
                }
            }
        }
        private global::System.Guid _fileFolderUID;
    
        [DataMember]
        public string Description
        {
            get
            {
                return _description;
            }
            set
            {
                if (_description != value)
                {
                    _description = value;
                    OnPropertyChanged("Description");
                }
            }
        }
        private string _description;
    
        [DataMember]
        public bool IsDocument
        {
            get
            {
                return _isDocument;
            }
            set
            {
                if (_isDocument != value)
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
            get
            {
                return _locked;
            }
            set
            {
                if (_locked != value)
                {
                    _locked = value;
                    OnPropertyChanged("Locked");
                }
            }
        }
        private bool _locked;
    
        /// <summary>
        /// Nullable values compare with lifted !=, so null to null is a no-op. Null to 0, or 0 to
        /// null, counts as a change and marks the object Modified.
        /// </summary>
        [DataMember]
        public global::System.Nullable<int> FileState
        {
            get
            {
                return _fileState;
            }
            set
            {
                if (_fileState != value)
                {
                    _fileState = value;
                    OnPropertyChanged("FileState");
                }
            }
        }
        private global::System.Nullable<int> _fileState;
    
        [DataMember]
        public global::System.Nullable<global::System.Guid> UserUID
        {
            get
            {
                return _userUID;
            }
            set
            {
                if (_userUID != value)
                {
                    _userUID = value;
                    OnPropertyChanged("UserUID");
                }
            }
        }
        private global::System.Nullable<global::System.Guid> _userUID;
    
        [DataMember]
        public int FileSize
        {
            get
            {
                return _fileSize;
            }
            set
            {
                if (_fileSize != value)
                {
                    _fileSize = value;
                    OnPropertyChanged("FileSize");
                }
            }
        }
        private int _fileSize;
    
        [DataMember]
        public string FileType
        {
            get
            {
                return _fileType;
            }
            set
            {
                if (_fileType != value)
                {
                    _fileType = value;
                    OnPropertyChanged("FileType");
                }
            }
        }
        private string _fileType;
    
        [DataMember]
        public global::System.Nullable<int> PageCount
        {
            get
            {
                return _pageCount;
            }
            set
            {
                if (_pageCount != value)
                {
                    _pageCount = value;
                    OnPropertyChanged("PageCount");
                }
            }
        }
        private global::System.Nullable<int> _pageCount;
    
        /// <summary>
        /// Raw text behind FormattedSummary. A change here notifies only under the name Summary, so
        /// views bound to FormattedSummary have to refresh on that name.
        /// </summary>
        [DataMember]
        public string Summary
        {
            get
            {
                return _summary;
            }
            set
            {
                if (_summary != value)
                {
                    _summary = value;
                    OnPropertyChanged("Summary");
                }
            }
        }
        private string _summary;
    
        [DataMember]
        public global::System.Nullable<global::System.Guid> CategoryUID
        {
            get
            {
                return _categoryUID;
            }
            set
            {
                if (_categoryUID != value)
                {
                    _categoryUID = value;
                    OnPropertyChanged("CategoryUID");
                }
            }
        }
        private global::System.Nullable<global::System.Guid> _categoryUID;
    
        [DataMember]
        public string CategoryDisplayName
        {
            get
            {
                return _categoryDisplayName;
            }
            set
            {
                if (_categoryDisplayName != value)
                {
                    _categoryDisplayName = value;
                    OnPropertyChanged("CategoryDisplayName");
                }
            }
        }
        private string _categoryDisplayName;
    
        [DataMember]
        public string EntityDisplayName
        {
            get
            {
                return _entityDisplayName;
            }
            set
            {
                if (_entityDisplayName != value)
                {
                    _entityDisplayName = value;
                    OnPropertyChanged("EntityDisplayName");
                }
            }
        }
        private string _entityDisplayName;
    
        [DataMember]
        public string FileFolderDisplayName
        {
            get
            {
                return _fileFolderDisplayName;
            }
            set
            {
                if (_fileFolderDisplayName != value)
                {
                    _fileFolderDisplayName = value;
                    OnPropertyChanged("FileFolderDisplayName");
                }
            }
        }
        private string _fileFolderDisplayName;
    
        /// <summary>
        /// EntryStamp and ChangeStamp are plain values set by the caller; nothing in this class
        /// updates them when other properties change.
        /// </summary>
        [DataMember]
        public global::System.DateTime EntryStamp
        {
            get
            {
                return _entryStamp;
            }
            set
            {
                if (_entryStamp != value)
                {
                    _entryStamp = value;
                    OnPropertyChanged("EntryStamp");
                }
            }
        }
        private global::System.DateTime _entryStamp;
    
        [DataMember]
        public global::System.DateTime ChangeStamp
        {
            get
            {
                return _changeStamp;
            }
            set
            {
                if (_changeStamp != value)
                {
                    _changeStamp = value;
                    OnPropertyChanged("ChangeStamp");
                }
            }
        }
        private global::System.DateTime _changeStamp;
    
        [DataMember]
        public global::System.Nullable<global::System.Guid> PolicyUID
        {
            get
            {
                return _policyUID;
            }
            set
            {
                if (_policyUID != value)
                {
                    _policyUID = value;
                    OnPropertyChanged("PolicyUID");
                }
            }
        }
        private global::System.Nullable<global::System.Guid> _policyUID;
    
        [DataMember]
        public string EntryUserDisplayName
        {
            get
            {
                return _entryUserDisplayName;
            }
            set
            {
                if (_entryUserDisplayName != value)
                {
                    _entryUserDisplayName = value;
                    OnPropertyChanged("EntryUserDisplayName");
                }
            }
        }
        private string _entryUserDisplayName;
    
        [DataMember]
        public string ChangeUserDisplayName
        {
            get
            {
                return _changeUserDisplayName;
            }
            set
            {
                if (_changeUserDisplayName != value)
                {
                    _changeUserDisplayName = value;
                    OnPropertyChanged("ChangeUserDisplayName");
                }
            }
        }
        private string _changeUserDisplayName;

        #endregion

        #region Navigation Properties
    
        /// <summary>
        /// Created lazily on first read, so callers never see null. The new collection is hooked to
        /// FixupFileTagsViews before any item can be added, so every later Add or Remove goes
        /// through the fixup.
        /// </summary>
        [DataMember]
        public TrackableCollection<FileTagsView> FileTagsViews
        {
            get
            {
                if (_fileTagsViews == null)
                {
                    _fileTagsViews = new TrackableCollection<FileTagsView>();
                    _fileTagsViews.CollectionChanged += FixupFileTagsViews;
                }
                return _fileTagsViews;
            }
            set
            {
                // Replacing the collection is allowed only while tracking is off. With tracking
                // on, a different instance throws, while assigning the same instance is silently
                // ignored.
                if (!ReferenceEquals(_fileTagsViews, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    // Handlers are moved from the old collection and its items to the new one, so
                    // old items stop reacting to this header's state changes and new items start.
                    // Items of the new collection are not passed through FixupFileTagsViews, so
                    // their back-references stay as they are.
                    if (_fileTagsViews != null)
                    {
                        _fileTagsViews.CollectionChanged -= FixupFileTagsViews;
                        foreach (var item in _fileTagsViews)
                        {
                            ChangeTracker.ObjectStateChanging -= item.HandleCascadeDelete;
                        }
                    }
                    _fileTagsViews = value;
                    if (_fileTagsViews != null)
                    {
                        _fileTagsViews.CollectionChanged += FixupFileTagsViews;
                        foreach (var item in _fileTagsViews)
                        {
                            ChangeTracker.ObjectStateChanging += item.HandleCascadeDelete;
                        }
                    }
                    // Uses OnNavigationPropertyChanged, so swapping the collection raises
                    // PropertyChanged but does not mark the header Modified.
                    OnNavigationPropertyChanged("FileTagsViews");
                }
            }
        }
        private TrackableCollection<FileTagsView> _fileTagsViews;

        #endregion
        #region ChangeTracking
    
        /// <summary>
        /// Shared by all scalar setters. Any state other than Added or Deleted becomes Modified.
        /// Added stays Added, and Deleted stays Deleted, so an edit does not pull a deleted object
        /// back. Reading ChangeTracker here creates a tracker if none exists.
        /// </summary>
        protected virtual void OnPropertyChanged(String propertyName)
        {
            if (ChangeTracker.State != ObjectState.Added && ChangeTracker.State != ObjectState.Deleted)
            {
                ChangeTracker.State = ObjectState.Modified;
            }
            if (_propertyChanged != null)
            {
                _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// Navigation changes only notify listeners; their effect on the change log is recorded by
        /// the fixup code instead.
        /// </summary>
        protected virtual void OnNavigationPropertyChanged(String propertyName)
        {
            if (_propertyChanged != null)
            {
                _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// Explicit interface implementation, so subscribers must go through an
        /// INotifyPropertyChanged reference. The backing delegate is private, so only this class
        /// can raise it.
        /// </summary>
        event PropertyChangedEventHandler INotifyPropertyChanged.PropertyChanged
        {
            add { _propertyChanged += value; }
            remove { _propertyChanged -= value; }
        }
        private event PropertyChangedEventHandler _propertyChanged;
        private ObjectChangeTracker _changeTracker;
    
        /// <summary>
        /// Serialized with the entity, so its state and recorded changes travel with it. The getter
        /// creates an empty tracker on demand, so ChangeTracker is never null when read.
        /// </summary>
        [DataMember]
        public ObjectChangeTracker ChangeTracker
        {
            get
            {
                if (_changeTracker == null)
                {
                    _changeTracker = new ObjectChangeTracker();
                    _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
                }
                return _changeTracker;
            }
            // Moves the HandleObjectStateChanging subscription from the old tracker to the new
            // one, so delete handling follows whichever tracker is current. Null is accepted, and
            // the next read then creates a fresh tracker.
            set 
            {
                if(_changeTracker != null)
                {
                    _changeTracker.ObjectStateChanging -= HandleObjectStateChanging;
                }
                _changeTracker = value;
                if(_changeTracker != null)
                {
                    _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
                }
            }
        }
    
        /// <summary>
        /// When this header is about to become Deleted, its tag collection is cleared through
        /// ClearNavigationProperties. Other state changes are ignored here.
        /// </summary>
        private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
        {
            if (e.NewState == ObjectState.Deleted)
            {
                ClearNavigationProperties();
            }
        }
    
        /// <summary>
        /// True only between the two serialization callbacks below. FixupFileTagsViews checks it so
        /// that the serializer filling the collection neither sets back-references nor records
        /// changes.
        /// </summary>
        protected bool IsDeserializing { get; private set; }
    
        [OnDeserializing]
        public void OnDeserializingMethod(StreamingContext context)
        {
            IsDeserializing = true;
        }
    
        /// <summary>
        /// Runs after all members are set. Tracking is enabled only here, so the loaded values do
        /// not count as edits, and changes are recorded from this point on.
        /// </summary>
        [OnDeserialized]
        public void OnDeserializedMethod(StreamingContext context)
        {
            IsDeserializing = false;
            ChangeTracker.ChangeTrackingEnabled = true;
        }
    
        /// <summary>
        /// Virtual, so a subclass can clear further associations. It reads FileTagsViews through
        /// the property, so a null collection is first created and then cleared rather than
        /// dereferenced.
        /// </summary>
        protected virtual void ClearNavigationProperties()
        {
            FileTagsViews.Clear();
        }

        #endregion
        #region Association Fixup
    
        /// <summary>
        /// Keeps both ends of the header-to-tag link and the change log consistent for every change
        /// to the tag collection.
        /// </summary>
        private void FixupFileTagsViews(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            // For added items, the back-reference is set first. If this header is tracked, an
            // untracked tag is then started and the addition is recorded under FileTagsViews. The
            // cascade-delete hook is attached even when tracking is off, so later state changes of
            // the header still reach the tag.
            if (e.NewItems != null)
            {
                foreach (FileTagsView item in e.NewItems)
                {
                    item.FileHeadersView = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (item.ChangeTracker.ChangeTrackingEnabled == false)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("FileTagsViews", item);
                    }
                    ChangeTracker.ObjectStateChanging += item.HandleCascadeDelete;
                }
            }
    
            // For removed items, the back-reference is cleared only if it still points here, so a
            // tag already moved to another header keeps its new owner.
            if (e.OldItems != null)
            {
                foreach (FileTagsView item in e.OldItems)
                {
                    if (ReferenceEquals(item.FileHeadersView, this))
                    {
                        item.FileHeadersView = null;
                    }
                    // With tracking on, the removal is recorded, and a tag in any state other than
                    // Added is marked deleted. A tag still in the Added state is not marked.
                    if (ChangeTracker.ChangeTrackingEnabled) 
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("FileTagsViews", item);
                        if (item.ChangeTracker.State != ObjectState.Added)
                        {
                            item.MarkAsDeleted();
                        }
                    }
                    // Detached in every case, so a removed tag no longer receives this header's
                    // state changes.
                    ChangeTracker.ObjectStateChanging -= item.HandleCascadeDelete;
                }
            }
        }

        #endregion
    }
}
