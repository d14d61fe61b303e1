/*
 * Links one driver to one vehicle by VehicleUID and DriverUID and records how the driver uses it,
 * with the same self-tracking pattern as the vehicle. Each setter skips an equal value, stores a
 * new one and calls OnPropertyChanged, which marks the row Modified unless it is Added or Deleted
 * and then raises PropertyChanged. UID is guarded as a key once tracking is on, and tracking is
 * enabled when deserialization finishes.
 */
using System;
using System.ComponentModel;
using System.Runtime.Serialization;

namespace Entities.Risks
{
    /// <summary>
    /// A driver of a vehicle, with the use code and share of use.
    /// </summary>
    [DataContract(IsReference = true)]
    public class VehicleDriver : IObjectWithChangeTracker, INotifyPropertyChanged
    {
        #region Primitive Properties

        /// <summary>
        /// With tracking on and the row not Added, a new UID throws InvalidOperationException
        /// before anything is stored; an equal value passes without a check.
        /// </summary>
        [DataMember]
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
        /// VehicleUID and DriverUID carry no guard, so a tracked row can be moved to another
        /// vehicle or driver; each change marks it Modified unless it is Added or Deleted.
        /// </summary>
        [DataMember]
        public System.Guid VehicleUID
        {
            get { return _vehicleUID; }
            set
            {
                if (_vehicleUID != value)
                {
                    _vehicleUID = value;
                    OnPropertyChanged("VehicleUID");
                }
            }
        }
        private System.Guid _vehicleUID;

        [DataMember]
        public System.Guid DriverUID
        {
            get { return _driverUID; }
            set
            {
                if (_driverUID != value)
                {
                    _driverUID = value;
                    OnPropertyChanged("DriverUID");
                }
            }
        }
        private System.Guid _driverUID;

        [DataMember]
        public string UseCode
        {
            get { return _useCode; }
            set
            {
                if (_useCode != value)
                {
                    _useCode = value;
                    OnPropertyChanged("UseCode");
                }
            }
        }
        private string _useCode;

        /// <summary>
        /// No range is enforced. Decimal comparison ignores scale, so 50.0m over 50m is no change,
        /// while setting null where 50m was stores and notifies.
        /// </summary>
        [DataMember]
        public System.Nullable<decimal> UsePercent
        {
            get { return _usePercent; }
            set
            {
                if (_usePercent != value)
                {
                    _usePercent = value;
                    OnPropertyChanged("UsePercent");
                }
            }
        }
        private System.Nullable<decimal> _usePercent;

        #endregion

        #region Navigation Properties

        #endregion

        #region ChangeTracking

        /// <summary>
        /// Only primitive setters call this, so the state moves with field edits; Added and Deleted
        /// are kept, so an edit cannot turn them into Modified.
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
        /// Created on first read, so the setters above can always consult it; a null assignment is
        /// replaced by a new tracker on the next read.
        /// </summary>
        [DataMember]
        public ObjectChangeTracker ChangeTracker
        {
            get
            {
                if (_changeTracker == null)
                {
                    _changeTracker = new ObjectChangeTracker();
                }
                return _changeTracker;
            }
            set { _changeTracker = value; }
        }

        protected bool IsDeserializing { get; private set; }

        [OnDeserializing]
        public void OnDeserializingMethod(StreamingContext context)
        {
            IsDeserializing = true;
        }

        /// <summary>
        /// Runs once all members are read, so an edit made after deserialization is tracked and the
        /// UID guard applies to it.
        /// </summary>
        [OnDeserialized]
        public void OnDeserializedMethod(StreamingContext context)
        {
            IsDeserializing = false;
            ChangeTracker.ChangeTrackingEnabled = true;
        }

        #endregion
    }
}
