/*
 * Holds one customer's custom field texts, Field1 to Field12, keyed by CustomerUID. It tracks
 * edits the same way Customer does: each setter compares with Equals, stores the value and calls
 * OnPropertyChanged. That call turns any state except Added or Deleted into Modified and raises
 * PropertyChanged. Deserialization ends with tracking enabled, and the tracker is created on first
 * use.
 */
using System;
using System.ComponentModel;
using System.Runtime.Serialization;

namespace Entities
{
    /// <summary>
    /// A customer's values of the agency's twelve custom fields (their names are in AdditionalFieldNames).
    /// </summary>
    [DataContract(IsReference = true)]
    public partial class CustomerAdditionalFields : IObjectWithChangeTracker, INotifyPropertyChanged
    {
        #region Primitive Properties

        /// <summary>
        /// Ties these values to one customer. Changing it after loading only marks the record
        /// Modified, without any key check.
        /// </summary>
        [DataMember]
        public Guid CustomerUID
        {
            get { return _customerUID; }
            set
            {
                if (!Equals(_customerUID, value))
                {
                    _customerUID = value;
                    OnPropertyChanged("CustomerUID");
                }
            }
        }
        private Guid _customerUID;

        [DataMember]
        public string Field1
        {
            get { return _field1; }
            set
            {
                // Equals on strings compares the text, so assigning the same text again raises
                // nothing. Null and empty are different, so replacing null with an empty string
                // marks the record Modified.
                if (!Equals(_field1, value))
                {
                    _field1 = value;
                    OnPropertyChanged("Field1");
                }
            }
        }
        private string _field1;

        [DataMember]
        public string Field2
        {
            get { return _field2; }
            set
            {
                // Same rule as Field1. Each FieldN setter raises PropertyChanged with its own
                // name, which bindings use to refresh one field.
                if (!Equals(_field2, value))
                {
                    _field2 = value;
                    OnPropertyChanged("Field2");
                }
            }
        }
        private string _field2;

        [DataMember]
        public string Field3
        {
            get { return _field3; }
            set
            {
                if (!Equals(_field3, value))
                {
                    _field3 = value;
                    OnPropertyChanged("Field3");
                }
            }
        }
        private string _field3;

        [DataMember]
        public string Field4
        {
            get { return _field4; }
            set
            {
                if (!Equals(_field4, value))
                {
                    _field4 = value;
                    OnPropertyChanged("Field4");
                }
            }
        }
        private string _field4;

        [DataMember]
        public string Field5
        {
            get { return _field5; }
            set
            {
                if (!Equals(_field5, value))
                {
                    _field5 = value;
                    OnPropertyChanged("Field5");
                }
            }
        }
        private string _field5;

        [DataMember]
        public string Field6
        {
            get { return _field6; }
            set
            {
                // Like the others, Field6 has no length or content rule here; any string, null
                // included, is stored.
                if (!Equals(_field6, value))
                {
                    _field6 = value;
                    OnPropertyChanged("Field6");
                }
            }
        }
        private string _field6;

        [DataMember]
        public string Field7
        {
            get { return _field7; }
            set
            {
                if (!Equals(_field7, value))
                {
                    _field7 = value;
                    OnPropertyChanged("Field7");
                }
            }
        }
        private string _field7;

        [DataMember]
        public string Field8
        {
            get { return _field8; }
            set
            {
                if (!Equals(_field8, value))
                {
                    _field8 = value;
                    OnPropertyChanged("Field8");
                }
            }
        }
        private string _field8;

        [DataMember]
        public string Field9
        {
            get { return _field9; }
            set
            {
                if (!Equals(_field9, value))
                {
                    _field9 = value;
                    OnPropertyChanged("Field9");
                }
            }
        }
        private string _field9;

        [DataMember]
        public string Field10
        {
            get { return _field10; }
            set
            {
                if (!Equals(_field10, value))
                {
                    _field10 = value;
                    OnPropertyChanged("Field10");
                }
            }
        }
        private string _field10;

        [DataMember]
        public string Field11
        {
            get { return _field11; }
            set
            {
                if (!Equals(_field11, value))
                {
                    _field11 = value;
                    OnPropertyChanged("Field11");
                }
            }
        }
        private string _field11;

        [DataMember]
        public string Field12
        {
            get { return _field12; }
            set
            {
                // The twelfth slot is handled exactly like the first; each field is tracked on its
                // own.
                if (!Equals(_field12, value))
                {
                    _field12 = value;
                    OnPropertyChanged("Field12");
                }
            }
        }
        private string _field12;

        #endregion

        #region ChangeTracking

        private event PropertyChangedEventHandler _propertyChanged;
        private ObjectChangeTracker _changeTracker;

        [DataMember]
        public ObjectChangeTracker ChangeTracker
        {
            // Created on first read, so OnPropertyChanged never sees a null tracker. Assigning
            // null makes the next read create a fresh one.
            get { return _changeTracker ?? (_changeTracker = new ObjectChangeTracker()); }
            // Replacing the tracker swaps the state and original values that later edits are
            // recorded against.
            set { _changeTracker = value; }
        }

        /// <summary>
        /// A primitive change turns Unchanged into Modified; Added and Deleted are kept.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            // Example: a record marked Added stays Added after Field3 changes, so it is still
            // treated as new. A Deleted one stays Deleted.
            if (ChangeTracker.State != ObjectState.Added && ChangeTracker.State != ObjectState.Deleted)
            {
                ChangeTracker.State = ObjectState.Modified;
            }
            // The tracker state is set before listeners run, so they see the updated state.
            _propertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        protected virtual void OnNavigationPropertyChanged(string propertyName)
        {
            _propertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        event PropertyChangedEventHandler INotifyPropertyChanged.PropertyChanged
        {
            // Explicit implementation; outside code subscribes through an INotifyPropertyChanged
            // reference.
            add { _propertyChanged += value; }
            remove { _propertyChanged -= value; }
        }

        [OnDeserialized]
        public void OnDeserializedMethod(StreamingContext context)
        {
            // Runs once a data contract serializer has filled every member, so edits made
            // afterwards are tracked.
            ChangeTracker.ChangeTrackingEnabled = true;
        }

        #endregion
    }
}
