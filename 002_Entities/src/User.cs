/*
 * Holds an agency user with the user's rater logins, rights, agencies, e-mail and texting setup
 * and settings XML, as a data contract entity with change tracking. UID is the key and can't
 * change once tracking is on, unless the user is Added. The UserRaters collection is hooked to
 * FixupUserRaters, which sets each rater's User back-reference and, while tracking, records
 * additions and removals under "UserRaters". The tracker's ObjectStateChanging event clears the
 * raters when the user is deleted. The IsDeserializing flag, set between the serializer's two
 * callbacks, suspends that fixup while the collection is being read in.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using Entities.Quotes;

namespace Entities
{
    /// <summary>
    /// A user of the agency and the user's logins to comparative raters.
    /// </summary>
    [DataContract(IsReference = true)]
    [KnownType(typeof(UserRater))]
    public class User : IObjectWithChangeTracker, INotifyPropertyChanged
    {
        /// <summary>
        /// Called by a login that is being deleted; the removal is recorded so the deleted login is saved.
        /// </summary>
        public void RemoveUserRater(UserRater userRater)
        {
            // The removal reaches FixupUserRaters through the collection's CollectionChanged
            // event, which clears the rater's User if it points here and records the removal when
            // tracking is on.
            UserRaters.Remove(userRater);
        }

        /// <summary>The user's signature image, shown on the ACORD forms the user signs.</summary>
        [DataMember]
        public byte[] Signature { get; set; }

        /// <summary>The user's own settings, kept as XML (see GetUserSettings).</summary>
        [DataMember]
        public string Settings { get; set; }

        public UserSettings GetUserSettings()
        {
            // An empty or null Settings yields a new UserSettings whose NYIDCardPath is empty, so
            // callers get an object even for a user with no saved settings.
            return UserSettings.FromXml(Settings);
        }

        public void SetUserSettings(UserSettings settings)
        {
            // Settings is a plain auto-property, so writing it raises no notification and leaves
            // the tracker state as it is.
            Settings = settings.ToXml();
        }

        #region Primitive Properties

        [DataMember]
        [Required]
        public System.Guid UID
        {
            get { return _uID; }
            set
            {
                // Assigning the current UID is a no-op and never reaches the key check.
                if (_uID != value)
                {
                    // Key rule: a user that is not yet tracked, or is in the Added state, may take
                    // a UID. For a tracked, loaded user, any different value throws before the
                    // field changes.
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
                if (_displayName != value)
                {
                    _displayName = value;
                    OnPropertyChanged("DisplayName");
                }
            }
        }
        private string _displayName;

        #endregion

        #region Navigation Properties

        [DataMember]
        public TrackableCollection<UserRater> UserRaters
        {
            get
            {
                // Created and hooked to FixupUserRaters on first read, so raters added to the
                // fresh collection get their back-reference and are recorded.
                if (_userRaters == null)
                {
                    _userRaters = new TrackableCollection<UserRater>();
                    _userRaters.CollectionChanged += FixupUserRaters;
                }
                return _userRaters;
            }
            set
            {
                if (!ReferenceEquals(_userRaters, value))
                {
                    // Replacing the whole collection would skip the per-item recording that
                    // FixupUserRaters does, so it is refused while tracking is on.
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_userRaters != null)
                    {
                        // Unhooked first, so later edits to the old collection no longer touch
                        // this user's raters or tracker.
                        _userRaters.CollectionChanged -= FixupUserRaters;
                    }
                    _userRaters = value;
                    if (_userRaters != null)
                    {
                        _userRaters.CollectionChanged += FixupUserRaters;
                    }
                    // Swapping a navigation only notifies; the tracker state is not moved to
                    // Modified.
                    OnNavigationPropertyChanged("UserRaters");
                }
            }
        }
        private TrackableCollection<UserRater> _userRaters;

        /// <summary>
        /// The user's rights.
        /// </summary>
        [DataMember]
        public Profile Profile
        {
            get { return _profile; }
            set
            {
                // Only a different Profile instance notifies; reassigning the same one does
                // nothing.
                if (!ReferenceEquals(_profile, value))
                {
                    _profile = value;
                    OnNavigationPropertyChanged("Profile");
                }
            }
        }
        private Profile _profile;

        /// <summary>
        /// The producer that the user's new records get, if any.
        /// </summary>
        [DataMember]
        public Guid? DefaultProducerUID { get; set; }

        /// <summary>
        /// The CSR that the user's new records get, if any.
        /// </summary>
        [DataMember]
        public Guid? DefaultCSRUID { get; set; }

        /// <summary>
        /// Phone numbers are dialed through the cloud phone system.
        /// </summary>
        [DataMember]
        public bool UseCloudPhone { get; set; }

        /// <summary>
        /// The file center folders the user may open.
        /// </summary>
        [DataMember]
        public List<UserFolder> UserFolders { get; set; } = new List<UserFolder>();

        /// <summary>
        /// The agency the user works in first (call-center lines, the texting signature).
        /// </summary>
        [DataMember]
        public Guid? DefaultAgencyUID { get; set; }

        public Agency DefaultAgency
        {
            // Picks the agency whose UID matches DefaultAgencyUID, else the first agency, else
            // null. Example: with DefaultAgencyUID null, the lifted comparison a.UID == null is
            // false for every agency, so the first one is returned; with no agencies the result is
            // null.
            get { return Agencies.FirstOrDefault(a => a.UID == DefaultAgencyUID) ?? Agencies.FirstOrDefault(); }
        }

        #region E-mail and texting

        /// <summary>
        /// Send through the Outlook of this PC instead of an SMTP server.
        /// </summary>
        [DataMember]
        public bool UseOutlookProfile { get; set; }

        /// <summary>
        /// Also file a copy of each sent mail in the Outlook Sent folder.
        /// </summary>
        [DataMember]
        public bool? UseOutlookSentBox { get; set; }

        [DataMember]
        public Guid? EmailHostUID { get; set; }

        [DataMember]
        public EmailHost EmailHost { get; set; }

        [DataMember]
        public string EmailLogin { get; set; }

        [DataMember]
        public string EmailPassword { get; set; }

        [DataMember]
        public string ReturnEmail { get; set; }

        /// <summary>
        /// RTF appended to e-mails.
        /// </summary>
        [DataMember]
        public string EmailSignature { get; set; }

        /// <summary>
        /// Text messages go through their own host, login and return address.
        /// </summary>
        [DataMember]
        public bool UseTextEmail { get; set; }

        [DataMember]
        public Guid? TextHostUID { get; set; }

        [DataMember]
        public EmailHost TextHost { get; set; }

        [DataMember]
        public string TextLogin { get; set; }

        [DataMember]
        public string TextPassword { get; set; }

        [DataMember]
        public string TextReturnEmail { get; set; }

        [DataMember]
        public string TextSignature { get; set; }

        /// <summary>
        /// The OAuth accounts the user signed in to (Gmail or Microsoft hosts use these instead of a
        /// password).
        /// </summary>
        [DataMember]
        public List<Admin.Classes.IntegrationAccount> IntegrationAccounts { get; set; } = new List<Admin.Classes.IntegrationAccount>();

        [DataMember]
        public Admin.Classes.IntegrationAccount GmailEmailAccount { get; set; }

        [DataMember]
        public Admin.Classes.IntegrationAccount MicrosoftEmailAccount { get; set; }

        [DataMember]
        public Admin.Classes.IntegrationAccount GmailTextAccount { get; set; }

        [DataMember]
        public Admin.Classes.IntegrationAccount MicrosoftTextAccount { get; set; }

        /// <summary>
        /// A host and a return address, and a login unless the host signs in by OAuth.
        /// </summary>
        public bool EmailInfoComplete()
        {
            // Outlook alone is enough. Otherwise the code needs a host with a non-blank Host and a
            // return address. When the host authenticates, it also needs any integration account
            // or a non-blank login. Example: Authenticate true, no accounts and EmailLogin ""
            // gives false; one account of any kind in IntegrationAccounts gives true.
            return UseOutlookProfile || (EmailHost != null && !string.IsNullOrWhiteSpace(EmailHost.Host) && !string.IsNullOrWhiteSpace(ReturnEmail)
                && (!EmailHost.Authenticate || IntegrationAccounts.Any() || !string.IsNullOrWhiteSpace(EmailLogin)));
        }

        public bool TextInfoComplete()
        {
            // Same checks as EmailInfoComplete, applied to the text host and fields, but
            // UseTextEmail must be true and there is no Outlook shortcut.
            return UseTextEmail && TextHost != null && !string.IsNullOrWhiteSpace(TextHost.Host) && !string.IsNullOrWhiteSpace(TextReturnEmail)
                && (!TextHost.Authenticate || IntegrationAccounts.Any() || !string.IsNullOrWhiteSpace(TextLogin));
        }

        #endregion

        /// <summary>
        /// The agencies the user works for.
        /// </summary>
        [DataMember]
        public TrackableCollection<Agency> Agencies
        {
            get
            {
                if (_agencies == null)
                {
                    // Unlike UserRaters, this collection is not hooked to any fixup, so adding an
                    // agency sets no back-reference and records nothing on the tracker.
                    _agencies = new TrackableCollection<Agency>();
                }
                return _agencies;
            }
            set
            {
                if (!ReferenceEquals(_agencies, value))
                {
                    // Allowed while tracking too; only a notification is raised.
                    _agencies = value;
                    OnNavigationPropertyChanged("Agencies");
                }
            }
        }
        private TrackableCollection<Agency> _agencies;

        #endregion

        #region ChangeTracking

        protected virtual void OnPropertyChanged(String propertyName)
        {
            // Unchanged or Modified becomes Modified; Added and Deleted are kept, so an insert or
            // a delete stays one.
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
            // PropertyChanged is implemented explicitly, so subscribers reach it through an
            // INotifyPropertyChanged reference.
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
                    // The state handler is attached when the tracker is made, so a user deleted
                    // through a lazily created tracker still clears its raters.
                    _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
                }
                return _changeTracker;
            }
            set
            {
                // Moving the subscription keeps exactly one tracker wired to
                // HandleObjectStateChanging, including a tracker assigned by the serializer.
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
            // Only the move to Deleted clears navigation; other state changes are ignored.
            if (e.NewState == ObjectState.Deleted)
            {
                ClearNavigationProperties();
            }
        }

        protected bool IsDeserializing { get; private set; }

        [OnDeserializing]
        public void OnDeserializingMethod(StreamingContext context)
        {
            // Set before the serializer fills the members, so FixupUserRaters returns early while
            // UserRaters is read in.
            IsDeserializing = true;
        }

        [OnDeserialized]
        public void OnDeserializedMethod(StreamingContext context)
        {
            IsDeserializing = false;
            // The flag is cleared before tracking is switched on, so fixup applies to raters added
            // after this point.
            ChangeTracker.ChangeTrackingEnabled = true;
        }

        protected virtual void ClearNavigationProperties()
        {
            UserRaters.Clear();
        }

        #endregion

        #region Association Fixup

        private void FixupUserRaters(object sender, NotifyCollectionChangedEventArgs e)
        {
            // During deserialization the collection arrives as serialized, so no back-references
            // are set and nothing is recorded.
            if (IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
                foreach (UserRater item in e.NewItems)
                {
                    // Each added rater points back at this user, even when tracking is off.
                    item.User = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        // A rater added to a tracked user starts tracking too, so its own later
                        // edits are seen. The addition is then recorded under the name UserRaters.
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("UserRaters", item);
                    }
                }
            }

            if (e.OldItems != null)
            {
                foreach (UserRater item in e.OldItems)
                {
                    // The back-reference is cleared only if it still names this user, so a rater
                    // already moved to another user keeps that owner.
                    if (ReferenceEquals(item.User, this))
                    {
                        item.User = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        // The removal is recorded whether or not the rater still pointed here.
                        ChangeTracker.RecordRemovalFromCollectionProperties("UserRaters", item);
                    }
                }
            }
        }

        #endregion
    }
}
