/*
 * Holds one quote header as a serializable data contract: customer, applicant and co-applicant
 * keys, entry and change stamps with their users and display names, a rater code, and untracked
 * summary lists of quote lines, drivers and transaction results. Each scalar setter skips equal
 * values and calls OnPropertyChanged, which moves the change tracker to Modified unless it is
 * Added or Deleted and then raises PropertyChanged. The tracker is created lazily and hooked so a
 * move to Deleted calls ClearNavigationProperties, which has nothing to clear here.
 * Deserialization callbacks bracket reading with IsDeserializing and switch tracking on when it
 * ends.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using DRALARA.LIB.Contracts;


namespace Entities.Quotes
{
    /// <summary>
    /// IsReference keeps object identity during serialization, so one instance referenced from
    /// several places is written once.
    /// </summary>
    [DataContract(IsReference = true)]
    public class QuotesView: IObjectWithChangeTracker, INotifyPropertyChanged
    {
        private Guid _uID;
        private Guid _customerUID;
        private Guid _applicantUID;
        private Guid? _coApplicantUID;
        private DateTime _entryStamp;
        private DateTime _changeStamp;
        private Guid _entryUserUID;
        private Guid _changeUserUID;
        private string _entryUserDisplayName;
        private string _changeUserDisplayName;
        private string _coApplicantDisplayName;
        private string _applicantDisplayName;
        private string _raterCode;
        private ObjectChangeTracker _changeTracker;

       /// <summary>
       /// Auto-properties outside tracking: assigning them neither raises PropertyChanged nor marks
       /// the object Modified.
       /// </summary>
       [DataMember]
        public ContactSummaryView Applicant { get; set; }

       [DataMember]
        public ContactSummaryView CoApplicant { get; set; }

       /// <summary>
       /// Replacing these lists or adding items to them leaves the tracker state as it is.
       /// </summary>
       [DataMember]
        public List<Entities.Quotes.QuoteLinesView> QuoteLines { get; set; }

       [DataMember]
        public List<ContactSummaryView> QuoteDrivers { get; set; }

       /// <summary>
       /// The QuoteLineTransactionResult objects carried here are not linked to this view by any
       /// fixup; each keeps its own parent link.
       /// </summary>
       [DataMember]
        public List<Entities.Quotes.QuoteLineTransactionResult> QuoteLineTransactionResults { get; set; }

        [DataMember]
        [Required]
        public Guid UID
        {
            get { return _uID; }
            set
            {
                if (_uID != value)
                {
                    // UID is the key: with tracking enabled it may change only in the Added state,
                    // so a deserialized object throws here unless it is Added.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'UID' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _uID = value;
                    OnPropertyChanged("UID");
                }
            }
        }

        [DataMember]
        [Required]
        public Guid CustomerUID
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

        [DataMember]
        [Required]
        public Guid ApplicantUID
        {
            get { return _applicantUID; }
            set
            {
                if (_applicantUID != value)
                {
                    _applicantUID = value;
                    OnPropertyChanged("ApplicantUID");
                }
            }
        }

        /// <summary>
        /// Nullable comparison: null and Guid.Empty are unequal, so switching between them counts
        /// as a change.
        /// </summary>
        [DataMember]
        public Guid? CoApplicantUID
        {
            get { return _coApplicantUID; }
            set
            {
                if (_coApplicantUID != value)
                {
                    _coApplicantUID = value;
                    OnPropertyChanged("CoApplicantUID");
                }
            }
        }

        [DataMember]
        [Required]
        public DateTime EntryStamp
        {
            get { return _entryStamp; }
            set
            {
                if (_entryStamp != value)
                {
                    _entryStamp = value;
                    OnPropertyChanged("EntryStamp");
                }
            }
        }

        /// <summary>
        /// DateTime equality compares ticks only, so a value differing just in Kind is treated as
        /// unchanged.
        /// </summary>
        [DataMember]
        [Required]
        public DateTime ChangeStamp
        {
            get { return _changeStamp; }
            set
            {
                if (_changeStamp != value)
                {
                    _changeStamp = value;
                    OnPropertyChanged("ChangeStamp");
                }
            }
        }

        [DataMember]
        [Required]
        public Guid EntryUserUID
        {
            get { return _entryUserUID; }
            set
            {
                if (_entryUserUID != value)
                {
                    _entryUserUID = value;
                    OnPropertyChanged("EntryUserUID");
                }
            }
        }

        [DataMember]
        [Required]
        public Guid ChangeUserUID
        {
            get { return _changeUserUID; }
            set
            {
                if (_changeUserUID != value)
                {
                    _changeUserUID = value;
                    OnPropertyChanged("ChangeUserUID");
                }
            }
        }

        /// <summary>
        /// StringLength is a validation hint; the setter stores longer display names without
        /// trimming.
        /// </summary>
        [DataMember]
        [StringLength(100)]
        public string EntryUserDisplayName
        {
            get { return _entryUserDisplayName; }
            set
            {
                if (_entryUserDisplayName != value)
                {
                    _entryUserDisplayName = value;
                    OnPropertyChanged("EntryUserDisplayName");
                }
            }
        }

        [DataMember]
        [StringLength(100)]
        public string ChangeUserDisplayName
        {
            get { return _changeUserDisplayName; }
            set
            {
                if (_changeUserDisplayName != value)
                {
                    _changeUserDisplayName = value;
                    OnPropertyChanged("ChangeUserDisplayName");
                }
            }
        }

        [DataMember]
        [StringLength(100)]
        public string CoApplicantDisplayName
        {
            get { return _coApplicantDisplayName; }
            set
            {
                if (_coApplicantDisplayName != value)
                {
                    _coApplicantDisplayName = value;
                    OnPropertyChanged("CoApplicantDisplayName");
                }
            }
        }

        [DataMember]
        [StringLength(100)]
        public string ApplicantDisplayName
        {
            get { return _applicantDisplayName; }
            set
            {
                if (_applicantDisplayName != value)
                {
                    _applicantDisplayName = value;
                    OnPropertyChanged("ApplicantDisplayName");
                }
            }
        }

        /// <summary>
        /// A six-character code is stored by this setter and only rejected by a DataAnnotations
        /// validator that reads the limit of 5.
        /// </summary>
        [DataMember]
        [StringLength(5)]
        public string RaterCode
        {
            get { return _raterCode; }
            set
            {
                if (_raterCode != value)
                {
                    _raterCode = value;
                    OnPropertyChanged("RaterCode");
                }
            }
        }

        protected virtual void OnPropertyChanged(string propertyName)
        {
            // Added and Deleted are preserved, so editing a new or deleted object does not turn it
            // into a plain Modified one; reading ChangeTracker here creates it if needed.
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
        /// Raises PropertyChanged without changing tracker state.
        /// </summary>
        protected virtual void OnNavigationPropertyChanged(string propertyName)
        {
            if (_propertyChanged != null)
            {
                _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// Explicit implementation: handlers attach through the INotifyPropertyChanged interface.
        /// </summary>
        event PropertyChangedEventHandler INotifyPropertyChanged.PropertyChanged
        {
            add { _propertyChanged += value; }
            remove { _propertyChanged -= value; }
        }
        private event PropertyChangedEventHandler _propertyChanged;

        /// <summary>
        /// The setter detaches HandleObjectStateChanging from the previous tracker before attaching
        /// it to the new one; a null assignment makes the next get build a fresh tracker.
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

        /// <summary>
        /// A move to Deleted calls ClearNavigationProperties; other state changes are ignored.
        /// </summary>
        private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
        {
            if (e.NewState == ObjectState.Deleted)
            {
                ClearNavigationProperties();
            }
        }

        /// <summary>
        /// True only between the OnDeserializing and OnDeserialized callbacks.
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
            // After this the UID key guard applies.
            ChangeTracker.ChangeTrackingEnabled = true;
        }

        /// <summary>
        /// No navigation references are held, so deletion clears nothing; the summary lists are
        /// left in place.
        /// </summary>
        protected virtual void ClearNavigationProperties()
        {
        }
		
    }//end of root class
}
