/*
 * Change-tracked, serializable note entry. Primitive setters store a value that differs and go
 * through OnPropertyChanged, which turns Unchanged into Modified. The NoteHeader and Email
 * navigation setters compare references and only raise PropertyChanged. HasEmail and
 * ToggleEmailAssigned read the e-mail's own tracker state, so removing an e-mail marks it Deleted
 * instead of dropping the reference.
 */
using System;
using System.ComponentModel;
using System.Runtime.Serialization;

namespace Entities
{
    /// <summary>
    /// One entry of a note thread: its text as RTF, its kind (NOTE, EML, SMS, CC...) and, when it is
    /// sent, its e-mail.
    /// </summary>
    [DataContract(IsReference = true)]
    [KnownType(typeof(Email))]
    public partial class Note : IObjectWithChangeTracker, INotifyPropertyChanged
    {
        #region Primitive Properties

        [DataMember]
        public Guid UID
        {
            get { return _uID; }
            set
            {
                if (!Equals(_uID, value))
                {
                    _uID = value;
                    OnPropertyChanged("UID");
                }
            }
        }
        private Guid _uID;

        [DataMember]
        public Guid NoteHeaderUID
        {
            get { return _noteHeaderUID; }
            set
            {
                if (!Equals(_noteHeaderUID, value))
                {
                    _noteHeaderUID = value;
                    OnPropertyChanged("NoteHeaderUID");
                }
            }
        }
        private Guid _noteHeaderUID;

        [DataMember]
        public string NoteType
        {
            get { return _noteType; }
            set
            {
                if (!Equals(_noteType, value))
                {
                    _noteType = value;
                    OnPropertyChanged("NoteType");
                }
            }
        }
        /// <summary>
        /// The initializer gives a new Note the kind "NOTE". A deserialized note takes NoteType
        /// from the data instead, because the data contract serializer does not run field
        /// initializers.
        /// </summary>
        private string _noteType = "NOTE";

        [DataMember]
        public string RTF
        {
            get { return _rTF; }
            set
            {
                if (!Equals(_rTF, value))
                {
                    _rTF = value;
                    OnPropertyChanged("RTF");
                }
            }
        }
        private string _rTF;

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
        public Guid EntryUserUID
        {
            get { return _entryUserUID; }
            set
            {
                if (!Equals(_entryUserUID, value))
                {
                    _entryUserUID = value;
                    OnPropertyChanged("EntryUserUID");
                }
            }
        }
        private Guid _entryUserUID;

        [DataMember]
        public DateTime EntryStamp
        {
            get { return _entryStamp; }
            set
            {
                if (!Equals(_entryStamp, value))
                {
                    _entryStamp = value;
                    OnPropertyChanged("EntryStamp");
                }
            }
        }
        private DateTime _entryStamp;

        #endregion

        #region Navigation Properties

        [DataMember]
        public NoteHeader NoteHeader
        {
            get { return _noteHeader; }
            set
            {
                // Reference comparison: a different header object with equal content still counts
                // as a change, and assigning the same object does nothing.
                if (!ReferenceEquals(_noteHeader, value))
                {
                    _noteHeader = value;
                    // Navigation changes only notify; the note's tracker state stays as it was.
                    OnNavigationPropertyChanged("NoteHeader");
                }
            }
        }
        private NoteHeader _noteHeader;

        [DataMember]
        public Email Email
        {
            get { return _email; }
            set
            {
                if (!ReferenceEquals(_email, value))
                {
                    _email = value;
                    OnNavigationPropertyChanged("Email");
                }
            }
        }
        private Email _email;

        #endregion

        public bool HasEmail
        {
            // An e-mail still attached but marked Deleted counts as absent, so a removed e-mail
            // reads the same as no e-mail.
            get { return Email != null && Email.ChangeTracker.State != ObjectState.Deleted; }
        }

        /// <summary>
        /// Gives the note an empty e-mail to send it as, or marks the e-mail deleted: the view stays bound
        /// to it. An e-mail marked deleted is taken back.
        /// </summary>
        public void ToggleEmailAssigned()
        {
            // Trace on a note with no e-mail: the first toggle creates one marked Added, and the
            // second marks it Deleted. The third calls MarkAsModified on that same object. The
            // Email reference is never dropped or replaced once set.
            if (HasEmail)
            {
                Email.MarkAsDeleted();
            }
            else if (Email != null)
            {
                Email.MarkAsModified();
            }
            else
            {
                // NoteUID copies UID as it is at this moment, so the note's UID must be set before
                // the toggle. Note points the new e-mail back at this note, and Email holds
                // whatever MarkAsAdded returns.
                Email = new Email
                {
                    UID = Guid.NewGuid(),
                    NoteUID = UID,
                    Note = this
                }.MarkAsAdded();
            }
        }

        #region ChangeTracking

        private event PropertyChangedEventHandler _propertyChanged;
        private ObjectChangeTracker _changeTracker;

        [DataMember]
        public ObjectChangeTracker ChangeTracker
        {
            // Lazily created, so State can be read on a new or a deserialized note.
            get { return _changeTracker ?? (_changeTracker = new ObjectChangeTracker()); }
            set { _changeTracker = value; }
        }

        /// <summary>
        /// A primitive change turns Unchanged into Modified; Added and Deleted are kept.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            // Example: editing Text on a loaded, Unchanged note makes it Modified; on a note that
            // is still Added it stays Added.
            if (ChangeTracker.State != ObjectState.Added && ChangeTracker.State != ObjectState.Deleted)
            {
                ChangeTracker.State = ObjectState.Modified;
            }
            _propertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        protected virtual void OnNavigationPropertyChanged(string propertyName)
        {
            _propertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Explicit interface event: subscribe through INotifyPropertyChanged. Both notification
        /// methods raise the same private event.
        /// </summary>
        event PropertyChangedEventHandler INotifyPropertyChanged.PropertyChanged
        {
            add { _propertyChanged += value; }
            remove { _propertyChanged -= value; }
        }

        [OnDeserialized]
        public void OnDeserializedMethod(StreamingContext context)
        {
            // The serializer calls this after reading the note's members, turning tracking back on
            // for edits made after the note arrives.
            ChangeTracker.ChangeTrackingEnabled = true;
        }

        #endregion
    }
}
