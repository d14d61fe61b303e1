/*
 * Holds one holder row linking an Interest and an AcordForm, along with six lettered
 * IsAdditionalInsured flags and six IsSubrogationWaived flags, and keeps the two keys, the two
 * references and the change log in agreement. Scalar setters ignore equal values and otherwise
 * call OnPropertyChanged, which marks the object Modified unless it is Added or Deleted. Setting
 * AcordForm or Interest stores the reference and runs a fixup. The fixup moves this holder between
 * the related objects' Holders collections, copies the related UID into the key and records the
 * old reference. Setting a key to a UID that no longer matches the loaded related object drops
 * that reference first. Deserialization suppresses these fixups and turns tracking on when it
 * finishes.
 */
namespace Entities
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.ComponentModel.DataAnnotations;
    using System.Data.Objects.DataClasses;
    using System.Linq;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    
    /// <summary>
    /// IsReference=true preserves object identity, so this holder and the AcordForm or Interest
    /// that lists it in Holders serialize as references rather than copies. The KnownType entries
    /// allow those two types in the graph.
    /// </summary>
    [DataContractAttribute(IsReference=true)]
    [KnownType(typeof(AcordForm))]
    [KnownType(typeof(Interest))]
    public class Holder : IObjectWithChangeTracker, INotifyPropertyChanged
    {
        /// <summary>
        /// Empty when no Interest is loaded, even if InterestUID is set. With an Interest whose
        /// DisplayName is A, Street1 S, City C, State T and Zip Z, it returns A (S C, T Z). If
        /// Street1 is null or empty, the whole address part is omitted and only A is returned,
        /// whatever City, State and Zip hold.
        /// </summary>
        public string DisplayName
        {
            get
            {
                if (Interest != null)
                {
                    return Interest.DisplayName + (string.IsNullOrEmpty(Interest.Street1) ? string.Empty : " (" + Interest.Street1 + " " + Interest.City + ", " + Interest.State + " " + Interest.Zip + ")");
                }
                return string.Empty;
            }
        }
        #region Primitive Properties
    
        /// <summary>
        /// Key property. Equal assignments are ignored before any check. A differing value throws
        /// once tracking is on, unless the object is still Added.
        /// </summary>
        [DataMember]
        [Required]
        public global::System.Guid UID
        {
            get
            {
                return _uID;
            }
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
        private global::System.Guid _uID;
    
        [DataMember]
        [Required]
        public int SID
        {
            get
            {
                return _sID;
            }
            set
            {
                if (_sID != value)
                {
                    _sID = value;
                    OnPropertyChanged("SID");
                }
            }
        }
        private int _sID;
    
        /// <summary>
        /// Key for Interest. The old key is recorded first, so the change can be reported. Outside
        /// deserialization, a loaded Interest with a different UID is dropped, which through
        /// FixupInterest also removes this holder from that Interest's Holders. A matching Interest
        /// is kept. When FixupInterest itself assigns Interest.UID here, the UIDs already match, so
        /// Interest is not cleared and the two setters do not loop.
        /// </summary>
        [DataMember]
        [Required]
        public global::System.Guid InterestUID
        {
            get
            {
                return _interestUID;
            }
            set
            {
                if (_interestUID != value)
                {
                    ChangeTracker.RecordOriginalValue("InterestUID", _interestUID);
                    // While deserializing, the key and the reference are taken as serialized and
                    // are not reconciled with each other.
                    if (!IsDeserializing)
                    {
                        if (Interest != null && Interest.UID != value)
                        {
                            Interest = null;
                        }
                    }
                    _interestUID = value;
                    OnPropertyChanged("InterestUID");
                }
            }
        }
        private global::System.Guid _interestUID;
    
        /// <summary>
        /// Follows the same rules as InterestUID, applied to AcordForm and FixupAcordForm.
        /// </summary>
        [DataMember]
        [Required]
        public global::System.Guid AcordFormUID
        {
            get
            {
                return _acordFormUID;
            }
            set
            {
                if (_acordFormUID != value)
                {
                    ChangeTracker.RecordOriginalValue("AcordFormUID", _acordFormUID);
                    if (!IsDeserializing)
                    {
                        if (AcordForm != null && AcordForm.UID != value)
                        {
                            AcordForm = null;
                        }
                    }
                    _acordFormUID = value;
                    OnPropertyChanged("AcordFormUID");
                }
            }
        }
        private global::System.Guid _acordFormUID;
    
        [DataMember]
        public string DescriptionOfOperations
        {
            get
            {
                return _descriptionOfOperations;
            }
            set
            {
                if (_descriptionOfOperations != value)
                {
                    _descriptionOfOperations = value;
                    OnPropertyChanged("DescriptionOfOperations");
                }
            }
        }
        private string _descriptionOfOperations;
    
        /// <summary>
        /// Each nullable flag has three values. Null to false, or false to null, is a change and
        /// marks the object Modified; null to null is not.
        /// </summary>
        [DataMember]
        public global::System.Nullable<bool> IsAdditionalInsuredA
        {
            get
            {
                return _isAdditionalInsuredA;
            }
            set
            {
                if (_isAdditionalInsuredA != value)
                {
                    _isAdditionalInsuredA = value;
                    OnPropertyChanged("IsAdditionalInsuredA");
                }
            }
        }
        private global::System.Nullable<bool> _isAdditionalInsuredA;
    
        [DataMember]
        public global::System.Nullable<bool> IsAdditionalInsuredB
        {
            get
            {
                return _isAdditionalInsuredB;
            }
            set
            {
                if (_isAdditionalInsuredB != value)
                {
                    _isAdditionalInsuredB = value;
                    OnPropertyChanged("IsAdditionalInsuredB");
                }
            }
        }
        private global::System.Nullable<bool> _isAdditionalInsuredB;
    
        [DataMember]
        public global::System.Nullable<bool> IsAdditionalInsuredC
        {
            get
            {
                return _isAdditionalInsuredC;
            }
            set
            {
                if (_isAdditionalInsuredC != value)
                {
                    _isAdditionalInsuredC = value;
                    OnPropertyChanged("IsAdditionalInsuredC");
                }
            }
        }
        private global::System.Nullable<bool> _isAdditionalInsuredC;
    
        [DataMember]
        public global::System.Nullable<bool> IsAdditionalInsuredD
        {
            get
            {
                return _isAdditionalInsuredD;
            }
            set
            {
                if (_isAdditionalInsuredD != value)
                {
                    _isAdditionalInsuredD = value;
                    OnPropertyChanged("IsAdditionalInsuredD");
                }
            }
        }
        private global::System.Nullable<bool> _isAdditionalInsuredD;
    
        [DataMember]
        public global::System.Nullable<bool> IsAdditionalInsuredE
        {
            get
            {
                return _isAdditionalInsuredE;
            }
            set
            {
                if (_isAdditionalInsuredE != value)
                {
                    _isAdditionalInsuredE = value;
                    OnPropertyChanged("IsAdditionalInsuredE");
                }
            }
        }
        private global::System.Nullable<bool> _isAdditionalInsuredE;
    
        [DataMember]
        public global::System.Nullable<bool> IsAdditionalInsuredF
        {
            get
            {
                return _isAdditionalInsuredF;
            }
            set
            {
                if (_isAdditionalInsuredF != value)
                {
                    _isAdditionalInsuredF = value;
                    OnPropertyChanged("IsAdditionalInsuredF");
                }
            }
        }
        private global::System.Nullable<bool> _isAdditionalInsuredF;
    
        [DataMember]
        public global::System.Nullable<bool> IsSubrogationWaivedA
        {
            get
            {
                return _isSubrogationWaivedA;
            }
            set
            {
                if (_isSubrogationWaivedA != value)
                {
                    _isSubrogationWaivedA = value;
                    OnPropertyChanged("IsSubrogationWaivedA");
                }
            }
        }
        private global::System.Nullable<bool> _isSubrogationWaivedA;
    
        [DataMember]
        public global::System.Nullable<bool> IsSubrogationWaivedB
        {
            get
            {
                return _isSubrogationWaivedB;
            }
            set
            {
                if (_isSubrogationWaivedB != value)
                {
                    _isSubrogationWaivedB = value;
                    OnPropertyChanged("IsSubrogationWaivedB");
                }
            }
        }
        private global::System.Nullable<bool> _isSubrogationWaivedB;
    
        [DataMember]
        public global::System.Nullable<bool> IsSubrogationWaivedC
        {
            get
            {
                return _isSubrogationWaivedC;
            }
            set
            {
                if (_isSubrogationWaivedC != value)
                {
                    _isSubrogationWaivedC = value;
                    OnPropertyChanged("IsSubrogationWaivedC");
                }
            }
        }
        private global::System.Nullable<bool> _isSubrogationWaivedC;
    
        [DataMember]
        public global::System.Nullable<bool> IsSubrogationWaivedD
        {
            get
            {
                return _isSubrogationWaivedD;
            }
            set
            {
                if (_isSubrogationWaivedD != value)
                {
                    _isSubrogationWaivedD = value;
                    OnPropertyChanged("IsSubrogationWaivedD");
                }
            }
        }
        private global::System.Nullable<bool> _isSubrogationWaivedD;
    
        [DataMember]
        public global::System.Nullable<bool> IsSubrogationWaivedE
        {
            get
            {
                return _isSubrogationWaivedE;
            }
            set
            {
                if (_isSubrogationWaivedE != value)
                {
                    _isSubrogationWaivedE = value;
                    OnPropertyChanged("IsSubrogationWaivedE");
                }
            }
        }
        private global::System.Nullable<bool> _isSubrogationWaivedE;
    
        [DataMember]
        public global::System.Nullable<bool> IsSubrogationWaivedF
        {
            get
            {
                return _isSubrogationWaivedF;
            }
            set
            {
                if (_isSubrogationWaivedF != value)
                {
                    _isSubrogationWaivedF = value;
                    OnPropertyChanged("IsSubrogationWaivedF");
                }
            }
        }
        private global::System.Nullable<bool> _isSubrogationWaivedF;
    
        /// <summary>
        /// Unlike the flags above, this is a non-nullable bool, so it is false on a new object
        /// until set.
        /// </summary>
        [DataMember]
        [Required]
        public bool AppendDoO
        {
            get
            {
                return _appendDoO;
            }
            set
            {
                if (_appendDoO != value)
                {
                    _appendDoO = value;
                    OnPropertyChanged("AppendDoO");
                }
            }
        }
        private bool _appendDoO;

        #endregion

        #region Navigation Properties
    
        /// <summary>
        /// The setter stores the new reference before calling FixupAcordForm with the old one,
        /// because the fixup reads AcordForm for the new side. Same-instance assignments are
        /// ignored. OnNavigationPropertyChanged notifies without marking Modified; the key change
        /// made in the fixup does the marking when the UID differs.
        /// </summary>
        [DataMember]
        public AcordForm AcordForm
        {
            get
            {
                return _acordForm;
            }
            set
            {
                if (!ReferenceEquals(_acordForm, value))
                {
                    var previousValue = _acordForm;
                    _acordForm = value;
                    FixupAcordForm(previousValue);
                    OnNavigationPropertyChanged("AcordForm");
                }
            }
        }
        private AcordForm _acordForm;
    
        /// <summary>
        /// Mirrors AcordForm. The previous reference is captured, the new one is stored, and then
        /// FixupInterest reconciles Holders, InterestUID and the change log.
        /// </summary>
        [DataMember]
        public Interest Interest
        {
            get
            {
                return _interest;
            }
            set
            {
                if (!ReferenceEquals(_interest, value))
                {
                    var previousValue = _interest;
                    _interest = value;
                    FixupInterest(previousValue);
                    OnNavigationPropertyChanged("Interest");
                }
            }
        }
        private Interest _interest;

        #endregion
        #region ChangeTracking
    
        /// <summary>
        /// Shared by all scalar setters, including the key copies made by the fixups. Added and
        /// Deleted states are left as they are; any other state becomes Modified. Reading
        /// ChangeTracker creates a tracker if none exists.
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

        /// <summary>
        /// Raises PropertyChanged only, so a reference change alone leaves the change state to the
        /// fixup's bookkeeping.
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
        private ObjectChangeTracker _changeTracker;
    
        /// <summary>
        /// Serialized with the entity. The getter creates a tracker on demand, and the setter moves
        /// the HandleObjectStateChanging subscription to whichever tracker is current; null is
        /// accepted and replaced on the next read.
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
    
        /// <summary>
        /// When this holder is about to be Deleted, both references are set to null, which removes
        /// it from the Holders of its AcordForm and Interest. The two UID keys keep their values,
        /// because the fixups copy a key only from a non-null reference.
        /// </summary>
        private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
        {
            if (e.NewState == ObjectState.Deleted)
            {
                ClearNavigationProperties();
            }
        }
    
        /// <summary>
        /// True only between the two serialization callbacks below. The key setters and both fixups
        /// check it to avoid touching related objects while the graph is incomplete.
        /// </summary>
        protected bool IsDeserializing { get; private set; }
    
        [OnDeserializing]
        public void OnDeserializingMethod(StreamingContext context)
        {
            IsDeserializing = true;
        }
    
        /// <summary>
        /// Runs after all members are set. Tracking is enabled only here, so loaded values are not
        /// logged as edits.
        /// </summary>
        [OnDeserialized]
        public void OnDeserializedMethod(StreamingContext context)
        {
            IsDeserializing = false;
            ChangeTracker.ChangeTrackingEnabled = true;
        }
    
        /// <summary>
        /// Setting each reference to null goes through its setter, so the fixups run, and with
        /// tracking on the change log records the old references.
        /// </summary>
        protected virtual void ClearNavigationProperties()
        {
            AcordForm = null;
            Interest = null;
        }

        #endregion
        #region Association Fixup
    
        /// <summary>
        /// The order matters: detach from the old form, attach to the new one, sync the key, then
        /// log. The Contains checks keep Holders free of duplicate entries, and a null new value
        /// only detaches.
        /// </summary>
        private void FixupAcordForm(AcordForm previousValue)
        {
            // Skipped while deserializing, so the serializer filling AcordForm neither edits
            // Holders collections nor writes to the change log.
            if (IsDeserializing)
            {
                return;
            }
            if (previousValue != null && previousValue.Holders.Contains(this))
            {
                previousValue.Holders.Remove(this);
            }
            if (AcordForm != null)
            {
                if (!AcordForm.Holders.Contains(this))
                {
                    AcordForm.Holders.Add(this);
                }
                // The key is copied through its setter, which records the original key and marks
                // the object Modified. For example, moving from form F1 to F2 changes AcordFormUID
                // from F1.UID to F2.UID.
                if (AcordFormUID != AcordForm.UID)
                {
                    AcordFormUID = AcordForm.UID;
                }
            }
            // If the OriginalValues entry for AcordForm holds the new reference, the change has
            // been undone and the entry is removed. Otherwise, the previous reference is passed to
            // RecordOriginalValue. For example, when the entry holds F1 and AcordForm is set back
            // to F1, the entry is removed.
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("AcordForm")
                    && (ChangeTracker.OriginalValues["AcordForm"] == AcordForm))
                {
                    ChangeTracker.OriginalValues.Remove("AcordForm");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("AcordForm", previousValue);
                }
                // A related form that is not yet tracked is started, so edits made to it after
                // linking are recorded too.
                if (AcordForm != null && !AcordForm.ChangeTracker.ChangeTrackingEnabled)
                {
                    AcordForm.StartTracking();
                }
            }
        }
    
        /// <summary>
        /// Takes the same steps as FixupAcordForm, for Interest. It leaves the old Interest's
        /// Holders and joins the new one's. It then copies the UID into InterestUID, updates the
        /// Interest entry in OriginalValues, and starts tracking the new Interest if needed.
        /// </summary>
        private void FixupInterest(Interest previousValue)
        {
            // Skipped while deserializing, for the same reason as in FixupAcordForm.
            if (IsDeserializing)
            {
                return;
            }
            if (previousValue != null && previousValue.Holders.Contains(this))
            {
                previousValue.Holders.Remove(this);
            }
            if (Interest != null)
            {
                if (!Interest.Holders.Contains(this))
                {
                    Interest.Holders.Add(this);
                }
                // Copies the key only when it differs. The InterestUID setter then finds the UIDs
                // equal, so this call does not clear Interest again.
                if (InterestUID != Interest.UID)
                {
                    InterestUID = Interest.UID;
                }
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                // Reverting to the recorded original removes the Interest entry; any other change
                // records the previous Interest, which may be null.
                if (ChangeTracker.OriginalValues.ContainsKey("Interest")
                    && (ChangeTracker.OriginalValues["Interest"] == Interest))
                {
                    ChangeTracker.OriginalValues.Remove("Interest");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("Interest", previousValue);
                }
                if (Interest != null && !Interest.ChangeTracker.ChangeTrackingEnabled)
                {
                    Interest.StartTracking();
                }
            }
        }

        #endregion
    }
}
