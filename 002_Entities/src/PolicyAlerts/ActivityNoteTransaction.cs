/*
 * Holds the activity note carried by a downloaded alert as a serializable, self-tracking entity.
 * Each primitive setter compares the new value with the stored one. Only when they differ does it
 * store the value and call OnPropertyChanged, which updates the shared ChangeTracker state and
 * then raises PropertyChanged. The tracker is created on first use. After the data contract
 * serializer rebuilds an instance, OnDeserializedMethod switches tracking on so later edits are
 * recorded.
 */
using System;
using System.ComponentModel;
using System.Runtime.Serialization;

namespace Entities.PolicyAlerts
{
    /// <summary>
    /// The activity note of a downloaded alert: its text, type, claim number and attached file.
    /// </summary>
    [DataContract(IsReference = true)]
    public partial class ActivityNoteTransaction : IObjectWithChangeTracker, INotifyPropertyChanged
    {
        #region Primitive Properties

        /// <summary>
        /// AlertHeaderUID ties the note to its alert header by key only; this class holds no
        /// reference to the header object.
        /// </summary>
        [DataMember]
        public Guid AlertHeaderUID
        {
            get { return _alertHeaderUID; }
            set
            {
                // The static object.Equals handles nulls and compares Guids, nullable Guids and
                // strings by value, so writing the same value back raises no notification and
                // leaves the state as it is.
                if (!Equals(_alertHeaderUID, value))
                {
                    _alertHeaderUID = value;
                    OnPropertyChanged("AlertHeaderUID");
                }
            }
        }
        private Guid _alertHeaderUID;

        [DataMember]
        public string ActivityNoteType
        {
            get { return _activityNoteType; }
            set
            {
                if (!Equals(_activityNoteType, value))
                {
                    _activityNoteType = value;
                    OnPropertyChanged("ActivityNoteType");
                }
            }
        }
        private string _activityNoteType;

        [DataMember]
        public string Text
        {
            get { return _text; }
            set
            {
                if (!Equals(_text, value))
                {
                    _text = value;
                    OnPropertyChanged("Text");
                }
            }
        }
        private string _text;

        [DataMember]
        public string ClaimNumber
        {
            get { return _claimNumber; }
            set
            {
                if (!Equals(_claimNumber, value))
                {
                    _claimNumber = value;
                    OnPropertyChanged("ClaimNumber");
                }
            }
        }
        private string _claimNumber;

        [DataMember]
        public Guid? RecordUID
        {
            get { return _recordUID; }
            set
            {
                if (!Equals(_recordUID, value))
                {
                    _recordUID = value;
                    OnPropertyChanged("RecordUID");
                }
            }
        }
        private Guid? _recordUID;

        [DataMember]
        public string AttachmentName
        {
            get { return _attachmentName; }
            set
            {
                if (!Equals(_attachmentName, value))
                {
                    _attachmentName = value;
                    OnPropertyChanged("AttachmentName");
                }
            }
        }
        private string _attachmentName;

        [DataMember]
        public string AttachmentDescription
        {
            get { return _attachmentDescription; }
            set
            {
                if (!Equals(_attachmentDescription, value))
                {
                    _attachmentDescription = value;
                    OnPropertyChanged("AttachmentDescription");
                }
            }
        }
        private string _attachmentDescription;

        [DataMember]
        public byte[] AttachmentData
        {
            get { return _attachmentData; }
            set
            {
                // For the byte array, Equals compares references. A different array holding the
                // same bytes still counts as a change, while changing the stored array in place
                // raises nothing and leaves the state alone.
                if (!Equals(_attachmentData, value))
                {
                    _attachmentData = value;
                    OnPropertyChanged("AttachmentData");
                }
            }
        }
        private byte[] _attachmentData;

        [DataMember]
        public bool? AttachmentError
        {
            get { return _attachmentError; }
            set
            {
                if (!Equals(_attachmentError, value))
                {
                    _attachmentError = value;
                    OnPropertyChanged("AttachmentError");
                }
            }
        }
        private bool? _attachmentError;

        [DataMember]
        public string XML
        {
            get { return _xML; }
            set
            {
                if (!Equals(_xML, value))
                {
                    _xML = value;
                    OnPropertyChanged("XML");
                }
            }
        }
        private string _xML;

        #endregion

        #region ChangeTracking

        /// <summary>
        /// Backing delegate for the explicitly implemented PropertyChanged below, so listeners can
        /// only subscribe through an INotifyPropertyChanged reference.
        /// </summary>
        private event PropertyChangedEventHandler _propertyChanged;
        private ObjectChangeTracker _changeTracker;

        [DataMember]
        public ObjectChangeTracker ChangeTracker
        {
            // The getter never returns null: if null is assigned through the setter, a fresh
            // tracker is created on the next read.
            get { return _changeTracker ?? (_changeTracker = new ObjectChangeTracker()); }
            set { _changeTracker = value; }
        }

        /// <summary>
        /// A primitive change turns Unchanged into Modified; Added and Deleted are kept.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            // The state is changed before listeners are told, so a PropertyChanged handler reading
            // ChangeTracker.State already sees the updated state.
            if (ChangeTracker.State != ObjectState.Added && ChangeTracker.State != ObjectState.Deleted)
            {
                ChangeTracker.State = ObjectState.Modified;
            }
            _propertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Raises the notification without touching the tracker state, unlike OnPropertyChanged.
        /// </summary>
        protected virtual void OnNavigationPropertyChanged(string propertyName)
        {
            _propertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        event PropertyChangedEventHandler INotifyPropertyChanged.PropertyChanged
        {
            add { _propertyChanged += value; }
            remove { _propertyChanged -= value; }
        }

        /// <summary>
        /// Runs once the serializer has filled the members, turning tracking on so that later edits
        /// are recorded against the state that was received.
        /// </summary>
        [OnDeserialized]
        public void OnDeserializedMethod(StreamingContext context)
        {
            ChangeTracker.ChangeTrackingEnabled = true;
        }

        #endregion
    }
}
