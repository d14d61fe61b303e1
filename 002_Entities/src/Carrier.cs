/*
 * A tracked carrier entity with a collection of writing companies. UID and MachineAddress report
 * changes through OnPropertyChanged, while the five address fields are plain auto-properties
 * outside tracking. FixupWritingCompanies keeps each company's Carrier reference in step with the
 * collection and, when tracking is on, records additions and removals on the tracker. A change of
 * tracker state to Deleted clears the collection. IsDeserializing suppresses the fixup until the
 * data contract has finished reading members, after which tracking is enabled.
 */
using System;
using System.Collections.Specialized;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;

namespace Entities
{
    /// <summary>
    /// A carrier and the writing companies that write its business.
    /// </summary>
    [DataContract(IsReference = true)]
    [KnownType(typeof(WritingCompany))]
    public class Carrier : IObjectWithChangeTracker, INotifyPropertyChanged
    {
        #region Primitive Properties

        /// <summary>
        /// Street1 through Zip change without marking the tracker or raising PropertyChanged.
        /// </summary>
        [DataMember]
        public string Street1 { get; set; }

        [DataMember]
        public string Street2 { get; set; }

        [DataMember]
        public string City { get; set; }

        [DataMember]
        public string State { get; set; }

        [DataMember]
        public string Zip { get; set; }

        [DataMember]
        [Required]
        public System.Guid UID
        {
            get { return _uID; }
            set
            {
                if (_uID != value)
                {
                    // The key may change only while tracking is off or the carrier is Added; for
                    // example, a deserialized carrier that is tracked and Unchanged throws here,
                    // while a newly built one does not.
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

        /// <summary>
        /// The address the carrier's downloads and commission sheets come from.
        /// </summary>
        [DataMember]
        public string MachineAddress
        {
            get { return _machineAddress; }
            set
            {
                // Strings compare by value, so assigning equal text is a no-op.
                if (_machineAddress != value)
                {
                    _machineAddress = value;
                    OnPropertyChanged("MachineAddress");
                }
            }
        }
        private string _machineAddress;

        #endregion

        #region Navigation Properties

        [DataMember]
        public TrackableCollection<WritingCompany> WritingCompanies
        {
            get
            {
                if (_writingCompanies == null)
                {
                    _writingCompanies = new TrackableCollection<WritingCompany>();
                    _writingCompanies.CollectionChanged += FixupWritingCompanies;
                }
                return _writingCompanies;
            }
            set
            {
                // Assigning the same collection instance does nothing; any other value, null
                // included, swaps handlers.
                if (!ReferenceEquals(_writingCompanies, value))
                {
                    // Swapping the collection is allowed only while tracking is off.
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_writingCompanies != null)
                    {
                        // Unhooking the old collection stops its later changes from rewriting
                        // companies' Carrier references.
                        _writingCompanies.CollectionChanged -= FixupWritingCompanies;
                    }
                    _writingCompanies = value;
                    if (_writingCompanies != null)
                    {
                        _writingCompanies.CollectionChanged += FixupWritingCompanies;
                    }
                    // Raises PropertyChanged without moving the tracker to Modified.
                    OnNavigationPropertyChanged("WritingCompanies");
                }
            }
        }
        private TrackableCollection<WritingCompany> _writingCompanies;

        #endregion

        #region ChangeTracking

        protected virtual void OnPropertyChanged(String propertyName)
        {
            // Unchanged becomes Modified; Added and Deleted are kept.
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

        /// <summary>
        /// Explicit implementation: listeners subscribe through the INotifyPropertyChanged
        /// interface.
        /// </summary>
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
                    // A lazily made tracker is hooked up at once, so deletion clears the
                    // collection from the start.
                    _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
                }
                return _changeTracker;
            }
            set
            {
                // Moving the subscription means that only the current tracker's state changes
                // clear WritingCompanies.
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
            // Only a change to Deleted clears the companies; other state changes are ignored here.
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
            // IsDeserializing is cleared before tracking is enabled, so later collection changes
            // are fixed up and recorded.
            IsDeserializing = false;
            ChangeTracker.ChangeTrackingEnabled = true;
        }

        protected virtual void ClearNavigationProperties()
        {
            // Goes through the getter, so a missing collection is created with its handler before
            // it is cleared.
            WritingCompanies.Clear();
        }

        #endregion

        #region Association Fixup

        private void FixupWritingCompanies(object sender, NotifyCollectionChangedEventArgs e)
        {
            // While members are being read, no back-references are set and nothing is recorded.
            if (IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
                foreach (WritingCompany item in e.NewItems)
                {
                    // Every added company points back at this carrier, whether tracking is on or
                    // off.
                    item.Carrier = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        // Recorded after the item starts tracking, and only while this carrier is
                        // tracked.
                        ChangeTracker.RecordAdditionToCollectionProperties("WritingCompanies", item);
                    }
                }
            }

            if (e.OldItems != null)
            {
                foreach (WritingCompany item in e.OldItems)
                {
                    // A company that already points at another carrier keeps that reference; only
                    // a back-reference to this carrier is cleared.
                    if (ReferenceEquals(item.Carrier, this))
                    {
                        item.Carrier = null;
                    }
                    // The removal is recorded even when the back-reference was left alone.
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("WritingCompanies", item);
                    }
                }
            }
        }

        #endregion
    }
}
