/*
 * Holds a unit at risk as a self-tracking entity, with plain tracked primitive fields, a Vehicle
 * and an Address. Primitive setters go through OnPropertyChanged, which marks the object Modified.
 * The two references raise the event without changing state, and they have no fixup or recorded
 * original values. WireUp is called separately to attach the IRiskParent, and the serializer's
 * completion callback turns tracking on.
 */
using System;
using System.Collections.Specialized;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using Entities.Risks.Interfaces;

namespace Entities.Risks
{
    /// <summary>
    /// A unit at risk (vehicle, location, ...) of a policy term or a quote line.
    /// </summary>
    [DataContract(IsReference = true)]
    public class Risk : IObjectWithChangeTracker, INotifyPropertyChanged
    {
        /// <summary>
        /// The policy term or quote line that holds this risk; set by WireUp, not serialized.
        /// </summary>
        public IRiskParent RiskParent { get; set; }

        /// <summary>
        /// A null parent leaves RiskParent as it was. Any other parent is cast with as, so one that
        /// doesn't implement IRiskParent sets RiskParent to null.
        /// </summary>
        public void WireUp(object parent = null)
        {
            if (parent != null)
            {
                RiskParent = parent as IRiskParent;
            }
        }

        #region Primitive Properties

        /// <summary>
        /// Key property. Unchanged values return at once, and a new value throws once tracking is
        /// on, unless the object is Added.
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


        /// <summary>
        /// The nullable comparison is lifted: null against null is equal and returns early, while
        /// null against a value counts as a change.
        /// </summary>
        [DataMember]
        public System.Nullable<System.Guid> PolicyTermUID
        {
            get { return _policyTermUID; }
            set
            {
                if (_policyTermUID != value)
                {
                    _policyTermUID = value;
                    OnPropertyChanged("PolicyTermUID");
                }
            }
        }
        private System.Nullable<System.Guid> _policyTermUID;

        /// <summary>
        /// From here on, each property is plain and tracked: any change marks the object Modified,
        /// with no link to other objects.
        /// </summary>
        [DataMember]
        public System.Guid CustomerUID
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
        private System.Guid _customerUID;

        [DataMember]
        public string RiskType
        {
            get { return _riskType; }
            set
            {
                if (_riskType != value)
                {
                    _riskType = value;
                    OnPropertyChanged("RiskType");
                }
            }
        }
        private string _riskType;

        [DataMember]
        public string Description
        {
            get { return _description; }
            set
            {
                if (_description != value)
                {
                    _description = value;
                    OnPropertyChanged("Description");
                }
            }
        }
        private string _description;

        [DataMember]
        public System.Nullable<System.Guid> LocationUID
        {
            get { return _locationUID; }
            set
            {
                if (_locationUID != value)
                {
                    _locationUID = value;
                    OnPropertyChanged("LocationUID");
                }
            }
        }
        private System.Nullable<System.Guid> _locationUID;
        #endregion

        #region Navigation Properties


        /// <summary>
        /// Links the vehicle both ways by setting value.Risk to this risk. Assigning null only
        /// drops the reference, and the vehicle held before is not touched.
        /// </summary>
        [DataMember]
        public Vehicle Vehicle
        {
            get { return _vehicle; }
            set
            {
                if (!ReferenceEquals(_vehicle, value))
                {
                    _vehicle = value;
                    if (value != null)
                    {
                        value.Risk = this;
                    }
                    OnNavigationPropertyChanged("Vehicle");
                }
            }
        }
        private Vehicle _vehicle;

        /// <summary>
        /// One-way reference: the address gets no back reference.
        /// </summary>
        [DataMember]
        public Address Address
        {
            get { return _address; }
            set
            {
                if (!ReferenceEquals(_address, value))
                {
                    _address = value;
                    OnNavigationPropertyChanged("Address");
                }
            }
        }
        private Address _address;
        #endregion

        #region ChangeTracking

        protected virtual void OnPropertyChanged(String propertyName)
        {
            // Unchanged becomes Modified, while Added and Deleted are kept.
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
            // Vehicle and Address changes raise the event but leave the state and recorded
            // originals alone.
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

        [DataMember]
        public ObjectChangeTracker ChangeTracker
        {
            // Created on first read. The setter moves the HandleObjectStateChanging hook to a
            // newly assigned tracker.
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

        private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
        {
            // Only the move into Deleted calls ClearNavigationProperties.
            if (e.NewState == ObjectState.Deleted)
            {
                ClearNavigationProperties();
            }
        }

        protected bool IsDeserializing { get; private set; }

        [OnDeserializing]
        public void OnDeserializingMethod(StreamingContext context)
        {
            IsDeserializing = true;
        }

        [OnDeserialized]
        public void OnDeserializedMethod(StreamingContext context)
        {
            // Tracking turns on after deserialization, so a received risk is tracked, while one
            // built with new starts untracked.
            IsDeserializing = false;
            ChangeTracker.ChangeTrackingEnabled = true;
        }

        /// <summary>
        /// Virtual, so a subclass can clear its own links on delete. Here it clears nothing, so
        /// Vehicle and Address remain set after deletion.
        /// </summary>
        protected virtual void ClearNavigationProperties()
        {
        }

        #endregion

        #region Association Fixup

        #endregion
    }
}
