/*
 * Holds one vehicle's identification, its cost and its links to a risk and to drivers, as a
 * self-tracking entity that the data contract serializer can carry. Each primitive setter ignores
 * an equal value, stores a new one and calls OnPropertyChanged. That method turns the shared
 * ChangeTracker's state to Modified unless it is Added or Deleted, then raises PropertyChanged.
 * Replacing the VehicleDrivers collection only raises the event and leaves the state alone.
 * Tracking is switched on when deserialization ends, and from then on UID can change only while
 * the state is Added.
 */
using System;
using System.ComponentModel;
using System.Runtime.Serialization;

namespace Entities.Risks
{
    /// <summary>
    /// A vehicle at risk: its identification and the drivers who use it.
    /// </summary>
    [DataContract(IsReference = true)]
    public class Vehicle : IObjectWithChangeTracker, INotifyPropertyChanged
    {
        #region Primitive Properties

        /// <summary>
        /// UID is the key: once tracking is enabled, a new value is refused unless the vehicle is
        /// Added, so an Unchanged, Modified or Deleted vehicle keeps its key.
        /// </summary>
        [DataMember]
        public System.Guid UID
        {
            get { return _uID; }
            set
            {
                if (_uID != value)
                {
                    // The check runs before the store, so a refused value leaves _uID and the
                    // tracker state as they were; assigning the same value never reaches it.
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

        /// <summary>The risk the vehicle belongs to (set when the risk takes the vehicle).</summary>
        public Risk Risk { get; set; }

        /// <summary>The AL3 body type code of the vehicle.</summary>
        public string AL3BodyType
        {
            // Reads through to BodyType. With no [DataMember] it is not serialized, and a BodyType
            // change raises only a BodyType notification, not one for this property.
            get { return BodyType; }
        }

        /// <summary>
        /// Unlike UID, this link has no key guard, so it can be changed while tracked; a change
        /// marks an Unchanged vehicle Modified.
        /// </summary>
        [DataMember]
        public System.Guid RiskUID
        {
            get { return _riskUID; }
            set
            {
                if (_riskUID != value)
                {
                    _riskUID = value;
                    OnPropertyChanged("RiskUID");
                }
            }
        }
        private System.Guid _riskUID;

        [DataMember]
        public string VIN
        {
            get { return _vIN; }
            set
            {
                if (_vIN != value)
                {
                    _vIN = value;
                    OnPropertyChanged("VIN");
                }
            }
        }
        private string _vIN;

        /// <summary>
        /// The lifted != treats two nulls as equal: null to null raises nothing, while null to 2015
        /// stores and notifies, and so does 2015 to null.
        /// </summary>
        [DataMember]
        public System.Nullable<int> Year
        {
            get { return _year; }
            set
            {
                if (_year != value)
                {
                    _year = value;
                    OnPropertyChanged("Year");
                }
            }
        }
        private System.Nullable<int> _year;

        [DataMember]
        public string Make
        {
            get { return _make; }
            set
            {
                if (_make != value)
                {
                    _make = value;
                    OnPropertyChanged("Make");
                }
            }
        }
        private string _make;

        [DataMember]
        public string Model
        {
            get { return _model; }
            set
            {
                if (_model != value)
                {
                    _model = value;
                    OnPropertyChanged("Model");
                }
            }
        }
        private string _model;

        [DataMember]
        public string PlateNumber
        {
            get { return _plateNumber; }
            set
            {
                if (_plateNumber != value)
                {
                    _plateNumber = value;
                    OnPropertyChanged("PlateNumber");
                }
            }
        }
        private string _plateNumber;

        [DataMember]
        public string BodyType
        {
            get { return _bodyType; }
            set
            {
                if (_bodyType != value)
                {
                    _bodyType = value;
                    OnPropertyChanged("BodyType");
                }
            }
        }
        private string _bodyType;

        [DataMember]
        public System.Nullable<int> CompanyVehicleNumber
        {
            get { return _companyVehicleNumber; }
            set
            {
                if (_companyVehicleNumber != value)
                {
                    _companyVehicleNumber = value;
                    OnPropertyChanged("CompanyVehicleNumber");
                }
            }
        }
        private System.Nullable<int> _companyVehicleNumber;

        /// <summary>
        /// Decimal comparison ignores scale, so 10.0m replacing 10.00m counts as no change and
        /// raises nothing.
        /// </summary>
        [DataMember]
        public System.Nullable<decimal> CostNew
        {
            get { return _costNew; }
            set
            {
                if (_costNew != value)
                {
                    _costNew = value;
                    OnPropertyChanged("CostNew");
                }
            }
        }
        private System.Nullable<decimal> _costNew;

        #endregion

        #region Navigation Properties

        /// <summary>
        /// Never returns null: a missing collection, including one set to null, is created on the
        /// next read. A new instance raises VehicleDrivers without touching the tracker state, and
        /// setting the same instance does nothing.
        /// </summary>
        [DataMember]
        public TrackableCollection<VehicleDriver> VehicleDrivers
        {
            get
            {
                if (_vehicleDrivers == null)
                {
                    _vehicleDrivers = new TrackableCollection<VehicleDriver>();
                }
                return _vehicleDrivers;
            }
            set
            {
                if (!ReferenceEquals(_vehicleDrivers, value))
                {
                    _vehicleDrivers = value;
                    OnNavigationPropertyChanged("VehicleDrivers");
                }
            }
        }
        private TrackableCollection<VehicleDriver> _vehicleDrivers;

        #endregion

        #region ChangeTracking

        /// <summary>
        /// Unchanged becomes Modified and Modified stays Modified, while Added and Deleted are
        /// kept, so an edit never turns an Added or Deleted vehicle into a Modified one.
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

        /// <summary>
        /// Implemented explicitly, so handlers must be attached through an INotifyPropertyChanged
        /// reference; they go to the private _propertyChanged event.
        /// </summary>
        event PropertyChangedEventHandler INotifyPropertyChanged.PropertyChanged
        {
            add { _propertyChanged += value; }
            remove { _propertyChanged -= value; }
        }
        private event PropertyChangedEventHandler _propertyChanged;
        private ObjectChangeTracker _changeTracker;

        /// <summary>
        /// Created on first read, so every setter can consult it. The setter may replace it, and a
        /// null set is replaced by a fresh tracker on the next read.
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
        /// Runs after all members are read, so tracking is enabled once the values are in place;
        /// from then on the UID guard applies.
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
