/*
 * Holds a file-center folder's identity, optional parent link, display and type strings and three
 * permission flags as a data contract, together with its linked users. Each primitive setter
 * compares the old and new values with object.Equals. Only on a real change does it store the
 * value and call OnPropertyChanged, which updates the shared ChangeTracker state and raises
 * PropertyChanged. The user collection and the tracker are created lazily on first read, so their
 * getters never return null. OnDeserializedMethod turns tracking on once the serializer has filled
 * the object.
 */
using System;
using System.ComponentModel;
using System.Runtime.Serialization;

namespace Entities
{
    /// <summary>
    /// A cabinet or folder of the file center. The flags tell whether it takes files, sub-folders
    /// and can be moved; UserFolders lists the users that may see it.
    /// </summary>
    [DataContract(IsReference = true)]
    [KnownType(typeof(UserFolder))]
    public class FileFolder : IObjectWithChangeTracker, INotifyPropertyChanged
    {
        #region Primitive Properties

        [DataMember]
        public Guid UID
        {
            get { return _uID; }
            // object.Equals compares the boxed values, so assigning the same Guid again raises
            // nothing and leaves the tracker state as it is.
            set { if (!Equals(_uID, value)) { _uID = value; OnPropertyChanged("UID"); } }
        }
        private Guid _uID;

        [DataMember]
        public Guid? ParentUID
        {
            get { return _parentUID; }
            // For the nullable parent, null against null counts as equal, while going from a value
            // to null is a change and marks an Unchanged folder Modified.
            set { if (!Equals(_parentUID, value)) { _parentUID = value; OnPropertyChanged("ParentUID"); } }
        }
        private Guid? _parentUID;

        [DataMember]
        public string DisplayName
        {
            get { return _displayName; }
            // String values are compared by content, so assigning an equal string is a no-op.
            set { if (!Equals(_displayName, value)) { _displayName = value; OnPropertyChanged("DisplayName"); } }
        }
        private string _displayName;

        [DataMember]
        public string FolderType
        {
            get { return _folderType; }
            set { if (!Equals(_folderType, value)) { _folderType = value; OnPropertyChanged("FolderType"); } }
        }
        private string _folderType;

        [DataMember]
        public string EntityType
        {
            get { return _entityType; }
            set { if (!Equals(_entityType, value)) { _entityType = value; OnPropertyChanged("EntityType"); } }
        }
        private string _entityType;

        [DataMember]
        public bool AllowFiles
        {
            get { return _allowFiles; }
            set { if (!Equals(_allowFiles, value)) { _allowFiles = value; OnPropertyChanged("AllowFiles"); } }
        }
        private bool _allowFiles;

        [DataMember]
        public bool AllowChildren
        {
            get { return _allowChildren; }
            set { if (!Equals(_allowChildren, value)) { _allowChildren = value; OnPropertyChanged("AllowChildren"); } }
        }
        private bool _allowChildren;

        [DataMember]
        public bool AllowRelocate
        {
            get { return _allowRelocate; }
            set { if (!Equals(_allowRelocate, value)) { _allowRelocate = value; OnPropertyChanged("AllowRelocate"); } }
        }
        private bool _allowRelocate;

        #endregion

        #region Navigation Properties

        [DataMember]
        public TrackableCollection<UserFolder> UserFolders
        {
            // Built on first read and kept. If null is assigned through the setter, the field is
            // cleared and the next read creates a fresh empty collection.
            get { return _userFolders ?? (_userFolders = new TrackableCollection<UserFolder>()); }
            set { _userFolders = value; }
        }
        private TrackableCollection<UserFolder> _userFolders;

        #endregion

        #region ChangeTracking

        private ObjectChangeTracker _changeTracker;

        [DataMember]
        public ObjectChangeTracker ChangeTracker
        {
            // Created lazily so that OnPropertyChanged can always read State. A tracker assigned
            // during deserialization simply replaces the field.
            get { return _changeTracker ?? (_changeTracker = new ObjectChangeTracker()); }
            set { _changeTracker = value; }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// A change turns Unchanged into Modified; Added and Deleted are kept.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            // Example: a folder loaded as Unchanged becomes Modified when DisplayName changes,
            // while an Added or Deleted folder keeps its state.
            if (ChangeTracker.State != ObjectState.Added && ChangeTracker.State != ObjectState.Deleted)
            {
                ChangeTracker.State = ObjectState.Modified;
            }
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        [OnDeserialized]
        public void OnDeserializedMethod(StreamingContext context)
        {
            // This runs after the members are read, so tracking is enabled on whichever tracker
            // the object holds at that point.
            ChangeTracker.ChangeTrackingEnabled = true;
        }

        #endregion
    }
}
