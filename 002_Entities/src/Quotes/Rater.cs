/*
 * Holds a comparative rater as a self-tracking entity, keyed by its string Code, with the
 * UserRaters collection linking it to users. Adding to or removing from UserRaters runs
 * FixupUserRaters, which sets or clears each item's Rater back reference and, while tracking is
 * on, records the change under the collection name. Primitive setters mark the object Modified
 * through OnPropertyChanged, while collection changes leave the state alone. Fixups are skipped
 * during deserialization, and tracking is switched on when it ends.
 */
using System;
using System.Collections.Specialized;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;

namespace Entities.Quotes
{
    /// <summary>
    /// A comparative rater, keyed by its code, and the users' logins to it.
    /// </summary>
    [DataContract(IsReference = true)]
    [KnownType(typeof(UserRater))]
    public class Rater : IObjectWithChangeTracker, INotifyPropertyChanged
    {
        #region Primitive Properties

        /// <summary>
        /// Key property. Comparing strings with != compares their text, so assigning an equal
        /// string, or null over null, returns at once. A new value throws once tracking is on,
        /// unless the object is Added.
        /// </summary>
        [DataMember]
        [Required]
        public string Code
        {
            get { return _code; }
            set
            {
                if (_code != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'Code' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _code = value;
                    OnPropertyChanged("Code");
                }
            }
        }
        private string _code;


        /// <summary>
        /// Plain tracked property with no key rule: any change marks the object Modified.
        /// </summary>
        [DataMember]
        public string DisplayName
        {
            get { return _displayName; }
            set
            {
                if (_displayName != value)
                {
                    _displayName = value;
                    OnPropertyChanged("DisplayName");
                }
            }
        }
        private string _displayName;

        [DataMember]
        public bool HasExternalEXE
        {
            get { return _hasExternalEXE; }
            set
            {
                if (_hasExternalEXE != value)
                {
                    _hasExternalEXE = value;
                    OnPropertyChanged("HasExternalEXE");
                }
            }
        }
        private bool _hasExternalEXE;
        #endregion

        #region Navigation Properties

        [DataMember]
        public TrackableCollection<UserRater> UserRaters
        {
            get
            {
                // Created on first read and hooked to FixupUserRaters at once, so adds and removes
                // on a never-assigned collection are fixed up too.
                if (_userRaters == null)
                {
                    _userRaters = new TrackableCollection<UserRater>();
                    _userRaters.CollectionChanged += FixupUserRaters;
                }
                return _userRaters;
            }
            set
            {
                if (!ReferenceEquals(_userRaters, value))
                {
                    // Replacing the collection raises no CollectionChanged and so records nothing.
                    // With tracking on it throws, and changes must go through Add and Remove. The
                    // new items' Rater back references are not set by this swap.
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_userRaters != null)
                    {
                        _userRaters.CollectionChanged -= FixupUserRaters;
                    }
                    _userRaters = value;
                    if (_userRaters != null)
                    {
                        _userRaters.CollectionChanged += FixupUserRaters;
                    }
                    OnNavigationPropertyChanged("UserRaters");
                }
            }
        }
        private TrackableCollection<UserRater> _userRaters;

        #endregion

        #region ChangeTracking

        protected virtual void OnPropertyChanged(String propertyName)
        {
            // Unchanged becomes Modified, while Added and Deleted are kept.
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
            // Raises the event without touching the state, because UserRaters changes are recorded
            // in FixupUserRaters.
            if (_propertyChanged != null)
            {
                _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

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
            // Created on first read. The setter moves the HandleObjectStateChanging hook to the
            // new tracker, so a tracker set by the serializer still clears UserRaters on delete.
            get
            {
                if (_changeTracker == null)
                {
                    _changeTracker = new ObjectChangeTracker();
                    _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
                }
                return _changeTracker;
            }
            set
            {
                if (_changeTracker != null)
                {
                    _changeTracker.ObjectStateChanging -= HandleObjectStateChanging;
                }
                _changeTracker = value;
                if (_changeTracker != null)
                {
                    _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
                }
            }
        }

        private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
        {
            if (e.NewState == ObjectState.Deleted)
            {
                ClearNavigationProperties();
            }
        }

        /// <summary>
        /// True between the two serialization callbacks; FixupUserRaters returns early while it is
        /// set.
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
            // A rater received from the serializer is tracked from here on, while one built with
            // new starts untracked.
            ChangeTracker.ChangeTrackingEnabled = true;
        }

        protected virtual void ClearNavigationProperties()
        {
            // A rater holds no parent reference, so deleting it only empties UserRaters.
            UserRaters.Clear();
        }

        #endregion

        #region Association Fixup

        private void FixupUserRaters(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
                // No cascade-delete handler is attached to items here, so marking a rater deleted
                // does not mark its UserRaters deleted.
                foreach (UserRater item in e.NewItems)
                {
                    // Each added item points back at this rater. Untracked items joining a tracked
                    // rater start tracking before the addition is recorded.
                    item.Rater = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("UserRaters", item);
                    }
                }
            }

            if (e.OldItems != null)
            {
                foreach (UserRater item in e.OldItems)
                {
                    // The back reference is cleared only while it still points here, so an item
                    // already moved to another rater keeps its new owner.
                    if (ReferenceEquals(item.Rater, this))
                    {
                        item.Rater = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        // A removed item is recorded as a removal, but it is not marked deleted
                        // here.
                        ChangeTracker.RecordRemovalFromCollectionProperties("UserRaters", item);
                    }
                }
            }
        }

        #endregion
    }
}
