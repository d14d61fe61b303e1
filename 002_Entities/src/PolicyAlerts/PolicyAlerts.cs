/*
 * Defines three serializable entities for policy alerts: a flat alert row, an alert-type lookup,
 * and a claim transaction linked to an alert header. Each entity records its own edits in an
 * ObjectChangeTracker that is created on first use. Every primitive setter ignores an assignment
 * equal to the current value. Key setters refuse changes while tracking is on unless the entity is
 * Added, and all setters then call OnPropertyChanged, which sets the state to Modified unless it
 * is Added or Deleted before raising PropertyChanged. Deserialization sets IsDeserializing for the
 * duration of the load and turns tracking on at the end, so a freshly read object starts out
 * tracked. ClaimTransaction keeps its AlertHeader reference and AlertHeaderUID in step through
 * FixupAlertHeader, while AlertsView adds read-only display helpers.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using System.ComponentModel;

namespace Entities.PolicyAlerts
{
    /// <summary>
    /// IsReference=true makes the data contract serializer write shared instances once and refer
    /// back to them, so object identity is kept across a round trip. AlertsView has no navigation
    /// properties, so its ClearNavigationProperties hook does nothing.
    /// </summary>
    [DataContract(IsReference=true)]
    public class AlertsView : IObjectWithChangeTracker, INotifyPropertyChanged
    {
        /// <summary>
        /// UID, _importStamp and _alertType back the three properties whose setters apply the key
        /// guard, so together they act as this entity's identity once tracking is on.
        /// </summary>
        private global::System.Guid _uID;
        private Nullable<global::System.Guid> _policyUID;
        private string _policyNumber;
        private string _policyLine;
        private string _policyNAIC;
        private string _alertText;
        private string _attachmentName;
        private string _assignedPolicyNumber;
        private Nullable<global::System.DateTime> _transactionDate;
        private Nullable<global::System.Guid> _customerUID;
        private string _attachmentDescription;
        private string _claimNumber;
        /// <summary>
        /// ImportStamp is a non-nullable DateTime here. If it is never assigned, it holds
        /// DateTime.MinValue, and ImportDateFormatted formats that value.
        /// </summary>
        private global::System.DateTime _importStamp;
        private Nullable<global::System.Boolean> _attachmentError;
        private string _claimNoteType;
        private string _comments;
        private string _insuredName;
        private string _alertType;
        private Nullable<global::System.Guid> _claimUID;
        private string _assignedCustomer;
        private Nullable<global::System.Guid> _fileHeaderUID;

        #region Primitive Properties
    
        /// <summary>
        /// Required cannot reject a Guid because a value type is never null. An unassigned UID is
        /// therefore Guid.Empty, and nothing in this setter refuses it.
        /// </summary>
        [DataMember]
        [Required()]
        public global::System.Guid UID
        {
            get
            {
                return _uID;
            }
            set
            {
                // The equality test comes first, so assigning the current key value again never
                // throws, even on a tracked, Unchanged entity, and raises no event.
                if (_uID != value)
                {
                    // The key can change freely in two cases: before tracking starts, which
                    // includes during deserialization before OnDeserializedMethod runs, or while
                    // the entity is still Added. Once it is attached and tracked in any other
                    // state, a different value throws and the field keeps its old value.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    	throw new InvalidOperationException("The property 'UID' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    _uID = value;
                    OnPropertyChanged("UID");
                }
            }
        }
        
        [DataMember]
        public Nullable<global::System.Guid> PolicyUID
        {
            get
            {
                return _policyUID;
            }
            set
            {
                // Nullable<Guid> != uses lifted comparison. Null compared with null counts as
                // equal, and null compared with any Guid counts as different, so clearing a set
                // value still marks the entity Modified.
                if (_policyUID != value)
                {
                    _policyUID = value;
                    OnPropertyChanged("PolicyUID");
                }
            }
        }
        
        /// <summary>
        /// StringLength is metadata for validators only. The setter stores a string of any length,
        /// so a 60-character policy number is accepted here and can only be rejected by code that
        /// runs validation.
        /// </summary>
        [DataMember]
        [StringLength(50)]
        public string PolicyNumber
        {
            get
            {
                return _policyNumber;
            }
            set
            {
                if (_policyNumber != value)
                {
                    _policyNumber = value;
                    OnPropertyChanged("PolicyNumber");
                }
            }
        }
        
        [DataMember]
        [StringLength(25)]
        public string PolicyLine
        {
            get
            {
                return _policyLine;
            }
            set
            {
                if (_policyLine != value)
                {
                    _policyLine = value;
                    OnPropertyChanged("PolicyLine");
                }
            }
        }
        
        [DataMember]
        [StringLength(10)]
        public string PolicyNAIC
        {
            get
            {
                return _policyNAIC;
            }
            set
            {
                if (_policyNAIC != value)
                {
                    _policyNAIC = value;
                    OnPropertyChanged("PolicyNAIC");
                }
            }
        }
        
        [DataMember]
        public string AlertText
        {
            get
            {
                return _alertText;
            }
            set
            {
                if (_alertText != value)
                {
                    _alertText = value;
                    OnPropertyChanged("AlertText");
                }
            }
        }
        
        [DataMember]
        [StringLength(100)]
        public string AttachmentName
        {
            get
            {
                return _attachmentName;
            }
            set
            {
                if (_attachmentName != value)
                {
                    _attachmentName = value;
                    OnPropertyChanged("AttachmentName");
                }
            }
        }
        
        [DataMember]
        [StringLength(50)]
        public string AssignedPolicyNumber
        {
            get
            {
                return _assignedPolicyNumber;
            }
            set
            {
                if (_assignedPolicyNumber != value)
                {
                    _assignedPolicyNumber = value;
                    OnPropertyChanged("AssignedPolicyNumber");
                }
            }
        }
        
        [DataMember]
        public Nullable<global::System.DateTime> TransactionDate
        {
            get
            {
                return _transactionDate;
            }
            set
            {
                if (_transactionDate != value)
                {
                    _transactionDate = value;
                    OnPropertyChanged("TransactionDate");
                }
            }
        }
        
        [DataMember]
        public Nullable<global::System.Guid> CustomerUID
        {
            get
            {
                return _customerUID;
            }
            set
            {
                if (_customerUID != value)
                {
                    _customerUID = value;
                    OnPropertyChanged("CustomerUID");
                }
            }
        }
        
        [DataMember]
        public string AttachmentDescription
        {
            get
            {
                return _attachmentDescription;
            }
            set
            {
                if (_attachmentDescription != value)
                {
                    _attachmentDescription = value;
                    OnPropertyChanged("AttachmentDescription");
                }
            }
        }
        
        [DataMember]
        [StringLength(50)]
        public string ClaimNumber
        {
            get
            {
                return _claimNumber;
            }
            set
            {
                if (_claimNumber != value)
                {
                    _claimNumber = value;
                    OnPropertyChanged("ClaimNumber");
                }
            }
        }
        
        /// <summary>
        /// ImportStamp is guarded like UID. Changing it on a tracked entity that is not Added
        /// throws, so the timestamp must be settled before tracking is enabled.
        /// </summary>
        [DataMember]
        [Required()]
        public global::System.DateTime ImportStamp
        {
            get
            {
                return _importStamp;
            }
            set
            {
                if (_importStamp != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    	throw new InvalidOperationException("The property 'ImportStamp' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    _importStamp = value;
                    OnPropertyChanged("ImportStamp");
                }
            }
        }
        
        [DataMember]
        public Nullable<global::System.Boolean> AttachmentError
        {
            get
            {
                return _attachmentError;
            }
            set
            {
                if (_attachmentError != value)
                {
                    _attachmentError = value;
                    OnPropertyChanged("AttachmentError");
                }
            }
        }
        
        [DataMember]
        [StringLength(75)]
        public string ClaimNoteType
        {
            get
            {
                return _claimNoteType;
            }
            set
            {
                if (_claimNoteType != value)
                {
                    _claimNoteType = value;
                    OnPropertyChanged("ClaimNoteType");
                }
            }
        }
        
        [DataMember]
        public string Comments
        {
            get
            {
                return _comments;
            }
            set
            {
                if (_comments != value)
                {
                    _comments = value;
                    OnPropertyChanged("Comments");
                }
            }
        }
        
        [DataMember]
        [StringLength(100)]
        public string InsuredName
        {
            get
            {
                return _insuredName;
            }
            set
            {
                if (_insuredName != value)
                {
                    _insuredName = value;
                    OnPropertyChanged("InsuredName");
                }
            }
        }
        
        /// <summary>
        /// AlertType is both Required and a key member, and the setter guards it like UID. The
        /// five-character limit is not enforced by the setter itself.
        /// </summary>
        [DataMember]
        [Required()]
        [StringLength(5)]
        public string AlertType
        {
            get
            {
                return _alertType;
            }
            set
            {
                if (_alertType != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    	throw new InvalidOperationException("The property 'AlertType' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    _alertType = value;
                    OnPropertyChanged("AlertType");
                }
            }
        }
        
        [DataMember]
        public Nullable<global::System.Guid> ClaimUID
        {
            get
            {
                return _claimUID;
            }
            set
            {
                if (_claimUID != value)
                {
                    _claimUID = value;
                    OnPropertyChanged("ClaimUID");
                }
            }
        }
        
        [DataMember]
        [StringLength(100)]
        public string AssignedCustomer
        {
            get
            {
                return _assignedCustomer;
            }
            set
            {
                if (_assignedCustomer != value)
                {
                    _assignedCustomer = value;
                    OnPropertyChanged("AssignedCustomer");
                }
            }
        }
        
        [DataMember]
        public Nullable<global::System.Guid> FileHeaderUID
        {
            get
            {
                return _fileHeaderUID;
            }
            set
            {
                if (_fileHeaderUID != value)
                {
                    _fileHeaderUID = value;
                    OnPropertyChanged("FileHeaderUID");
                }
            }
        }

        #endregion
    
        #region INotifyPropertyChanged Members
    
        /// <summary>
        /// This event is raised when a property value on the object is changed.
        /// </summary>
        event PropertyChangedEventHandler INotifyPropertyChanged.PropertyChanged
        {
            // The event is implemented explicitly, so subscribers must go through an
            // INotifyPropertyChanged reference. The handlers are stored in the private
            // _propertyChanged delegate, which both notification methods invoke.
            add { _propertyChanged += value; }
            remove { _propertyChanged -= value; }
        }
    
        private event PropertyChangedEventHandler _propertyChanged;
    
        /// <summary>
        /// This method is called when a property value on the object is changed.
        /// </summary>
        protected virtual void OnPropertyChanged(String propertyName)
        {
            // The state is updated before the event is raised, so handlers reading
            // ChangeTracker.State already see Modified. Added and Deleted are left alone, because
            // an edit must not turn a new or removed entity into an update.
            if (ChangeTracker.State != ObjectState.Added && ChangeTracker.State != ObjectState.Deleted)
                ChangeTracker.State = ObjectState.Modified;
            if (_propertyChanged != null) 
                _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
    
        /// <summary>
        /// This method is called when a navigation property on the object is changed.
        /// </summary>
        protected virtual void OnNavigationPropertyChanged(String propertyName)
        {
            // Navigation changes raise the same event but leave the tracker state untouched.
            // Reference changes are recorded through the tracker's original values in the fixup
            // methods instead.
            if (_propertyChanged != null) 
                _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
    
        #endregion
        #region Change Tracking
    
        /// <summary>
        /// The tracker is a DataMember, so its state and recorded values travel with the entity
        /// when it is serialized.
        /// </summary>
        [DataMember]
        public ObjectChangeTracker ChangeTracker
        {
            // The getter assigns through the property setter rather than the field, so a lazily
            // created tracker is also subscribed to HandleObjectStateChanging. Reading
            // ChangeTracker therefore never returns null.
            get { return _changeTracker ?? (ChangeTracker = new ObjectChangeTracker()); }
            set
            {
                // The handler is detached from the old tracker before the swap, so a replaced
                // tracker can no longer trigger ClearNavigationProperties on this entity.
                // Assigning null leaves the entity with no tracker until the getter next creates a
                // fresh one.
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
    
        private ObjectChangeTracker _changeTracker;
    
        /// <summary>
        /// This method is called when the ObjectState property of the ChangeTracker has been changed.
        /// </summary>
        /// <param name="sender">The ChangeTracker that raised this event.</param>
        /// <param name="e">The event arguments for this event.</param>
        private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
        {
            // This handler reacts only to a transition into Deleted. Every other state change
            // passes through without effect.
            if(e.NewState == ObjectState.Deleted)
            {
                ClearNavigationProperties();
            }
        }
    
        /// <summary>
        /// This method is called when the ObjectState property of the ChangeTracker has been changed
        /// and the value of the state is Deleted to clear all navigation properties.
        /// </summary>
        protected virtual void ClearNavigationProperties() {}
    
        #endregion

        /// <summary>
        /// IsDeserializing is true only between the two serialization callbacks below. Setters and
        /// fixups check it to skip relationship bookkeeping while members are still being filled
        /// in.
        /// </summary>
        protected bool IsDeserializing { get; private set; }

        [OnDeserializing]
        public void OnDeserializingMethod(StreamingContext context)
        {
          // The data contract serializer calls this before it assigns any member, which opens the
          // window during which relationship fixups are suppressed.
          IsDeserializing = true;
        }

        [OnDeserialized]
        public void OnDeserializedMethod(StreamingContext context)
        {
          // Tracking is turned on only after all members are assigned. Property writes made by the
          // serializer therefore pass the key guards, but any later key change on a non-Added
          // entity throws.
          IsDeserializing = false;
          ChangeTracker.ChangeTrackingEnabled = true;
        }

        public bool HasAttachment
        {
            get
            {
                // Worked through: if AttachmentError is true, the result is always false, whatever
                // the other values are. If it is null or false, a non-empty AttachmentName gives
                // true. Otherwise the result is whether FileHeaderUID has a value. For example, a
                // null error, an empty name and a set FileHeaderUID give true.
                return ((AttachmentError ?? false) ? false : (!string.IsNullOrEmpty(AttachmentName) ? true : FileHeaderUID.HasValue));
            }
        }

        public string TransactionDateFormatted
        {
            get
            {
                // For a null TransactionDate, string.Format substitutes an empty string, so the
                // result is "". Otherwise the date is written as month and day without leading
                // zeros and a four-digit year. The "/" is replaced by the current culture's date
                // separator.
                return string.Format("{0:M/d/yyyy}", _transactionDate);
            }
        }

        public string ImportDateFormatted
        {
            get
            {
                // This reads the field directly and uses the same pattern as
                // TransactionDateFormatted. Because ImportStamp is not nullable, the result is
                // never empty.
                return string.Format("{0:M/d/yyyy}", _importStamp);
            }
        }

        public string AlertTextFormatted
        {
            get
            {
                // Only the exact sequence of a newline followed by three tabs becomes "<br>". A
                // lone "\n", or a newline followed by fewer tabs, is left unchanged. For example,
                // "a\n\t\t\tb" becomes "a<br>b". Null or empty text yields an empty string.
                return (!string.IsNullOrEmpty(AlertText)) ? AlertText.Replace("\n\t\t\t", "<br>") : string.Empty;
            }
        }

        public string Description
        {
            get
            {
                // Empty text gives "". Text of 100 characters or fewer has each "\n" and "\r"
                // turned into a space and is returned whole. For longer text the same replacement
                // runs, the first 100 characters are kept and "..." is appended. Each replacement
                // swaps one character for one, so the length does not change: 150 characters
                // become 103.
                return string.IsNullOrEmpty(AlertText) ? string.Empty :
                    (AlertText.Length > 100) ? string.Format("{0}...", AlertText.Replace("\n", " ").Replace("\r", " ").Substring(0, 100)) :
                        (string.IsNullOrEmpty(AlertText) ? "No Description Provided" : AlertText.Replace("\n", " ").Replace("\r", " "));
            }
        }
    }

    /// <summary>
    /// A two-field lookup entity keyed by Code. It follows the same tracking and deserialization
    /// pattern as AlertsView, and also has no navigation properties to clear on delete.
    /// </summary>
    [DataContract(IsReference=true)]
    public class AlertType : IObjectWithChangeTracker, INotifyPropertyChanged
    {
        private string _code;
        private string _description;

        #region Primitive Properties
    
        [DataMember]
        [Required()]
        [StringLength(5)]
        public string Code
        {
            get
            {
                return _code;
            }
            set
            {
                if (_code != value)
                {
                    // Code is this entity's key. It can change only while the entity is untracked
                    // or Added, and reassigning the same code is a no-op.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    	throw new InvalidOperationException("The property 'Code' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    _code = value;
                    OnPropertyChanged("Code");
                }
            }
        }
        
        /// <summary>
        /// Description is an ordinary tracked field. Changing it on a tracked entity moves the
        /// state to Modified, and there is no key guard.
        /// </summary>
        [DataMember]
        [Required()]
        [StringLength(50)]
        public string Description
        {
            get
            {
                return _description;
            }
            set
            {
                if (_description != value)
                {
                    _description = value;
                    OnPropertyChanged("Description");
                }
            }
        }

        #endregion
    
        #region INotifyPropertyChanged Members
    
        /// <summary>
        /// This event is raised when a property value on the object is changed.
        /// </summary>
        event PropertyChangedEventHandler INotifyPropertyChanged.PropertyChanged
        {
            add { _propertyChanged += value; }
            remove { _propertyChanged -= value; }
        }
    
        private event PropertyChangedEventHandler _propertyChanged;
    
        /// <summary>
        /// This method is called when a property value on the object is changed.
        /// </summary>
        protected virtual void OnPropertyChanged(String propertyName)
        {
            if (ChangeTracker.State != ObjectState.Added && ChangeTracker.State != ObjectState.Deleted)
                ChangeTracker.State = ObjectState.Modified;
            if (_propertyChanged != null) 
                _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
    
        /// <summary>
        /// This method is called when a navigation property on the object is changed.
        /// </summary>
        protected virtual void OnNavigationPropertyChanged(String propertyName)
        {
            if (_propertyChanged != null) 
                _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
    
        #endregion
        #region Change Tracking
    
        [DataMember]
        public ObjectChangeTracker ChangeTracker
        {
            get { return _changeTracker ?? (ChangeTracker = new ObjectChangeTracker()); }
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
    
        private ObjectChangeTracker _changeTracker;
    
        /// <summary>
        /// This method is called when the ObjectState property of the ChangeTracker has been changed.
        /// </summary>
        /// <param name="sender">The ChangeTracker that raised this event.</param>
        /// <param name="e">The event arguments for this event.</param>
        private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
        {
            if(e.NewState == ObjectState.Deleted)
            {
                ClearNavigationProperties();
            }
        }
    
        /// <summary>
        /// This method is called when the ObjectState property of the ChangeTracker has been changed
        /// and the value of the state is Deleted to clear all navigation properties.
        /// </summary>
        protected virtual void ClearNavigationProperties() {}
    
        #endregion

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
    }

    /// <summary>
    /// KnownType lets the data contract serializer accept AlertHeader instances reached through the
    /// AlertHeader navigation property when a ClaimTransaction graph is read.
    /// </summary>
    [KnownType(typeof(AlertHeader))]
    [DataContract(IsReference=true)]
    public class ClaimTransaction : IObjectWithChangeTracker, INotifyPropertyChanged
    {
        private global::System.Guid _alertHeaderUID;
        private Int32 _sID;
        private Nullable<global::System.Guid> _claimUID;
        private string _claimNumber;
        private Nullable<global::System.Guid> _policyUID;
        private string _policyNumber;
        private string _policyNAIC;
        private string _policyLOB;
        private Nullable<global::System.Guid> _userUID;
        private Nullable<global::System.DateTime> _importStamp;
        private Nullable<global::System.Boolean> _assigned;
        private string _claimXML;
        private Nullable<global::System.DateTime> _transactionDate;
        private string _insuredName;
        private string _adjustorName;
        private string _lossType;
        private string _xML;
        private Nullable<global::System.Guid> _recordUID;
        private string _text;
        private string _comments;

        #region Primitive Properties
    
        /// <summary>
        /// AlertHeaderUID is both the key guard field and the foreign key to AlertHeader. Its
        /// setter keeps the two consistent in addition to the usual checks.
        /// </summary>
        [DataMember]
        [Required()]
        public global::System.Guid AlertHeaderUID
        {
            get
            {
                return _alertHeaderUID;
            }
            set
            {
                if (_alertHeaderUID != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                        throw new InvalidOperationException("The property 'AlertHeaderUID' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    // Outside deserialization, a UID that no longer matches the referenced header
                    // detaches that header. Setting the reference to null runs FixupAlertHeader,
                    // which clears the old header's back-reference. While deserializing this is
                    // skipped, so the reference read from the stream is kept whatever order
                    // members arrive in.
                    if (!IsDeserializing)
                    {
                        // When FixupAlertHeader copies the header's own UID into this property,
                        // the UIDs match. The reference is then kept, which lets the fixup and
                        // this setter call each other without undoing the link.
                        if (this.AlertHeader != null && this.AlertHeader.UID != value)
                        {
                            this.AlertHeader = null;
                        }
                    }
                    _alertHeaderUID = value;
                    OnPropertyChanged("AlertHeaderUID");
                }
            }
        }
        
        /// <summary>
        /// SID is Required, but it is an int, so it always has a value. Unlike AlertHeaderUID it is
        /// not guarded, so it can change on a tracked entity and only marks it Modified.
        /// </summary>
        [DataMember]
        [Required()]
        public Int32 SID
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
        
        [DataMember]
        public Nullable<global::System.Guid> ClaimUID
        {
            get
            {
                return _claimUID;
            }
            set
            {
                if (_claimUID != value)
                {
                    _claimUID = value;
                    OnPropertyChanged("ClaimUID");
                }
            }
        }
        
        [DataMember]
        [StringLength(50)]
        public string ClaimNumber
        {
            get
            {
                return _claimNumber;
            }
            set
            {
                if (_claimNumber != value)
                {
                    _claimNumber = value;
                    OnPropertyChanged("ClaimNumber");
                }
            }
        }
        
        [DataMember]
        public Nullable<global::System.Guid> PolicyUID
        {
            get
            {
                return _policyUID;
            }
            set
            {
                if (_policyUID != value)
                {
                    _policyUID = value;
                    OnPropertyChanged("PolicyUID");
                }
            }
        }
        
        [DataMember]
        [StringLength(50)]
        public string PolicyNumber
        {
            get
            {
                return _policyNumber;
            }
            set
            {
                if (_policyNumber != value)
                {
                    _policyNumber = value;
                    OnPropertyChanged("PolicyNumber");
                }
            }
        }
        
        [DataMember]
        [StringLength(20)]
        public string PolicyNAIC
        {
            get
            {
                return _policyNAIC;
            }
            set
            {
                if (_policyNAIC != value)
                {
                    _policyNAIC = value;
                    OnPropertyChanged("PolicyNAIC");
                }
            }
        }
        
        [DataMember]
        [StringLength(50)]
        public string PolicyLOB
        {
            get
            {
                return _policyLOB;
            }
            set
            {
                if (_policyLOB != value)
                {
                    _policyLOB = value;
                    OnPropertyChanged("PolicyLOB");
                }
            }
        }
        
        [DataMember]
        public Nullable<global::System.Guid> UserUID
        {
            get
            {
                return _userUID;
            }
            set
            {
                if (_userUID != value)
                {
                    _userUID = value;
                    OnPropertyChanged("UserUID");
                }
            }
        }
        
        /// <summary>
        /// Unlike AlertsView.ImportStamp, this timestamp is nullable and not a key, so it may be
        /// cleared or changed at any time.
        /// </summary>
        [DataMember]
        public Nullable<global::System.DateTime> ImportStamp
        {
            get
            {
                return _importStamp;
            }
            set
            {
                if (_importStamp != value)
                {
                    _importStamp = value;
                    OnPropertyChanged("ImportStamp");
                }
            }
        }
        
        [DataMember]
        public Nullable<global::System.Boolean> Assigned
        {
            get
            {
                return _assigned;
            }
            set
            {
                if (_assigned != value)
                {
                    _assigned = value;
                    OnPropertyChanged("Assigned");
                }
            }
        }
        
        [DataMember]
        public string ClaimXML
        {
            get
            {
                return _claimXML;
            }
            set
            {
                if (_claimXML != value)
                {
                    _claimXML = value;
                    OnPropertyChanged("ClaimXML");
                }
            }
        }
        
        [DataMember]
        public Nullable<global::System.DateTime> TransactionDate
        {
            get
            {
                return _transactionDate;
            }
            set
            {
                if (_transactionDate != value)
                {
                    _transactionDate = value;
                    OnPropertyChanged("TransactionDate");
                }
            }
        }
        
        [DataMember]
        public string InsuredName
        {
            get
            {
                return _insuredName;
            }
            set
            {
                if (_insuredName != value)
                {
                    _insuredName = value;
                    OnPropertyChanged("InsuredName");
                }
            }
        }
        
        [DataMember]
        public string AdjustorName
        {
            get
            {
                return _adjustorName;
            }
            set
            {
                if (_adjustorName != value)
                {
                    _adjustorName = value;
                    OnPropertyChanged("AdjustorName");
                }
            }
        }
        
        [DataMember]
        [StringLength(50)]
        public string LossType
        {
            get
            {
                return _lossType;
            }
            set
            {
                if (_lossType != value)
                {
                    _lossType = value;
                    OnPropertyChanged("LossType");
                }
            }
        }
        
        [DataMember]
        public string XML
        {
            get
            {
                return _xML;
            }
            set
            {
                if (_xML != value)
                {
                    _xML = value;
                    OnPropertyChanged("XML");
                }
            }
        }
        
        [DataMember]
        public Nullable<global::System.Guid> RecordUID
        {
            get
            {
                return _recordUID;
            }
            set
            {
                if (_recordUID != value)
                {
                    _recordUID = value;
                    OnPropertyChanged("RecordUID");
                }
            }
        }
        
        [DataMember]
        public string Text
        {
            get
            {
                return _text;
            }
            set
            {
                if (_text != value)
                {
                    _text = value;
                    OnPropertyChanged("Text");
                }
            }
        }
        
        [DataMember]
        public string Comments
        {
            get
            {
                return _comments;
            }
            set
            {
                if (_comments != value)
                {
                    _comments = value;
                    OnPropertyChanged("Comments");
                }
            }
        }

        #endregion

        #region Navigation Properties
    
        /// <summary>
        /// This is the one reference this entity holds to another tracked object. Assigning it goes
        /// through FixupAlertHeader, which updates the foreign key, the header's back-reference and
        /// the recorded original value.
        /// </summary>
        [DataMember]
        public AlertHeader AlertHeader
        {
            get
            {
                return _alertHeader;
            }
            set
            {
                // References are compared by identity rather than by UID. Assigning a different
                // instance that carries the same UID still runs the fixup and raises the
                // notification.
                if (!ReferenceEquals(_alertHeader, value))
                {
                    // On a tracked entity that is not Added, a new non-null header must carry the
                    // same UID as AlertHeaderUID, or the assignment throws before anything
                    // changes. Assigning null is always allowed, which is how
                    // ClearNavigationProperties can detach a deleted entity.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added && value != null && AlertHeaderUID != value.UID)
        		    	throw new InvalidOperationException("The principal end of an identifying relationship can only be changed when the dependent end is in the Added state.");
                    var previousValue = _alertHeader;
                    _alertHeader = value;
                    // The field is written before the fixup runs, so FixupAlertHeader sees the new
                    // header in AlertHeader and the old one in previousValue.
                    FixupAlertHeader(previousValue);
                    // This goes through OnNavigationPropertyChanged, so swapping the header does
                    // not itself mark the entity Modified. The foreign key copied during the fixup
                    // can do that if its value actually changed.
                    OnNavigationPropertyChanged("AlertHeader");
                }
            }
        }
        private AlertHeader _alertHeader;

        #endregion
    
        #region INotifyPropertyChanged Members
    
        /// <summary>
        /// This event is raised when a property value on the object is changed.
        /// </summary>
        event PropertyChangedEventHandler INotifyPropertyChanged.PropertyChanged
        {
            add { _propertyChanged += value; }
            remove { _propertyChanged -= value; }
        }
    
        private event PropertyChangedEventHandler _propertyChanged;
    
        /// <summary>
        /// This method is called when a property value on the object is changed.
        /// </summary>
        protected virtual void OnPropertyChanged(String propertyName)
        {
            if (ChangeTracker.State != ObjectState.Added && ChangeTracker.State != ObjectState.Deleted)
                ChangeTracker.State = ObjectState.Modified;
            if (_propertyChanged != null) 
                _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
    
        /// <summary>
        /// This method is called when a navigation property on the object is changed.
        /// </summary>
        protected virtual void OnNavigationPropertyChanged(String propertyName)
        {
            if (_propertyChanged != null) 
                _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
    
        #endregion
        #region Change Tracking
    
        [DataMember]
        public ObjectChangeTracker ChangeTracker
        {
            get { return _changeTracker ?? (ChangeTracker = new ObjectChangeTracker()); }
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
    
        private ObjectChangeTracker _changeTracker;
    
        /// <summary>
        /// When raised with a Deleted transition, this marks this transaction deleted as well. Any
        /// other new state is ignored, and the handler makes no changes of its own.
        /// </summary>
        internal void HandleCascadeDelete(object sender, ObjectStateChangingEventArgs e)
        {
            if (e.NewState == ObjectState.Deleted)
                this.MarkAsDeleted();
        }
    
        /// <summary>
        /// This method is called when the ObjectState property of the ChangeTracker has been changed.
        /// </summary>
        /// <param name="sender">The ChangeTracker that raised this event.</param>
        /// <param name="e">The event arguments for this event.</param>
        private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
        {
            if(e.NewState == ObjectState.Deleted)
            {
                ClearNavigationProperties();
            }
        }
    
        /// <summary>
        /// This method is called when the ObjectState property of the ChangeTracker has been changed
        /// and the value of the state is Deleted to clear all navigation properties.
        /// </summary>
        protected virtual void ClearNavigationProperties()
        {
            // This runs through the AlertHeader setter with null, so the guard is bypassed and
            // FixupAlertHeader detaches the old header and records it as the original value.
            this.AlertHeader = null;
        }
    
        #endregion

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
          // A deserialized transaction starts tracked. Its AlertHeader is not started here; that
          // happens only through FixupAlertHeader, which was skipped during the load.
          ChangeTracker.ChangeTrackingEnabled = true;
        }

    #region Fixup
    
        private void FixupAlertHeader(AlertHeader previousValue)
        {
            // During deserialization the serializer sets both ends of the relationship itself, so
            // the back-reference, foreign key and original-value bookkeeping are skipped.
            if (IsDeserializing)
            {
                return;
            }
    
            // The old header's back-reference is cleared only if it still points to this instance.
            // A header that has already been given another transaction keeps that one.
            if (previousValue != null && ReferenceEquals(previousValue.ClaimTransaction, this))
            {
                previousValue.ClaimTransaction = null;
            }
    
            if (AlertHeader != null)
            {
                // This links both ends: the header gets this transaction as its ClaimTransaction.
                // Copying the UID next goes through the AlertHeaderUID setter, which sees a
                // matching value and keeps the reference.
                AlertHeader.ClaimTransaction = this;
                // The guard in the AlertHeader setter has already ensured a tracked, non-Added
                // entity gets a header with the same UID. For that entity this assignment is a
                // no-op; for an untracked or Added entity it updates the foreign key.
                AlertHeaderUID = AlertHeader.UID;
            }
    
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                // If the stored original is the header just assigned, the reference has been
                // changed back to where it started, so the entry is removed. In every other case
                // the header being replaced is recorded.
                if (ChangeTracker.OriginalValues.ContainsKey("AlertHeader") 
                    && (ChangeTracker.OriginalValues["AlertHeader"] == AlertHeader))
                {
                    ChangeTracker.OriginalValues.Remove("AlertHeader");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("AlertHeader", previousValue);
                }
                // A newly attached header that is not tracking yet has tracking started, so edits
                // made through the relationship after linking are recorded on it as well.
                if (AlertHeader != null && !AlertHeader.ChangeTracker.ChangeTrackingEnabled)
                {
                    AlertHeader.StartTracking();
                }
            }
        }

    #endregion
    }
}
