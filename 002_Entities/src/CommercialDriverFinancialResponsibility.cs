/*
 * Records one financial responsibility incident of a commercial driver as a change-tracked,
 * serializable entity. Primitive setters compare with the stored value and store only a real
 * change. Each stored change goes through OnPropertyChanged, which marks the tracker Modified
 * unless it is Added or Deleted. A tracked instance that is not Added refuses a new UID. The
 * CommercialDriver reference only raises PropertyChanged, and deserialization sets
 * IsDeserializing, then clears it and enables tracking.
 */
using System;
using System.ComponentModel;
using System.Runtime.Serialization;

namespace Entities
{
    /// <summary>
    /// A financial responsibility incident of a commercial driver.
    /// </summary>
    [DataContract(IsReference = true)]
    public class CommercialDriverFinancialResponsibility : IObjectWithChangeTracker, INotifyPropertyChanged
    {
        #region Primitive Properties

        [DataMember]
        public System.Guid UID
        {
            get { return _uID; }
            set
            {
                if (_uID != value)
                {
                    // Guards the key: with tracking enabled, only an Added instance may take a
                    // different UID. Otherwise the exception is thrown and the old UID stays.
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
        public System.Guid DriverUID
        {
            get { return _driverUID; }
            set
            {
                // DriverUID and the CommercialDriver reference are set separately, and neither
                // setter updates the other.
                if (_driverUID != value)
                {
                    _driverUID = value;
                    OnPropertyChanged("DriverUID");
                }
            }
        }
        private System.Guid _driverUID;

        [DataMember]
        public System.DateTime IncidentDate
        {
            get { return _incidentDate; }
            set
            {
                // The DateTime operator compares ticks only, so a date that differs from the
                // stored one just in Kind is treated as equal and is not stored.
                if (_incidentDate != value)
                {
                    _incidentDate = value;
                    OnPropertyChanged("IncidentDate");
                }
            }
        }
        private System.DateTime _incidentDate;

        [DataMember]
        public string Description
        {
            get { return _description; }
            set
            {
                // String != is ordinal, so null to "" counts as a change, and so does a change of
                // letter case.
                if (_description != value)
                {
                    _description = value;
                    OnPropertyChanged("Description");
                }
            }
        }
        private string _description;

        [DataMember]
        public System.Nullable<decimal> Amount
        {
            get { return _amount; }
            set
            {
                // The lifted decimal comparison treats null to null as no change and null to 0 as
                // a change. Going from 5.0 to 5.00 is no change, since decimal equality ignores
                // scale, so the stored value keeps the scale of 5.0.
                if (_amount != value)
                {
                    _amount = value;
                    OnPropertyChanged("Amount");
                }
            }
        }
        private System.Nullable<decimal> _amount;

        #endregion

        #region Navigation Properties

        [DataMember]
        public CommercialDriver CommercialDriver
        {
            get { return _commercialDriver; }
            set
            {
                // Reference comparison. Replacing the driver raises PropertyChanged but does not
                // mark this record Modified.
                if (!ReferenceEquals(_commercialDriver, value))
                {
                    _commercialDriver = value;
                    OnNavigationPropertyChanged("CommercialDriver");
                }
            }
        }
        private CommercialDriver _commercialDriver;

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
        private ObjectChangeTracker _changeTracker;

        [DataMember]
        public ObjectChangeTracker ChangeTracker
        {
            get
            {
                // Created on first read, so State and ChangeTrackingEnabled can always be read and
                // set. Assigning null only defers a new tracker to the next read.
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
            // Set before deserialization begins and cleared again in OnDeserializedMethod; no
            // other code in this class sets it.
            IsDeserializing = true;
        }

        [OnDeserialized]
        public void OnDeserializedMethod(StreamingContext context)
        {
            IsDeserializing = false;
            // Runs once every member has been set, so tracking is on for edits made after
            // deserialization, including on copies made by Clonehelper.Clone.
            ChangeTracker.ChangeTrackingEnabled = true;
        }

        #endregion
    }
}
