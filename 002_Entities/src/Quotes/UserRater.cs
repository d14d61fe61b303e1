/*
 * Ties a user to a rater code, with a user name, password and external executable path, as a
 * serializable, self-tracking entity keyed by UID. Setting Rater runs FixupRater, which moves this
 * row between raters' UserRaters collections, copies Rater.Code into RaterCode and records the
 * previous rater; changing RaterCode to a different code drops a mismatched Rater. The User
 * back-reference is outside fixup: WireUp sets it from a parent and subscribes a handler that
 * calls that user's RemoveUserRater with this row when the row is deleted.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Entities.Interfaces;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Runtime.Serialization;

namespace Entities.Quotes
{
    [DataContract(IsReference = true)]
    [KnownType(typeof(Rater))]
    public class UserRater : IEntity, INavigationEntity, IObjectWithChangeTracker, INotifyPropertyChanged
    {
        #region Primitive Properties
    
        [DataMember]
        [Required()]
        public System.Guid UserUID
        {
            get { return _userUID; }
            set
            {
                if (_userUID != value)
                {
                    _userUID = value;
                    OnPropertyChanged("UserUID");
                }
            }
        }
        private System.Guid _userUID;
    
        [DataMember]
        [Required()]
        [StringLength(5)]
        public string RaterCode
        {
            get { return _raterCode; }
            set
            {
                if (_raterCode != value)
                {
                    // The old code is passed to RecordOriginalValue before anything else changes,
                    // whether the change comes from a caller or from FixupRater.
                    ChangeTracker.RecordOriginalValue("RaterCode", _raterCode);
                    // Outside deserialization, a code that no longer matches the attached Rater's
                    // Code drops the Rater. FixupRater assigns Rater.Code itself, which passes
                    // this test and keeps the link.
                    if (!IsDeserializing)
                    {
                        if (this.Rater != null && this.Rater.Code != value)
                        {
                            this.Rater = null;
                        }
                    }
                    _raterCode = value;
                    OnPropertyChanged("RaterCode");
                }
            }
        }
        private string _raterCode;
    
        [DataMember]
        [StringLength(50)]
        public string UserName
        {
            get { return _userName; }
            set
            {
                if (_userName != value)
                {
                    _userName = value;
                    OnPropertyChanged("UserName");
                }
            }
        }
        private string _userName;
    
        [DataMember]
        [StringLength(25)]
        public string Password
        {
            get { return _password; }
            set
            {
                if (_password != value)
                {
                    _password = value;
                    OnPropertyChanged("Password");
                }
            }
        }
        private string _password;
    
        [DataMember]
        public string ExternalEXEPath
        {
            get { return _externalEXEPath; }
            set
            {
                if (_externalEXEPath != value)
                {
                    _externalEXEPath = value;
                    OnPropertyChanged("ExternalEXEPath");
                }
            }
        }
        private string _externalEXEPath;

        #endregion
        #region Data Members             
                    [DataMember]  
                    [Required()]
                    public System.Guid UID
                    {
                        get { return _uID; }
                        set
                        {
                            if (_uID != value)
                            {
                                // UID is the key: once tracking is on it can change only while the
                                // state is Added.
                                if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                                    throw new InvalidOperationException("The property 'UID' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                                _uID = value;
                                OnPropertyChanged("UID");
                            }
                        }
                    }
                    private System.Guid _uID;                      
        #endregion        
        #region Navigation Properties
    
        [DataMember]
        public Rater Rater
        {
            get { return _rater; }
            set
            {
                // RaterCode is not part of the key, so unlike an identifying relationship the
                // rater can be swapped in any tracker state.
                if (!ReferenceEquals(_rater, value))
                {
                    var previousValue = _rater;
                    _rater = value;
                    FixupRater(previousValue);
                    OnNavigationPropertyChanged("Rater");
                }
            }
        }
        private Rater _rater;

        #endregion
        #region ChangeTracking
    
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
    
        /// <summary>
        /// The getter lazily creates a tracker and subscribes HandleObjectStateChanging; the setter
        /// moves only that handler to a new tracker, so a handler added by WireUp stays on the
        /// tracker that was current when WireUp ran.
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
        private ObjectChangeTracker _changeTracker;
    
        public void AcceptChanges(bool propagate)
        {
            this.AcceptChanges();
        }
    
        private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
        {
            // On a transition to Deleted, Rater is set to null, and FixupRater then takes this row
            // out of that rater's UserRaters.
            if (e.NewState == ObjectState.Deleted)
            {
                ClearNavigationProperties();
            }
        }
    
        protected bool IsDeserializing { get; private set; }
    
        [OnDeserializing()]
        public void OnDeserializingMethod(StreamingContext context)
        {
            IsDeserializing = true;
        }
    
        [OnDeserialized()]
        public void OnDeserializedMethod(StreamingContext context)
        {
            IsDeserializing = false;
            ChangeTracker.ChangeTrackingEnabled = true;
        }
    
        protected virtual void ClearNavigationProperties()
        {
            this.Rater = null;
        }

        #endregion   
                 
        #region Association Fixup           
                     
                    /// <summary>
                    /// User is not kept in sync by any fixup; only WireUp or a direct assignment
                    /// sets it.
                    /// </summary>
                    [DataMember] 
                    public User User { get; set; }
        /// <summary>
        /// With a parent, it is cast to User and its UID is copied into UserUID, which marks the
        /// row Modified unless it is Added or Deleted. Each call adds one more deletion handler, so
        /// calling it twice runs RemoveUserRater twice.
        /// </summary>
        public void WireUp(object parent = null)
        {
            if (parent != null)
            {
                User = parent as User;
                UserUID = User.UID;
            }
            ChangeTracker.ObjectStateChanging += ChangeTrackerOnObjectStateChanging;
        }
        public IEntity Copy()
        { return null; }
        private void ChangeTrackerOnObjectStateChanging(object sender, ObjectStateChangingEventArgs objectStateChangingEventArgs)
        {
            // The handler acts only when a User is set; a row wired up without a parent is left
            // where it is on deletion.
            if (objectStateChangingEventArgs.NewState == ObjectState.Deleted && User != null)
            {
                User.RemoveUserRater(this);
            }
        }
        /// <summary>
        /// Order matters: leave the old rater's collection, join the new rater's, then copy the
        /// code. The code assignment goes through the RaterCode setter, so it also records the old
        /// code and marks the row Modified unless it is Added or Deleted.
        /// </summary>
        private void FixupRater(Rater previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (previousValue != null && previousValue.UserRaters.Contains(this))
            {
                previousValue.UserRaters.Remove(this);
            }
    
            if (Rater != null)
            {
                if (!Rater.UserRaters.Contains(this))
                {
                    Rater.UserRaters.Add(this);
                }
                RaterCode = Rater.Code;
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                // Returning to the rater stored as the original removes that entry, so the link
                // reads as unchanged; any other change passes the previous rater to
                // RecordOriginalValue.
                if (ChangeTracker.OriginalValues.ContainsKey("Rater")
                    && ChangeTracker.OriginalValues["Rater"] == Rater)
                {
                    ChangeTracker.OriginalValues.Remove("Rater");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("Rater", previousValue);
                }
                // A rater linked to a tracked row starts tracking too, so both ends of the link
                // are tracked.
                if (Rater != null && !Rater.ChangeTracker.ChangeTrackingEnabled)
                {
                    Rater.StartTracking();
                }
            }
        }                

        #endregion
    }
}
