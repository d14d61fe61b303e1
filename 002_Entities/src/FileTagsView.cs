/*
 * Represents a tag row joined to a file header view, keyed by header UID and display name, and
 * keeps that key consistent with the FileHeadersView reference in both directions. Setting the
 * reference runs FixupFileHeadersView. The fixup moves this tag from the old header's
 * FileTagsViews to the new one's, copies the new header's UID into the key and records the
 * original reference in the tracker. Both key setters throw once tracking is on, unless the tag is
 * Added. A Deleted transition on the tag's own tracker clears the reference, and
 * HandleCascadeDelete lets a Deleted transition reported to it mark the tag Deleted. While
 * deserializing, the fixups are skipped.
 */
using System;
using System.Collections.Specialized;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;

namespace Entities
{
    /// <summary>
    /// A tag of a file header; deleted with its header.
    /// </summary>
    [DataContract(IsReference = true)]
    [KnownType(typeof(FileHeadersView))]
    public class FileTagsView : IObjectWithChangeTracker, INotifyPropertyChanged
    {
        #region Primitive Properties

        [DataMember]
        [Required]
        public System.Guid FileHeaderUID
        {
            get { return _fileHeaderUID; }
            set
            {
                if (_fileHeaderUID != value)
                {
                    // Once tracking is on, only an Added tag may change its header UID; an
                    // Unchanged or Modified tag throws. The guard also applies when
                    // FixupFileHeadersView copies a new header's UID into this property.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'FileHeaderUID' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    // Example: the tag points at a header with UID A and the key is set to B. The
                    // reference no longer matches, so it is set to null, which runs the fixup and
                    // removes the tag from A's FileTagsViews.
                    if (!IsDeserializing && FileHeadersView != null && FileHeadersView.UID != value)
                    {
                        FileHeadersView = null;
                    }
                    _fileHeaderUID = value;
                    OnPropertyChanged("FileHeaderUID");
                }
            }
        }
        private System.Guid _fileHeaderUID;

        [DataMember]
        public string DisplayName
        {
            get { return _displayName; }
            set
            {
                if (_displayName != value)
                {
                    // DisplayName has the same guard, so renaming a tracked tag that is not Added
                    // throws.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'DisplayName' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _displayName = value;
                    OnPropertyChanged("DisplayName");
                }
            }
        }
        private string _displayName;

        #endregion

        #region Navigation Properties

        [DataMember]
        public FileHeadersView FileHeadersView
        {
            get { return _fileHeadersView; }
            set
            {
                if (!ReferenceEquals(_fileHeadersView, value))
                {
                    // The previous header is kept so the fixup can detach the tag from it and
                    // record it as the original value.
                    var previousValue = _fileHeadersView;
                    _fileHeadersView = value;
                    // The fixup runs after the field is set, so inside it FileHeadersView already
                    // returns the new header.
                    FixupFileHeadersView(previousValue);
                    OnNavigationPropertyChanged("FileHeadersView");
                }
            }
        }
        private FileHeadersView _fileHeadersView;

        #endregion

        #region ChangeTracking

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

        [DataMember]
        public ObjectChangeTracker ChangeTracker
        {
            get
            {
                // Subscribed as soon as it is created, so every tracker this tag uses routes state
                // changes to HandleObjectStateChanging.
                if (_changeTracker == null)
                {
                    _changeTracker = new ObjectChangeTracker();
                    _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
                }
                return _changeTracker;
            }
            set
            {
                // The handler moves from the old tracker to the new one, so a replaced tracker can
                // no longer clear this tag's reference.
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
            // Only a change to Deleted clears the reference. Because that goes through the setter,
            // it also removes the tag from its header's FileTagsViews.
            if (e.NewState == ObjectState.Deleted)
            {
                ClearNavigationProperties();
            }
        }

        /// <summary>
        /// True between OnDeserializingMethod and OnDeserializedMethod. While it is set, the key
        /// setter keeps the reference and the fixup does nothing.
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
            ChangeTracker.ChangeTrackingEnabled = true;
        }

        /// <summary>
        /// The owner subscribes this handler to its own tracker: when the owner is deleted, so is this.
        /// </summary>
        internal void HandleCascadeDelete(object sender, ObjectStateChangingEventArgs e)
        {
            // Any other new state reported to this handler is ignored.
            if (e.NewState == ObjectState.Deleted)
            {
                this.MarkAsDeleted();
            }
        }

        protected virtual void ClearNavigationProperties()
        {
            // Goes through the property setter so the fixup detaches the tag from its header and
            // records the original reference.
            FileHeadersView = null;
        }

        #endregion

        #region Association Fixup

        private void FixupFileHeadersView(FileHeadersView previousValue)
        {
            // Skipped during deserialization: no collection edits, key copies or original-value
            // records are made.
            if (IsDeserializing)
            {
                return;
            }

            // The Contains checks keep the tag from being removed or added twice when the header's
            // collection is already in the right state.
            if (previousValue != null && previousValue.FileTagsViews.Contains(this))
            {
                previousValue.FileTagsViews.Remove(this);
            }

            if (FileHeadersView != null)
            {
                if (!FileHeadersView.FileTagsViews.Contains(this))
                {
                    FileHeadersView.FileTagsViews.Add(this);
                }
                // Because the value copied is the header's own UID, the key setter does not clear
                // the reference again. With tracking on, the copy succeeds only for an Added tag.
                if (FileHeaderUID != FileHeadersView.UID)
                {
                    FileHeaderUID = FileHeadersView.UID;
                }
            }

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                // Example: the original header is H1 and the tag moves to H2, so H1 is recorded.
                // If it later moves back to H1, the recorded value matches the current one and the
                // entry is removed.
                if (ChangeTracker.OriginalValues.ContainsKey("FileHeadersView")
                    && ReferenceEquals(ChangeTracker.OriginalValues["FileHeadersView"], FileHeadersView))
                {
                    ChangeTracker.OriginalValues.Remove("FileHeadersView");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("FileHeadersView", previousValue);
                }
                // A newly linked header that is not yet tracked gets StartTracking called, so both
                // ends are tracked together.
                if (FileHeadersView != null && !FileHeadersView.ChangeTracker.ChangeTrackingEnabled)
                {
                    FileHeadersView.StartTracking();
                }
            }
        }

        #endregion
    }
}
