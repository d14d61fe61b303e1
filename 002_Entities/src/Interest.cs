/*
 * Holds an additional interest's name, address, contact and type strings, keyed by UID. It links
 * many-to-many with policy terms and one-to-many with holders. Each collection's CollectionChanged
 * handler keeps the other side in step: added terms receive this interest in their Interests,
 * added holders get Interest set to this, and removals undo that. With tracking on, the handlers
 * also call StartTracking on added items that are not yet tracked and record each addition and
 * removal in the tracker. The collection instances can be swapped only while tracking is off, a
 * Deleted transition empties both collections, and the fixups are skipped during deserialization.
 */
using System;
using System.Collections.Specialized;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;

namespace Entities
{
    /// <summary>
    /// An additional interest (lienholder, certificate holder) named on policy terms and ACORD holders.
    /// </summary>
    [DataContract(IsReference = true)]
    [KnownType(typeof(PolicyTerm))]
    [KnownType(typeof(Holder))]
    public class Interest : IObjectWithChangeTracker, INotifyPropertyChanged
    {
        #region Primitive Properties

        [DataMember]
        [Required]
        public System.Guid UID
        {
            get { return _uID; }
            set
            {
                // Comparing Guid values means that reassigning the same UID skips the key guard
                // below.
                if (_uID != value)
                {
                    // Example: an Interest created in code and marked Added may still get a new
                    // UID, while one loaded and tracked as Unchanged throws on the same
                    // assignment.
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
        public string DisplayName
        {
            get { return _displayName; }
            set
            {
                // Strings are compared with ==, which compares contents, so assigning an equal
                // string raises nothing.
                if (_displayName != value)
                {
                    _displayName = value;
                    OnPropertyChanged("DisplayName");
                }
            }
        }
        private string _displayName;

        [DataMember]
        public string Street1
        {
            get { return _street1; }
            set
            {
                if (_street1 != value)
                {
                    _street1 = value;
                    OnPropertyChanged("Street1");
                }
            }
        }
        private string _street1;

        [DataMember]
        public string City
        {
            get { return _city; }
            set
            {
                if (_city != value)
                {
                    _city = value;
                    OnPropertyChanged("City");
                }
            }
        }
        private string _city;

        [DataMember]
        public string State
        {
            get { return _state; }
            set
            {
                if (_state != value)
                {
                    // This is the address state string, not the tracker's ObjectState. It goes
                    // through OnPropertyChanged like the other address fields.
                    _state = value;
                    OnPropertyChanged("State");
                }
            }
        }
        private string _state;

        [DataMember]
        public string Zip
        {
            get { return _zip; }
            set
            {
                if (_zip != value)
                {
                    _zip = value;
                    OnPropertyChanged("Zip");
                }
            }
        }
        private string _zip;

        [DataMember]
        public string Street2
        {
            get { return _street2; }
            set
            {
                if (_street2 != value)
                {
                    _street2 = value;
                    OnPropertyChanged("Street2");
                }
            }
        }
        private string _street2;

        [DataMember]
        public string Street3
        {
            get { return _street3; }
            set
            {
                if (_street3 != value)
                {
                    _street3 = value;
                    OnPropertyChanged("Street3");
                }
            }
        }
        private string _street3;

        [DataMember]
        public string Street4
        {
            get { return _street4; }
            set
            {
                if (_street4 != value)
                {
                    _street4 = value;
                    OnPropertyChanged("Street4");
                }
            }
        }
        private string _street4;

        [DataMember]
        public string Email
        {
            get { return _email; }
            set
            {
                if (_email != value)
                {
                    _email = value;
                    OnPropertyChanged("Email");
                }
            }
        }
        private string _email;

        [DataMember]
        public string FaxNumber
        {
            get { return _faxNumber; }
            set
            {
                if (_faxNumber != value)
                {
                    _faxNumber = value;
                    OnPropertyChanged("FaxNumber");
                }
            }
        }
        private string _faxNumber;

        [DataMember]
        public string InterestType
        {
            get { return _interestType; }
            set
            {
                if (_interestType != value)
                {
                    // Stored as free text; no check against a set of kinds is made here.
                    _interestType = value;
                    OnPropertyChanged("InterestType");
                }
            }
        }
        private string _interestType;

        #endregion

        #region Navigation Properties

        [DataMember]
        public TrackableCollection<PolicyTerm> PolicyTerms
        {
            get
            {
                // The fixup handler is attached as soon as the collection is created, so even the
                // first Add is mirrored onto the term.
                if (_policyTerms == null)
                {
                    _policyTerms = new TrackableCollection<PolicyTerm>();
                    _policyTerms.CollectionChanged += FixupPolicyTerms;
                }
                return _policyTerms;
            }
            set
            {
                if (!ReferenceEquals(_policyTerms, value))
                {
                    // Once tracking is on, the instance cannot be replaced, and links must change
                    // through Add and Remove so the fixup can record them.
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    // The handler moves from the old collection to the new one, so edits to a
                    // discarded collection no longer reach this interest.
                    if (_policyTerms != null)
                    {
                        _policyTerms.CollectionChanged -= FixupPolicyTerms;
                    }
                    _policyTerms = value;
                    // A null assignment leaves no handler attached, and the next read builds a
                    // fresh collection with the handler.
                    if (_policyTerms != null)
                    {
                        _policyTerms.CollectionChanged += FixupPolicyTerms;
                    }
                    // This notifies without touching the tracker state.
                    OnNavigationPropertyChanged("PolicyTerms");
                }
            }
        }
        private TrackableCollection<PolicyTerm> _policyTerms;

        [DataMember]
        public TrackableCollection<Holder> Holders
        {
            get
            {
                if (_holders == null)
                {
                    _holders = new TrackableCollection<Holder>();
                    // As with PolicyTerms, the holder fixup is wired in at creation.
                    _holders.CollectionChanged += FixupHolders;
                }
                return _holders;
            }
            set
            {
                if (!ReferenceEquals(_holders, value))
                {
                    // Same rule as PolicyTerms: the holder collection can be swapped only while
                    // tracking is off.
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_holders != null)
                    {
                        _holders.CollectionChanged -= FixupHolders;
                    }
                    _holders = value;
                    if (_holders != null)
                    {
                        _holders.CollectionChanged += FixupHolders;
                    }
                    OnNavigationPropertyChanged("Holders");
                }
            }
        }
        private TrackableCollection<Holder> _holders;

        #endregion

        #region ChangeTracking

        protected virtual void OnPropertyChanged(String propertyName)
        {
            // Example: editing City on an Unchanged interest makes it Modified, while an Added one
            // stays Added.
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
                    // The tracker is subscribed at creation so a Deleted transition always reaches
                    // HandleObjectStateChanging.
                    _changeTracker = new ObjectChangeTracker();
                    _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
                }
                return _changeTracker;
            }
            set
            {
                if (_changeTracker != null)
                {
                    // The subscription follows the current tracker, so only that tracker's
                    // transitions empty this interest's collections.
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
                // Only a change to Deleted empties the collections; other transitions leave the
                // links in place.
                ClearNavigationProperties();
            }
        }

        /// <summary>
        /// True between OnDeserializingMethod and OnDeserializedMethod, while both fixup handlers
        /// return at once.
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
            // The flag is cleared before tracking is enabled, so the object is fully read before
            // any fixup or recording can happen.
            ChangeTracker.ChangeTrackingEnabled = true;
        }

        protected virtual void ClearNavigationProperties()
        {
            // The getters are used, so a collection that was never read is created first and then
            // emptied.
            PolicyTerms.Clear();
            Holders.Clear();
        }

        #endregion

        #region Association Fixup

        private void FixupPolicyTerms(object sender, NotifyCollectionChangedEventArgs e)
        {
            // During deserialization, both ends arrive as they were saved, so no mirroring or
            // recording is done.
            if (IsDeserializing)
            {
                return;
            }

            // NewItems holds the added terms; it is null when nothing was added.
            if (e.NewItems != null)
            {
                foreach (PolicyTerm item in e.NewItems)
                {
                    // The Contains guard means a term already listing this interest does not get a
                    // second entry, so the link is held once on each side.
                    if (!item.Interests.Contains(this))
                    {
                        item.Interests.Add(this);
                    }
                    // An untracked interest still links the term but records nothing.
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            // An added term that is not yet tracked has StartTracking called, so
                            // it is tracked along with this interest.
                            item.StartTracking();
                        }
                        // Recorded under the property name PolicyTerms.
                        ChangeTracker.RecordAdditionToCollectionProperties("PolicyTerms", item);
                    }
                }
            }

            // OldItems holds the removed terms; it is null when nothing was removed.
            if (e.OldItems != null)
            {
                foreach (PolicyTerm item in e.OldItems)
                {
                    // Only removes this interest from the term if it is still listed there.
                    if (item.Interests.Contains(this))
                    {
                        item.Interests.Remove(this);
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        // With tracking on, each removed term is recorded under the property name
                        // PolicyTerms.
                        ChangeTracker.RecordRemovalFromCollectionProperties("PolicyTerms", item);
                    }
                }
            }
        }

        private void FixupHolders(object sender, NotifyCollectionChangedEventArgs e)
        {
            // Same early return as for policy terms.
            if (IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
                foreach (Holder item in e.NewItems)
                {
                    // One-to-many: the holder's single Interest reference is set to this,
                    // replacing whatever it held before.
                    item.Interest = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        // Recorded under the property name Holders once the holder is tracked.
                        ChangeTracker.RecordAdditionToCollectionProperties("Holders", item);
                    }
                }
            }

            if (e.OldItems != null)
            {
                foreach (Holder item in e.OldItems)
                {
                    // Only clears the holder's reference if it still points here, so a holder
                    // already moved to another interest keeps its new one.
                    if (ReferenceEquals(item.Interest, this))
                    {
                        item.Interest = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        // Removals are recorded even when the holder's reference had already moved
                        // elsewhere.
                        ChangeTracker.RecordRemovalFromCollectionProperties("Holders", item);
                    }
                }
            }
        }

        #endregion
    }
}
