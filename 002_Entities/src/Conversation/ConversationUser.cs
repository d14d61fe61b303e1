/*
 * Represents a user's membership in a conversation as a serializable entity that tracks its own
 * changes. Setting a primitive property marks the attached ObjectChangeTracker as Modified and
 * raises PropertyChanged. ConversationUID and the Conversation reference are kept in step:
 * assigning the reference adds this object to that conversation's ConversationUsers and copies its
 * UID. A mismatching UID drops the reference. While deserializing, these fixups are skipped; once
 * deserialization completes, tracking is switched on.
 */
namespace Entities.Conversation
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.ComponentModel.DataAnnotations;
    using System.Linq;
    using System.Runtime.Serialization;
    using System.Data.SqlTypes;
    
    /// <summary>
    /// IsReference makes the serializer write shared objects once, so the Conversation and
    /// ConversationUsers links can refer back to each other.
    /// </summary>
    [DataContract(IsReference = true)]
    [KnownType(typeof(Conversation))]
    public class ConversationUser : IObjectWithChangeTracker, INotifyPropertyChanged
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
                    // UID is the key. A new tracker starts in Added, so the key can be set freely
                    // at first. After AcceptChanges the state is Unchanged with tracking on, and
                    // any different UID throws.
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
    
        [DataMember]
        [Required]
        public System.Guid ConversationUID
        {
            get { return _conversationUID; }
            set
            {
                if (_conversationUID != value)
                {
                    // This captures only the first pre-change value; RecordOriginalValue ignores
                    // it when tracking is off or the object is Added.
                    ChangeTracker.RecordOriginalValue("ConversationUID", _conversationUID);
                    if (!IsDeserializing)
                    {
                        // A Conversation whose UID no longer matches the new key is detached, so
                        // the key and the reference never disagree.
                        if (Conversation != null && Conversation.UID != value)
                        {
                            Conversation = null;
                        }
                    }
                    _conversationUID = value;
                    OnPropertyChanged("ConversationUID");
                }
            }
        }
        private System.Guid _conversationUID;
    
        [DataMember]
        [Required]
        public System.Guid UserUID
        {
            get { return _userUID; }
            set
            {
                // Unlike ConversationUID, no original value is recorded here, though
                // OnPropertyChanged still marks the object Modified.
                if (_userUID != value)
                {
                    _userUID = value;
                    OnPropertyChanged("UserUID");
                }
            }
        }
        private System.Guid _userUID;
    
        [DataMember]
        [Required]
        public System.DateTime JoinStamp
        {
            get { return _joinStamp; }
            set
            {
                if (_joinStamp != value)
                {
                    _joinStamp = value;
                    OnPropertyChanged("JoinStamp");
                }
            }
        }
        private System.DateTime _joinStamp;
    
        [DataMember]
        public Nullable<System.DateTime> LeaveStamp
        {
            get { return _leaveStamp; }
            set
            {
                // Nullable comparison treats null and a value as different, so clearing a stamp
                // raises a change, while null to null does not.
                if (_leaveStamp != value)
                {
                    _leaveStamp = value;
                    OnPropertyChanged("LeaveStamp");
                }
            }
        }
        private Nullable<System.DateTime> _leaveStamp;
    
        [DataMember]
        public Nullable<bool> MessageRead
        {
            get { return _messageRead; }
            set
            {
                if (_messageRead != value)
                {
                    _messageRead = value;
                    OnPropertyChanged("MessageRead");
                }
            }
        }
        private Nullable<bool> _messageRead;

        #endregion

        #region Navigation Properties
    
        [DataMember]
        public Conversation Conversation
        {
            get { return _conversation; }
            set
            {
                // Reference identity is compared, and the old value is handed to the fixup so this
                // object can leave its old collection.
                if (!ReferenceEquals(_conversation, value))
                {
                    var previousValue = _conversation;
                    _conversation = value;
                    FixupConversation(previousValue);
                    OnNavigationPropertyChanged("Conversation");
                }
            }
        }
        private Conversation _conversation;

        #endregion

        #region ChangeTracking

        protected virtual void OnPropertyChanged(string propertyName)
        {
            // Added and Deleted are kept. The tracker's State setter also ignores the assignment
            // unless tracking is enabled or it is deserializing, so an untracked object stays
            // Added.
            if(ChangeTracker.State != ObjectState.Added && ChangeTracker.State != ObjectState.Deleted)
            {
                ChangeTracker.State = ObjectState.Modified;
            }
            if (_propertyChanged != null)
            {
                _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    
        /// <summary>
        /// No Modified marking happens here; the fixup sets ConversationUID, which does that.
        /// </summary>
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

        #endregion
    
        #region ChangeTracking

        [DataMember]
        public ObjectChangeTracker ChangeTracker
        {
            // The tracker is created on first access with the state handler attached. The setter
            // moves the subscription so a replaced tracker no longer calls into this object.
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
                if ( (_changeTracker != null))
                {
                    _changeTracker.ObjectStateChanging -= HandleObjectStateChanging; 
                }
                _changeTracker = value;
                if ((_changeTracker != null))
                {
                    _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
                }
            }
        }
        private ObjectChangeTracker _changeTracker;

        /// <summary>
        /// Going to Deleted clears the reference, and through FixupConversation that removes this
        /// object from the conversation's collection.
        /// </summary>
        private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
        {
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
            IsDeserializing = false;
            // Tracking starts only after the whole object has been read, so loading values is not
            // recorded as edits.
            ChangeTracker.ChangeTrackingEnabled = true;
        }
    
        protected virtual void ClearNavigationProperties()
        {
            Conversation = null;    
        }
    
        /// <summary>
        /// Order matters: detach from the old collection, attach to the new one, sync the key, then
        /// record the change. If the new reference equals the recorded original, that entry is
        /// removed instead, so setting the old conversation back undoes the change.
        /// </summary>
        private void FixupConversation(Conversation previousValue)
        {
            if (IsDeserializing)
            {
                // This method will be called during deserialization, but we don't need
                // to run the fixup logic at this time.
                return;
            }
    
            // The Contains checks keep this object from being removed when absent or added twice.
            if (previousValue != null && previousValue.ConversationUsers.Contains(this))
            {
                previousValue.ConversationUsers.Remove(this);
            }
    
            if (Conversation != null)
            {
                if (!Conversation.ConversationUsers.Contains(this))
                {
                    Conversation.ConversationUsers.Add(this);
                }
                ConversationUID = Conversation.UID;
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("Conversation")
                    && (ChangeTracker.OriginalValues["Conversation"] == Conversation))
                {
                    ChangeTracker.OriginalValues.Remove("Conversation");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("Conversation", previousValue);
                }
                // A newly attached conversation that is not tracking gets StartTracking called on
                // it.
                if (Conversation != null && !Conversation.ChangeTracker.ChangeTrackingEnabled)
                {
                    Conversation.StartTracking();
                }
            }
        }
    
        #endregion

    }
}
