using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using System.Data.SqlTypes;

namespace Entities
{
    /// <summary>
    /// Tracking state that travels with an entity in its data contract: object state, collection
    /// add/remove deltas, original values and extended properties. A new tracker starts in Added
    /// with tracking off, so nothing is recorded until tracking is enabled.
    /// </summary>
    [DataContract(IsReference = true)]
    public class ObjectChangeTracker
    {

        #region ObjectState
        private ObjectState _objectState = ObjectState.Added;

        #endregion

        #region ObjectStateChanging event

        /// <summary>
        /// Raised before the new state is stored, so a handler reading State through the sender
        /// still sees the old value.
        /// </summary>
        public event EventHandler<ObjectStateChangingEventArgs> ObjectStateChanging;

        // This method is called by the change tracker when it is time to
        // disable change tracking and raise the ObjectStateChanging event.
        protected virtual void OnObjectStateChanging(ObjectState newState)
        {
            if (ObjectStateChanging != null)
            {
                ObjectStateChanging(this, new ObjectStateChangingEventArgs() { NewState = newState });
            }
        }

        #endregion

        #region ObjectState
        [DataMember]
        public ObjectState State
        {
            get { return _objectState; }
            set
            {
                // Outside deserialization, setting State while tracking is off is silently ignored
                // and raises no event. The flag lets the serializer restore State on a tracker
                // that is not yet tracking.
                if (_isDeserializing || _changeTrackingEnabled)
                {
                    OnObjectStateChanging(value);
                    _objectState = value;
                }
            }
        }
        #endregion

        #region Change Tracking
        private bool _isDeserializing;
        private bool _changeTrackingEnabled;

        public bool ChangeTrackingEnabled
        {
            get { return _changeTrackingEnabled; }
            set
            {
                // a simple setter (this method is being used to control
                // tracking on an object graph)

                _changeTrackingEnabled = value;
            }
        }
        #endregion

        #region ObjectsAddedToCollectionProperties
        // this is the delta for all collections
        private ObjectsAddedToCollectionProperties _objectsAddedToCollections = new ObjectsAddedToCollectionProperties();

        /// <summary>
        /// The data contract serializer does not run field initializers, so this field can be null
        /// after deserialization. The getter recreates it and never returns null.
        /// </summary>
        [DataMember]
        public ObjectsAddedToCollectionProperties ObjectsAddedToCollectionProperties
        {
            get
            {
                if (_objectsAddedToCollections == null)
                {
                    _objectsAddedToCollections = new ObjectsAddedToCollectionProperties();
                }
                return _objectsAddedToCollections;
            }
        }
        #endregion

        #region ObjectsRemovedFromCollectionProperties
        private ObjectsRemovedFromCollectionProperties _objectsRemovedFromCollections = new ObjectsRemovedFromCollectionProperties();

        [DataMember]
        public ObjectsRemovedFromCollectionProperties ObjectsRemovedFromCollectionProperties
        {
            get
            {
                if (_objectsRemovedFromCollections == null)
                {
                    _objectsRemovedFromCollections = new ObjectsRemovedFromCollectionProperties();
                }
                return _objectsRemovedFromCollections;
            }
        }
        #endregion

        #region OriginalValues
        private OriginalValuesDictionary _originalValues;

        [DataMember]
        public OriginalValuesDictionary OriginalValues
        {
            // We lazily construct the original values dictionary because it
            // will consume memory that we would rather conserve until we
            // actually need to use it.
            get
            {
                if (_originalValues == null)
                {
                    _originalValues = new OriginalValuesDictionary();
                }
                return _originalValues;
            }
        }
        #endregion

        #region ExtendedProperties
        private ExtendedPropertiesDictionary _extendedProperties;

        [DataMember]
        public ExtendedPropertiesDictionary ExtendedProperties
        {
            // We lazily construct the extended properties dictionary because it
            // will consume memory that we would rather conserve until we
            // actually need to use it.
            get
            {
                if (_extendedProperties == null)
                {
                    _extendedProperties = new ExtendedPropertiesDictionary();
                }
                return _extendedProperties;
            }
        }
        #endregion

        #region DeSerializationCallbacks

        /// <summary>
        /// Lets State be assigned while the serializer fills the object, even though tracking is
        /// still off.
        /// </summary>
        [OnDeserializing]
        public void OnDeserializingMethod(StreamingContext context)
        {
            _isDeserializing = true;
        }

        [OnDeserialized]
        public void OnDeserializedMethod(StreamingContext context)
        {
            _isDeserializing = false;
        }
        #endregion

        #region Basic ChangeTracking

        /// <summary>
        /// The event fires with Unchanged before anything is cleared, so handlers see the pending
        /// changes. The field is then written directly, so this works even when tracking was off
        /// and raises the event only once.
        /// </summary>
        public void AcceptChanges()
        {
            OnObjectStateChanging(ObjectState.Unchanged);

            //Clear dictionaries
            this.OriginalValues.Clear();
            this.ObjectsAddedToCollectionProperties.Clear();
            this.ObjectsRemovedFromCollectionProperties.Clear();

            //Reset Tracking props
            ChangeTrackingEnabled = true;
            _objectState = ObjectState.Unchanged;
        }
        #endregion

        #region OriginalValue Tracking internal methods
        /// <summary>
        /// Nothing is kept for Added objects or while tracking is off. The first recorded value
        /// wins, so the entry holds the value from before the first change, however many changes
        /// follow.
        /// </summary>
        internal void RecordOriginalValue(string propertyName, object value)
        {
            // We only need to record the original value once so if there is
            // already an entry in the OriginalValues dictionary for this
            // property we leave it be.
            if (_changeTrackingEnabled &&
                _objectState != ObjectState.Added &&
                !(OriginalValues.ContainsKey(propertyName)))
            {
                OriginalValues[propertyName] = value;
            }
        }
        #endregion

        #region ObjectsAddedToCollectionProperties internal methods
        /// <summary>
        /// An add that matches a pending removal of the same object cancels it instead of being
        /// recorded. The removed list is dropped once it is empty, so no empty entries are
        /// serialized. For example, removing X and then adding X back leaves no entry for that
        /// property in either dictionary.
        /// </summary>
        internal void RecordAdditionToCollectionProperties(string propertyName, object value)
        {
            if (_changeTrackingEnabled)
            {
                //If this added object was removed, simply undo remove
                if (ObjectsRemovedFromCollectionProperties.ContainsKey(propertyName) &&
                    ObjectsRemovedFromCollectionProperties[propertyName].Contains(value))
                {
                    ObjectsRemovedFromCollectionProperties[propertyName].Remove(value);

                    // remove the collection change tracking dictionary if we  dont have any change tracking info left
                    if (ObjectsRemovedFromCollectionProperties[propertyName].Count == 0)
                    {
                        ObjectsRemovedFromCollectionProperties.Remove(propertyName);
                    }
                }
                else
                {
                    if (!(ObjectsAddedToCollectionProperties.ContainsKey(propertyName)))
                    {
                        ObjectsAddedToCollectionProperties[propertyName] = new ObjectList();
                        ObjectsAddedToCollectionProperties[propertyName].Add(value);
                    }
                    else
                    {
                        ObjectsAddedToCollectionProperties[propertyName].Add(value);
                    }
                }
            }
        }
        #endregion

        #region ObjectsRemoveddFromCollectionProperties internal methods
        // Not supporting many to many, delete is always full graph
        // If a new item is deleted which hasn't been added, then we remove it from the
        // ObjectsAddedToCollectionProperties. This means that the person is back to same
        // state as they were in.
        // NOTE: currently it doesn't matter what they are adding to, just that they have
        // taken the same step in.
        internal void RecordRemovalFromCollectionProperties(string propertyName, object value)
        {
            // Mirrors the add case: removing an object that is pending as added cancels the add.
            // Otherwise the removal is recorded, and the same object is recorded only once.
            if (_changeTrackingEnabled)
            {
                //If this added object was removed, simply undo remove
                if (ObjectsAddedToCollectionProperties.ContainsKey(propertyName) &&
                    ObjectsAddedToCollectionProperties[propertyName].Contains(value))
                {
                    ObjectsAddedToCollectionProperties[propertyName].Remove(value);

                    // remove the collection change tracking dictionary if we  dont have any change tracking info left
                    if (ObjectsAddedToCollectionProperties[propertyName].Count == 0)
                    {
                        ObjectsAddedToCollectionProperties.Remove(propertyName);
                    }
                }
                else
                {
                    if (!(ObjectsRemovedFromCollectionProperties.ContainsKey(propertyName)))
                    {
                        ObjectsRemovedFromCollectionProperties[propertyName] = new ObjectList();
                        ObjectsRemovedFromCollectionProperties[propertyName].Add(value);
                    }
                    else if (!(ObjectsRemovedFromCollectionProperties[propertyName].Contains(value)))
                    {
                        ObjectsRemovedFromCollectionProperties[propertyName].Add(value);
                    }
                }
            }
        }
        #endregion
    }
}
