using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;
using Entities.Interfaces;
namespace Entities.PolicyAlerts
{
    [DataContract(IsReference = true)]
    public class PolicyAlertsView : IAlertView, IObjectWithChangeTracker, INotifyPropertyChanged
    {
    
        #region Primitive Properties
        public string Type { get { return "ACTNT"; } }
        public DateTime Date { get { return TransactionDate; } }
        public string HtmlActionCode { get { return "POLICYALERT"; } }
        public string DateFormatted { get { return TransactionDateFormatted; } }
        public string TypeDescription { get { return "Alert DL"; } }
        public string Description 
        { 
            get
            {
                return
                  (String.IsNullOrEmpty(AlertText)) ? "No Description Provided" :
                  (AlertText.Length > 100) ? String.Format("{0}...", AlertText.Replace("\n", " ").Replace("\r", " ").Substring(0, 100))
                    : AlertText.Replace("\n", " ").Replace("\r", " ");
            }
        }
        public string AssignedLink 
        { 
            get
            {
                if (this.PolicyUID.HasValue)
                    return String.Format("<a href=\"POLICY:{0}\">{1}</a>", this.PolicyUID, this.AssignedPolicyNumber);
                else
                    return String.Format("<a href=\"POLICYALERTASSIGN:{0}\">Assign to Policy</a>", this.UID);
            }
        }

        public string ImportDateFormatted { get { return (this.ImportStamp == null) ? String.Empty : String.Format("{0:M/d/yyyy}", this.ImportStamp); } }
        public string ClaimLossDateFormatted { get { return (this.ClaimLossDate == null) ? String.Empty : String.Format("{0:M/d/yyyy}", this.ClaimLossDate); } }
        public string TransactionDateFormatted { get { return (this.TransactionDate == null) ? String.Empty : String.Format("{0:M/d/yyyy}", this.TransactionDate); } }
        public string PolicyEffectiveDateFormatted { get { return (this.PolicyEffectiveDate == null) ? String.Empty : String.Format("{0:M/d/yyyy}", this.PolicyEffectiveDate); } }
        public string PolicyExpirationDateFormatted { get { return (this.PolicyExpirationDate == null) ? String.Empty : String.Format("{0:M/d/yyyy}", this.PolicyExpirationDate); } }
        public string AlertTextFormatted { get { return (AlertText == null) ? String.Empty : AlertText.Replace("\n" + "\t" + "\t" + "\t", "<br>"); } }
        public bool HasUnassignedClaim { get { return (!String.IsNullOrEmpty(this.ClaimStatus) && !this.ClaimUID.HasValue); } }
        public bool HasAttachment { get { return (!String.IsNullOrEmpty(this.AttachmentName) && this.AttachmentError != true); } }

        [DataMember]
        public Nullable<Guid> PolicyUID
        {
            get { return _policyUID; }
            set
            {
                if (_policyUID != value)
                {
                    _policyUID = value;
                    OnPropertyChanged("PolicyUID");
                }
            }
        }
        private Nullable<Guid> _policyUID;
    
        [DataMember]
        [Required()]
        [StringLength(100)]
        public string PolicyNumber
        {
            get { return _policyNumber; }
            set
            {
                if (_policyNumber != value)
                {
                    _policyNumber = value;
                    OnPropertyChanged("PolicyNumber");
                }
            }
        }
        private string _policyNumber;
    
        [DataMember]
        [Required()]
        [StringLength(50)]
        public string PolicyLine
        {
            get { return _policyLine; }
            set
            {
                if (_policyLine != value)
                {
                    _policyLine = value;
                    OnPropertyChanged("PolicyLine");
                }
            }
        }
        private string _policyLine;
    
        [DataMember]
        [Required()]
        [StringLength(50)]
        public string PolicyNAIC
        {
            get { return _policyNAIC; }
            set
            {
                if (_policyNAIC != value)
                {
                    _policyNAIC = value;
                    OnPropertyChanged("PolicyNAIC");
                }
            }
        }
        private string _policyNAIC;
    
        [DataMember]
        public string AlertText
        {
            get { return _alertText; }
            set
            {
                if (_alertText != value)
                {
                    _alertText = value;
                    OnPropertyChanged("AlertText");
                }
            }
        }
        private string _alertText;
    
        [DataMember]
        [StringLength(50)]
        public string AlertType
        {
            get { return _alertType; }
            set
            {
                if (_alertType != value)
                {
                    _alertType = value;
                    OnPropertyChanged("AlertType");
                }
            }
        }
        private string _alertType;
    
        [DataMember]
        [StringLength(100)]
        public string AttachmentName
        {
            get { return _attachmentName; }
            set
            {
                if (_attachmentName != value)
                {
                    _attachmentName = value;
                    OnPropertyChanged("AttachmentName");
                }
            }
        }
        private string _attachmentName;
    
        [DataMember]
        public Nullable<System.DateTime> ClaimLossDate
        {
            get { return _claimLossDate; }
            set
            {
                if (_claimLossDate != value)
                {
                    _claimLossDate = value;
                    OnPropertyChanged("ClaimLossDate");
                }
            }
        }
        private Nullable<System.DateTime> _claimLossDate;
    
        [DataMember]
        [StringLength(50)]
        public string ClaimPaymentType
        {
            get { return _claimPaymentType; }
            set
            {
                if (_claimPaymentType != value)
                {
                    _claimPaymentType = value;
                    OnPropertyChanged("ClaimPaymentType");
                }
            }
        }
        private string _claimPaymentType;
    
        [DataMember]
        public Nullable<decimal> ClaimPaymentAmount
        {
            get { return _claimPaymentAmount; }
            set
            {
                if (_claimPaymentAmount != value)
                {
                    _claimPaymentAmount = value;
                    OnPropertyChanged("ClaimPaymentAmount");
                }
            }
        }
        private Nullable<decimal> _claimPaymentAmount;
    
        [DataMember]
        [Required()]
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
        [StringLength(50)]
        public string ClaimStatus
        {
            get { return _claimStatus; }
            set
            {
                if (_claimStatus != value)
                {
                    _claimStatus = value;
                    OnPropertyChanged("ClaimStatus");
                }
            }
        }
        private string _claimStatus;
    
        [DataMember]
        [StringLength(50)]
        public string AssignedPolicyNumber
        {
            get { return _assignedPolicyNumber; }
            set
            {
                if (_assignedPolicyNumber != value)
                {
                    _assignedPolicyNumber = value;
                    OnPropertyChanged("AssignedPolicyNumber");
                }
            }
        }
        private string _assignedPolicyNumber;
    
        [DataMember]
        public Nullable<System.Guid> ClaimUID
        {
            get { return _claimUID; }
            set
            {
                if (_claimUID != value)
                {
                    _claimUID = value;
                    OnPropertyChanged("ClaimUID");
                }
            }
        }
        private Nullable<System.Guid> _claimUID;
    
        [DataMember]
        [Required()]
        public System.DateTime TransactionDate
        {
            get { return _transactionDate; }
            set
            {
                if (_transactionDate != value)
                {
                    _transactionDate = value;
                    OnPropertyChanged("TransactionDate");
                }
            }
        }
        private System.DateTime _transactionDate;
    
        [DataMember]
        public Nullable<System.Guid> CustomerUID
        {
            get { return _customerUID; }
            set
            {
                if (_customerUID != value)
                {
                    _customerUID = value;
                    OnPropertyChanged("CustomerUID");
                }
            }
        }
        private Nullable<System.Guid> _customerUID;
    
        [DataMember]
        public Nullable<System.DateTime> PolicyEffectiveDate
        {
            get { return _policyEffectiveDate; }
            set
            {
                if (_policyEffectiveDate != value)
                {
                    _policyEffectiveDate = value;
                    OnPropertyChanged("PolicyEffectiveDate");
                }
            }
        }
        private Nullable<System.DateTime> _policyEffectiveDate;
    
        [DataMember]
        public Nullable<System.DateTime> PolicyExpirationDate
        {
            get { return _policyExpirationDate; }
            set
            {
                if (_policyExpirationDate != value)
                {
                    _policyExpirationDate = value;
                    OnPropertyChanged("PolicyExpirationDate");
                }
            }
        }
        private Nullable<System.DateTime> _policyExpirationDate;
    
        [DataMember]
        [StringLength(500)]
        public string AttachmentDescription
        {
            get { return _attachmentDescription; }
            set
            {
                if (_attachmentDescription != value)
                {
                    _attachmentDescription = value;
                    OnPropertyChanged("AttachmentDescription");
                }
            }
        }
        private string _attachmentDescription;
    
        [DataMember]
        [StringLength(50)]
        public string ClaimNumber
        {
            get { return _claimNumber; }
            set
            {
                if (_claimNumber != value)
                {
                    _claimNumber = value;
                    OnPropertyChanged("ClaimNumber");
                }
            }
        }
        private string _claimNumber;
    
        [DataMember]
        [Required()]
        public System.DateTime ImportStamp
        {
            get { return _importStamp; }
            set
            {
                if (_importStamp != value)
                {
                    _importStamp = value;
                    OnPropertyChanged("ImportStamp");
                }
            }
        }
        private System.DateTime _importStamp;
    
        [DataMember]
        public Nullable<bool> AttachmentError
        {
            get { return _attachmentError; }
            set
            {
                if (_attachmentError != value)
                {
                    _attachmentError = value;
                    OnPropertyChanged("AttachmentError");
                }
            }
        }
        private Nullable<bool> _attachmentError;

        #endregion

        #region NotifyPropertyChanged Members
    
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

        #endregion
        #region ChangeTracking
        #if !SILVERLIGHT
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
        private ObjectChangeTracker _changeTracker;
        
        private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
        {
            if (e.NewState == ObjectState.Deleted)
            {
                ClearNavigationProperties();
            }
        }
        #endif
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
    
        protected virtual void ClearNavigationProperties()
        {
        }

        #endregion
    }
    [DataContract(IsReference = true)]
    public class PolicyAlert : IObjectWithChangeTracker, INotifyPropertyChanged
    {
    
        #region Primitive Properties
    
        [DataMember]
        [Required()]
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
        public Nullable<System.Guid> PolicyUID
        {
            get { return _policyUID; }
            set
            {
                if (_policyUID != value)
                {
                    _policyUID = value;
                    OnPropertyChanged("PolicyUID");
                }
            }
        }
        private Nullable<System.Guid> _policyUID;
    
        [DataMember]
        [Required()]
        [StringLength(100)]
        public string PolicyNumber
        {
            get { return _policyNumber; }
            set
            {
                if (_policyNumber != value)
                {
                    _policyNumber = value;
                    OnPropertyChanged("PolicyNumber");
                }
            }
        }
        private string _policyNumber;
    
        [DataMember]
        [Required()]
        [StringLength(50)]
        public string PolicyLine
        {
            get { return _policyLine; }
            set
            {
                if (_policyLine != value)
                {
                    _policyLine = value;
                    OnPropertyChanged("PolicyLine");
                }
            }
        }
        private string _policyLine;
    
        [DataMember]
        [Required()]
        [StringLength(50)]
        public string PolicyNAIC
        {
            get { return _policyNAIC; }
            set
            {
                if (_policyNAIC != value)
                {
                    _policyNAIC = value;
                    OnPropertyChanged("PolicyNAIC");
                }
            }
        }
        private string _policyNAIC;
    
        [DataMember]
        public string AlertText
        {
            get { return _alertText; }
            set
            {
                if (_alertText != value)
                {
                    _alertText = value;
                    OnPropertyChanged("AlertText");
                }
            }
        }
        private string _alertText;
    
        [DataMember]
        [StringLength(50)]
        public string AlertType
        {
            get { return _alertType; }
            set
            {
                if (_alertType != value)
                {
                    _alertType = value;
                    OnPropertyChanged("AlertType");
                }
            }
        }
        private string _alertType;
    
        [DataMember]
        [StringLength(100)]
        public string AttachmentName
        {
            get { return _attachmentName; }
            set
            {
                if (_attachmentName != value)
                {
                    _attachmentName = value;
                    OnPropertyChanged("AttachmentName");
                }
            }
        }
        private string _attachmentName;
    
        [DataMember]
        public byte[] AttachmentData
        {
            get { return _attachmentData; }
            set
            {
                if (_attachmentData != value)
                {
                    _attachmentData = value;
                    OnPropertyChanged("AttachmentData");
                }
            }
        }
        private byte[] _attachmentData;
    
        [DataMember]
        public Nullable<System.DateTime> ClaimLossDate
        {
            get { return _claimLossDate; }
            set
            {
                if (_claimLossDate != value)
                {
                    _claimLossDate = value;
                    OnPropertyChanged("ClaimLossDate");
                }
            }
        }
        private Nullable<System.DateTime> _claimLossDate;
    
        [DataMember]
        [StringLength(50)]
        public string ClaimStatus
        {
            get { return _claimStatus; }
            set
            {
                if (_claimStatus != value)
                {
                    _claimStatus = value;
                    OnPropertyChanged("ClaimStatus");
                }
            }
        }
        private string _claimStatus;
    
        [DataMember]
        [StringLength(50)]
        public string ClaimPaymentType
        {
            get { return _claimPaymentType; }
            set
            {
                if (_claimPaymentType != value)
                {
                    _claimPaymentType = value;
                    OnPropertyChanged("ClaimPaymentType");
                }
            }
        }
        private string _claimPaymentType;
    
        [DataMember]
        public Nullable<decimal> ClaimPaymentAmount
        {
            get { return _claimPaymentAmount; }
            set
            {
                if (_claimPaymentAmount != value)
                {
                    _claimPaymentAmount = value;
                    OnPropertyChanged("ClaimPaymentAmount");
                }
            }
        }
        private Nullable<decimal> _claimPaymentAmount;
    
        [DataMember]
        public Nullable<System.Guid> AlertXmlUID
        {
            get { return _alertXmlUID; }
            set
            {
                if (_alertXmlUID != value)
                {
                    _alertXmlUID = value;
                    OnPropertyChanged("AlertXmlUID");
                }
            }
        }
        private Nullable<System.Guid> _alertXmlUID;
    
        [DataMember]
        public Nullable<System.Guid> ClaimUID
        {
            get { return _claimUID; }
            set
            {
                if (_claimUID != value)
                {
                    _claimUID = value;
                    OnPropertyChanged("ClaimUID");
                }
            }
        }
        private Nullable<System.Guid> _claimUID;
    
        [DataMember]
        [Required()]
        public System.DateTime TransactionDate
        {
            get { return _transactionDate; }
            set
            {
                if (_transactionDate != value)
                {
                    _transactionDate = value;
                    OnPropertyChanged("TransactionDate");
                }
            }
        }
        private System.DateTime _transactionDate;
    
        [DataMember]
        public Nullable<System.DateTime> PolicyEffectiveDate
        {
            get { return _policyEffectiveDate; }
            set
            {
                if (_policyEffectiveDate != value)
                {
                    _policyEffectiveDate = value;
                    OnPropertyChanged("PolicyEffectiveDate");
                }
            }
        }
        private Nullable<System.DateTime> _policyEffectiveDate;
    
        [DataMember]
        public Nullable<System.DateTime> PolicyExpirationDate
        {
            get { return _policyExpirationDate; }
            set
            {
                if (_policyExpirationDate != value)
                {
                    _policyExpirationDate = value;
                    OnPropertyChanged("PolicyExpirationDate");
                }
            }
        }
        private Nullable<System.DateTime> _policyExpirationDate;
    
        [DataMember]
        [StringLength(500)]
        public string AttachmentDescription
        {
            get { return _attachmentDescription; }
            set
            {
                if (_attachmentDescription != value)
                {
                    _attachmentDescription = value;
                    OnPropertyChanged("AttachmentDescription");
                }
            }
        }
        private string _attachmentDescription;
    
        [DataMember]
        [StringLength(50)]
        public string ClaimNumber
        {
            get { return _claimNumber; }
            set
            {
                if (_claimNumber != value)
                {
                    _claimNumber = value;
                    OnPropertyChanged("ClaimNumber");
                }
            }
        }
        private string _claimNumber;
    
        [DataMember]
        [Required()]
        public System.DateTime ImportStamp
        {
            get { return _importStamp; }
            set
            {
                if (_importStamp != value)
                {
                    _importStamp = value;
                    OnPropertyChanged("ImportStamp");
                }
            }
        }
        private System.DateTime _importStamp;
    
        [DataMember]
        [Required()]
        public string XML
        {
            get { return _xML; }
            set
            {
                if (_xML != value)
                {
                    _xML = value;
                    OnPropertyChanged("XML");
                }
            }
        }
        private string _xML;
    
        [DataMember]
        public Nullable<bool> AttachmentError
        {
            get { return _attachmentError; }
            set
            {
                if (_attachmentError != value)
                {
                    _attachmentError = value;
                    OnPropertyChanged("AttachmentError");
                }
            }
        }
        private Nullable<bool> _attachmentError;

        #endregion

        #region NotifyPropertyChanged Members
    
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

        #endregion
        #region ChangeTracking
        #if !SILVERLIGHT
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
        private ObjectChangeTracker _changeTracker;
        
        private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
        {
            if (e.NewState == ObjectState.Deleted)
            {
                ClearNavigationProperties();
            }
        }
        #endif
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
    
        protected virtual void ClearNavigationProperties()
        {
        }

        #endregion
    
    }
}
