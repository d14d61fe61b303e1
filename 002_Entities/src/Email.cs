/*
 * Holds the message a note is sent as: the recipients, subject, attachments text and three
 * delivery flags, linked to the note by NoteUID and by the Note reference. Setters compare through
 * object.Equals, store a changed value and call OnPropertyChanged, which marks the entity Modified
 * unless it is Added or Deleted and then raises PropertyChanged. The Note setter raises the event
 * without changing the state. No setter here guards UID against change, and the OnDeserialized
 * callback turns tracking on once a received copy is complete.
 */
using System;
using System.ComponentModel;
using System.Runtime.Serialization;

namespace Entities
{
    /// <summary>
    /// The e-mail (or text message) a note is sent as.
    /// </summary>
    [DataContract(IsReference = true)]
    public partial class Email : IObjectWithChangeTracker, INotifyPropertyChanged
    {
        #region Primitive Properties

        [DataMember]
        public Guid UID
        {
            get { return _uID; }
            set
            {
                // object.Equals boxes both Guids and compares them by value. Unlike the other
                // entities' key setters, this one allows changing UID in any tracking state.
                if (!Equals(_uID, value))
                {
                    _uID = value;
                    OnPropertyChanged("UID");
                }
            }
        }
        private Guid _uID;

        [DataMember]
        public Guid NoteUID
        {
            get { return _noteUID; }
            set
            {
                if (!Equals(_noteUID, value))
                {
                    _noteUID = value;
                    OnPropertyChanged("NoteUID");
                }
            }
        }
        private Guid _noteUID;

        [DataMember]
        public string SendTo
        {
            get { return _sendTo; }
            set
            {
                // String comparison is ordinal and case-sensitive, so changing only letter case,
                // such as a@x to A@x, marks the entity Modified; null and empty also differ.
                if (!Equals(_sendTo, value))
                {
                    _sendTo = value;
                    OnPropertyChanged("SendTo");
                }
            }
        }
        private string _sendTo;

        [DataMember]
        public string CCTo
        {
            get { return _cCTo; }
            set
            {
                if (!Equals(_cCTo, value))
                {
                    _cCTo = value;
                    OnPropertyChanged("CCTo");
                }
            }
        }
        private string _cCTo;

        [DataMember]
        public string BCCTo
        {
            get { return _bCCTo; }
            set
            {
                if (!Equals(_bCCTo, value))
                {
                    _bCCTo = value;
                    OnPropertyChanged("BCCTo");
                }
            }
        }
        private string _bCCTo;

        [DataMember]
        public string Subject
        {
            get { return _subject; }
            set
            {
                if (!Equals(_subject, value))
                {
                    _subject = value;
                    OnPropertyChanged("Subject");
                }
            }
        }
        private string _subject;

        /// <summary>
        /// Kept as a single string, so what counts as one attachment is up to the code that fills
        /// it.
        /// </summary>
        [DataMember]
        public string Attachments
        {
            get { return _attachments; }
            set
            {
                if (!Equals(_attachments, value))
                {
                    _attachments = value;
                    OnPropertyChanged("Attachments");
                }
            }
        }
        private string _attachments;

        [DataMember]
        public bool IsHighPriority
        {
            get { return _isHighPriority; }
            set
            {
                // Booleans are boxed for the comparison, so setting the current value again raises
                // no event and leaves the state as it is.
                if (!Equals(_isHighPriority, value))
                {
                    _isHighPriority = value;
                    OnPropertyChanged("IsHighPriority");
                }
            }
        }
        private bool _isHighPriority;

        [DataMember]
        public bool RequestDeliveryReceipt
        {
            get { return _requestDeliveryReceipt; }
            set
            {
                if (!Equals(_requestDeliveryReceipt, value))
                {
                    _requestDeliveryReceipt = value;
                    OnPropertyChanged("RequestDeliveryReceipt");
                }
            }
        }
        private bool _requestDeliveryReceipt;

        [DataMember]
        public bool RequestReadReceipt
        {
            get { return _requestReadReceipt; }
            set
            {
                if (!Equals(_requestReadReceipt, value))
                {
                    _requestReadReceipt = value;
                    OnPropertyChanged("RequestReadReceipt");
                }
            }
        }
        private bool _requestReadReceipt;

        #endregion

        #region Navigation Properties

        [DataMember]
        public Note Note
        {
            get { return _note; }
            set
            {
                // By reference: another Note instance for the same note still raises the event,
                // and this setter leaves NoteUID as it is.
                if (!ReferenceEquals(_note, value))
                {
                    _note = value;
                    OnNavigationPropertyChanged("Note");
                }
            }
        }
        private Note _note;

        #endregion

        #region ChangeTracking

        private event PropertyChangedEventHandler _propertyChanged;
        private ObjectChangeTracker _changeTracker;

        [DataMember]
        public ObjectChangeTracker ChangeTracker
        {
            // The null-coalescing assignment creates the tracker on first read and reuses it on
            // every read after that.
            get { return _changeTracker ?? (_changeTracker = new ObjectChangeTracker()); }
            set { _changeTracker = value; }
        }

        /// <summary>
        /// A primitive change turns Unchanged into Modified; Added and Deleted are kept.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            // Added and Deleted are kept, so editing a message not yet saved leaves it Added.
            if (ChangeTracker.State != ObjectState.Added && ChangeTracker.State != ObjectState.Deleted)
            {
                ChangeTracker.State = ObjectState.Modified;
            }
            // The null-conditional call reads the delegate once, so a handler removed at the same
            // moment cannot cause a null call.
            _propertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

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
        /// There is no OnDeserializing callback or IsDeserializing flag here; tracking is simply
        /// enabled once members are in place.
        /// </summary>
        [OnDeserialized]
        public void OnDeserializedMethod(StreamingContext context)
        {
            ChangeTracker.ChangeTrackingEnabled = true;
        }

        #endregion
    }
}
