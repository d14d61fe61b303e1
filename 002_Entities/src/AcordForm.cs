/*
 * Self-tracking ACORD form entity. Each primitive setter ignores an unchanged value, stores a new
 * one and calls OnPropertyChanged, which marks the ObjectChangeTracker Modified unless the form is
 * Added or Deleted, then raises PropertyChanged. The tracker, the policy links, the holders and
 * the note headers are each created on first read. Adding policy links or holders runs a fixup
 * that points each child back at this form and starts its tracking; holder additions and removals
 * are also recorded on the tracker. Deserialization turns off holder fixup and enables tracking
 * once it finishes, and a move to Deleted clears the holders.
 */
using System;
using System.Collections.Specialized;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;

namespace Entities
{
    /// <summary>
    /// An ACORD form and its certificate holders.
    /// </summary>
    [DataContract(IsReference = true)]
    [KnownType(typeof(Holder))]
    public class AcordForm : IObjectWithChangeTracker, INotifyPropertyChanged
    {
        #region Primitive Properties

        /// <summary>
        /// Key property: once tracking is on, a new value is accepted only while the tracker state
        /// is Added; otherwise the setter throws InvalidOperationException before storing anything.
        /// </summary>
        [DataMember]
        [Required]
        public System.Guid UID
        {
            get { return _uID; }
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
        private System.Guid _uID;

        [DataMember]
        public System.Guid? CustomerUID
        {
            get { return _customerUID; }
            set
            {
                // Assigning the current value does nothing: no event is raised and the tracker
                // state stays as it was.
                if (_customerUID != value)
                {
                    _customerUID = value;
                    OnPropertyChanged("CustomerUID");
                }
            }
        }
        private System.Guid? _customerUID;

        [DataMember]
        public string AlternateDescription
        {
            get { return _alternateDescription; }
            set
            {
                if (_alternateDescription != value)
                {
                    _alternateDescription = value;
                    OnPropertyChanged("AlternateDescription");
                }
            }
        }
        private string _alternateDescription;

        [DataMember]
        public string FDF
        {
            get { return _fDF; }
            set
            {
                if (_fDF != value)
                {
                    _fDF = value;
                    OnPropertyChanged("FDF");
                }
            }
        }
        private string _fDF;

        [DataMember]
        public System.Guid? SignedBy
        {
            get { return _signedBy; }
            set
            {
                if (_signedBy != value)
                {
                    _signedBy = value;
                    OnPropertyChanged("SignedBy");
                }
            }
        }
        private System.Guid? _signedBy;

        /// <summary>Extra pages appended after the edition's own (vehicle and driver schedules).</summary>
        [DataMember]
        public int? AdditionalPageCount
        {
            get { return _additionalPageCount; }
            set
            {
                if (_additionalPageCount != value)
                {
                    _additionalPageCount = value;
                    OnPropertyChanged("AdditionalPageCount");
                }
            }
        }
        private int? _additionalPageCount;

        /// <summary>The edition the form was made on: form name, edition date and state.</summary>
        [DataMember]
        public string Name
        {
            get { return _name; }
            set
            {
                if (_name != value)
                {
                    _name = value;
                    OnPropertyChanged("Name");
                }
            }
        }
        private string _name;

        [DataMember]
        public System.DateTime Edition
        {
            get { return _edition; }
            set
            {
                if (_edition != value)
                {
                    _edition = value;
                    OnPropertyChanged("Edition");
                }
            }
        }
        private System.DateTime _edition;

        [DataMember]
        public string State
        {
            get { return _state; }
            set
            {
                if (_state != value)
                {
                    _state = value;
                    OnPropertyChanged("State");
                }
            }
        }
        private string _state;

        #endregion

        /// <summary>
        /// Plain auto-property: assigning it raises no event and leaves the tracker state as it
        /// was.
        /// </summary>
        [DataMember]
        public Customer Customer { get; set; }

        /// <summary>Policy links the user removed in the link dialog, cleared from the form on return.</summary>
        public System.Collections.Generic.List<AcordFormPolicy> DeletedPolicies { get; } = new System.Collections.Generic.List<AcordFormPolicy>();

        /// <summary>
        /// Created on first read with FixupAcordFormPolicies subscribed, so links added to it get
        /// this form as their owner.
        /// </summary>
        [DataMember]
        public TrackableCollection<AcordFormPolicy> AcordFormPolicies
        {
            get
            {
                if (_acordFormPolicies == null)
                {
                    _acordFormPolicies = new TrackableCollection<AcordFormPolicy>();
                    _acordFormPolicies.CollectionChanged += FixupAcordFormPolicies;
                }
                return _acordFormPolicies;
            }
            set { _acordFormPolicies = value; }
        }
        private TrackableCollection<AcordFormPolicy> _acordFormPolicies;

        private void FixupAcordFormPolicies(object sender, NotifyCollectionChangedEventArgs e)
        {
            // Only added links are handled; a removal carries no NewItems and returns here,
            // leaving the removed link's references as they were.
            if (e.NewItems == null)
            {
                return;
            }
            foreach (AcordFormPolicy item in e.NewItems)
            {
                item.AcordForm = this;
                // Copies the key as it is at that moment; if UID changes later, links added
                // earlier keep the old value.
                item.AcordFormUID = UID;
                // A link is put under tracking only when this form already tracks and the link
                // does not yet, so tracking is not restarted on a link that is already tracked.
                if (ChangeTracker.ChangeTrackingEnabled && !item.ChangeTracker.ChangeTrackingEnabled)
                {
                    item.StartTracking();
                }
            }
        }

        [DataMember]
        public AcordEdition AcordEdition { get; set; }

        [DataMember]
        public TrackableCollection<NoteHeader> NoteHeaders
        {
            // Created on first read with no fixup handler, so note headers added to it get no
            // back-reference from this class.
            get { return _noteHeaders ?? (_noteHeaders = new TrackableCollection<NoteHeader>()); }
            set { _noteHeaders = value; }
        }
        private TrackableCollection<NoteHeader> _noteHeaders;

        #region Navigation Properties

        [DataMember]
        public TrackableCollection<Holder> Holders
        {
            get
            {
                // Created on first read with FixupHolders subscribed, which sets each added
                // holder's AcordForm and records the addition on the tracker.
                if (_holders == null)
                {
                    _holders = new TrackableCollection<Holder>();
                    _holders.CollectionChanged += FixupHolders;
                }
                return _holders;
            }
            set
            {
                // Assigning the collection already held does nothing, even while tracking is on.
                if (!ReferenceEquals(_holders, value))
                {
                    // A different collection is refused while tracking is on; during
                    // deserialization tracking is still off, so the serializer can assign the
                    // collection here.
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    // The handler moves from the old collection to the new one, so fixup follows
                    // only the collection currently held.
                    if (_holders != null)
                    {
                        _holders.CollectionChanged -= FixupHolders;
                    }
                    _holders = value;
                    if (_holders != null)
                    {
                        _holders.CollectionChanged += FixupHolders;
                    }
                    // A navigation change raises PropertyChanged but does not mark the form
                    // Modified.
                    OnNavigationPropertyChanged("Holders");
                }
            }
        }
        private TrackableCollection<Holder> _holders;

        #endregion

        #region ChangeTracking

        protected virtual void OnPropertyChanged(String propertyName)
        {
            // Setting FDF on a form in any state other than Added or Deleted moves it to Modified,
            // whether or not tracking is enabled; Added and Deleted are kept so an edit does not
            // overwrite them.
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
        /// Explicit implementation: subscribers must attach through INotifyPropertyChanged, and
        /// both change methods raise the private event behind it.
        /// </summary>
        event PropertyChangedEventHandler INotifyPropertyChanged.PropertyChanged
        {
            add { _propertyChanged += value; }
            remove { _propertyChanged -= value; }
        }
        private event PropertyChangedEventHandler _propertyChanged;
        private ObjectChangeTracker _changeTracker;

        /// <summary>
        /// Created on first read with HandleObjectStateChanging subscribed, so a move of the form
        /// to Deleted clears its holders.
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
            // A replacement tracker, such as one set by the serializer, takes over the handler
            // from the old one; assigning null only detaches it, and the next read creates a new
            // tracker.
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
            // Only the move to Deleted clears the navigation properties; every other state change
            // is ignored.
            if (e.NewState == ObjectState.Deleted)
            {
                ClearNavigationProperties();
            }
        }

        /// <summary>
        /// True between the serializer's OnDeserializing and OnDeserialized callbacks; FixupHolders
        /// checks it to skip fixup while holders are being read.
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
            // Tracking starts only after every member is read, so the serializer can assign the
            // UID and Holders setters, which throw only while tracking is on.
            ChangeTracker.ChangeTrackingEnabled = true;
        }

        /// <summary>
        /// Only Holders is cleared; policy links and note headers are left as they are, and a
        /// derived class can override to clear more.
        /// </summary>
        protected virtual void ClearNavigationProperties()
        {
            Holders.Clear();
        }

        #endregion

        #region Association Fixup

        private void FixupHolders(object sender, NotifyCollectionChangedEventArgs e)
        {
            // Holders added by the serializer are neither pointed back here nor recorded as
            // additions.
            if (IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
                foreach (Holder item in e.NewItems)
                {
                    item.AcordForm = this;
                    // The addition is recorded only when tracking is on, so holders added to an
                    // untracked form stay out of the tracker's change lists.
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("Holders", item);
                    }
                }
            }

            if (e.OldItems != null)
            {
                foreach (Holder item in e.OldItems)
                {
                    // The back-reference is cleared only if it still points here, so a holder
                    // already moved to another form keeps its new owner.
                    if (ReferenceEquals(item.AcordForm, this))
                    {
                        item.AcordForm = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("Holders", item);
                    }
                }
            }
        }

        #endregion
    }
}
