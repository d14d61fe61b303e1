/*
 * Represents one tag attached to an entity as a change-tracked, data-contract-serialized row whose
 * key is the pair EntityUID and DisplayName. Both key setters refuse changes once tracking is on
 * unless the row is Added, and any accepted change passes through OnPropertyChanged to update the
 * tracker state. The owning EntitySummaryView subscribes HandleCascadeDelete to its own tracker,
 * so the tag is marked deleted when its owner is. Deserialization callbacks switch tracking on
 * after the row is read.
 */
using System;
using System.ComponentModel;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;

namespace Entities
{
    [DataContract(IsReference=true)]
    public class EntityTagsView: IObjectWithChangeTracker, INotifyPropertyChanged
    {
        #region Primitive Properties
    
        /// <summary>
        /// EntitySummaryView writes this when the tag is added to its collection. A tracked tag in
        /// a state other than Added throws here, while an untracked one accepts the new owner.
        /// </summary>
        [DataMember]
        public System.Guid EntityUID
        {
            get { return _entityUID; }
            set
            {
                if (_entityUID != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property '" + "EntityUID" + "' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _entityUID = value;
                    OnPropertyChanged("EntityUID");
                }
            }
        }
        private System.Guid _entityUID;
    
        /// <summary>
        /// Also part of the key, so the same guard applies to renaming a tracked tag.
        /// </summary>
        [DataMember]
        public string DisplayName
        {
            get { return _displayName; }
            set
            {
                if (_displayName != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property '" + "DisplayName" + "' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _displayName = value;
                    OnPropertyChanged("DisplayName");
                }
            }
        }
        private string _displayName;

        #endregion

        #region ChangeTracking
    
        /// <summary>
        /// Any state other than Added or Deleted becomes Modified before listeners are notified.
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
    
        /// <summary>
        /// Created lazily, and HandleObjectStateChanging stays subscribed across replacement, as in
        /// EntitySummaryView.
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
    
        private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
        {
            if (e.NewState == ObjectState.Deleted)
            {
                ClearNavigationProperties();
            }
        }
    
        /// <summary>
        /// Internal so that EntitySummaryView can attach it to its own tracker's
        /// ObjectStateChanging. When the owner moves to Deleted, this tag is marked deleted too.
        /// </summary>
        internal void HandleCascadeDelete(object sender, ObjectStateChangingEventArgs e)
        {
            if (e.NewState == ObjectState.Deleted)
            {
                this.MarkAsDeleted();
            }
        }

        protected bool IsDeserializing { get; private set; }
    
        [OnDeserializing]
        public void OnDeserializingMethod(StreamingContext context)
        {
            IsDeserializing = true;
        }
    
        /// <summary>
        /// After all members are read, tracking is enabled, so the key guards apply from then on.
        /// </summary>
        [OnDeserialized]
        public void OnDeserializedMethod(StreamingContext context)
        {
            IsDeserializing = false;
            ChangeTracker.ChangeTrackingEnabled = true;
        }
    
        /// <summary>
        /// The tag has no navigation properties, so a Deleted transition has nothing to clear.
        /// </summary>
        protected virtual void ClearNavigationProperties()
        {
        }

        #endregion

    }
}
