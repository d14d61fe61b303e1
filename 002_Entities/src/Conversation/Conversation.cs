/*
 * Holds a conversation as a change-tracked, serializable object whose only data is its key and its
 * collection of participating users. Adding a ConversationUser to ConversationUsers sets the
 * user's Conversation back-reference through a fixup handler and, when tracking is on, starts the
 * user's tracking and records the addition. Removing one clears that reference only when it still
 * points here. Moving the tracker to Deleted clears the collection, which runs the same removal
 * fixup; fixup is skipped while the serializer fills the object.
 */
using System;
using System.Collections.Specialized;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;

namespace Entities.Conversation
{
    /// <summary>
    /// A conversation and the users taking part in it.
    /// </summary>
    [DataContract(IsReference = true)]
    [KnownType(typeof(ConversationUser))]
    public class Conversation : IObjectWithChangeTracker, INotifyPropertyChanged
    {
        #region Primitive Properties

        [DataMember]
        [Required]
        public System.Guid UID
        {
            get { return _uID; }
            set
            {
                if (_uID != value)
                {
                    // The key may change only while tracking is off or the state is Added; a
                    // tracked Unchanged conversation throws instead.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'UID' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _uID = value;
                    OnPropertyChanged("UID");
                }
            }
        }
        private System.Guid _uID;

        #endregion

        #region Navigation Properties

        [DataMember]
        public TrackableCollection<ConversationUser> ConversationUsers
        {
            get
            {
                // Created on first read with the fixup handler attached, so callers never see
                // null.
                if (_conversationUsers == null)
                {
                    _conversationUsers = new TrackableCollection<ConversationUser>();
                    _conversationUsers.CollectionChanged += FixupConversationUsers;
                }
                return _conversationUsers;
            }
            set
            {
                if (!ReferenceEquals(_conversationUsers, value))
                {
                    // Replacing the collection is refused while tracking, because its current
                    // items would never pass through fixup or be recorded.
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_conversationUsers != null)
                    {
                        _conversationUsers.CollectionChanged -= FixupConversationUsers;
                    }
                    _conversationUsers = value;
                    if (_conversationUsers != null)
                    {
                        _conversationUsers.CollectionChanged += FixupConversationUsers;
                    }
                    OnNavigationPropertyChanged("ConversationUsers");
                }
            }
        }
        private TrackableCollection<ConversationUser> _conversationUsers;

        #endregion

        #region ChangeTracking

        protected virtual void OnPropertyChanged(String propertyName)
        {
            // Only Unchanged or Modified become Modified, so Added keeps its pending insert and
            // Deleted its pending delete.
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
                // The handler moves from the old tracker to the new one so only the current
                // tracker triggers cleanup on deletion.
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
            // Clearing the users removes them through fixup, nulling each back-reference and
            // recording each removal while tracking is on.
            if (e.NewState == ObjectState.Deleted)
            {
                ClearNavigationProperties();
            }
        }

        protected bool IsDeserializing { get; private set; }

        [OnDeserializing]
        public void OnDeserializingMethod(StreamingContext context)
        {
            IsDeserializing = true;
        }

        [OnDeserialized]
        public void OnDeserializedMethod(StreamingContext context)
        {
            // The flag is cleared before tracking is enabled so post-deserialization edits get
            // fixup and recording.
            IsDeserializing = false;
            ChangeTracker.ChangeTrackingEnabled = true;
        }

        protected virtual void ClearNavigationProperties()
        {
            ConversationUsers.Clear();
        }

        #endregion

        #region Association Fixup

        private void FixupConversationUsers(object sender, NotifyCollectionChangedEventArgs e)
        {
            // The serializer sets both ends of each reference itself, so fixup here would record
            // additions that are not real changes.
            if (IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
                foreach (ConversationUser item in e.NewItems)
                {
                    item.Conversation = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        // An untracked user is started before the addition is recorded, so the
                        // user's own later edits are tracked too.
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("ConversationUsers", item);
                    }
                }
            }

            if (e.OldItems != null)
            {
                foreach (ConversationUser item in e.OldItems)
                {
                    // A user already reassigned to another conversation keeps that reference; only
                    // one still pointing here is cleared.
                    if (ReferenceEquals(item.Conversation, this))
                    {
                        item.Conversation = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("ConversationUsers", item);
                    }
                }
            }
        }

        #endregion
    }
}
