/*
 * Holds one payment made against a claim as a serializable, change-tracked entity. Each primitive
 * setter compares the new value with the stored one. Only when they differ does it store the value
 * and call OnPropertyChanged. That method marks the lazily created tracker Modified unless it is
 * Added or Deleted, then raises PropertyChanged. When the data contract serializer rebuilds an
 * instance, including the copies made by Clonehelper.Clone, OnDeserializedMethod switches tracking
 * on.
 */
using System;
using System.ComponentModel;
using System.Runtime.Serialization;

namespace Entities
{
    /// <summary>
    /// A payment made on a claim.
    /// </summary>
    [DataContract(IsReference = true)]
    public partial class ClaimPayment : IObjectWithChangeTracker, INotifyPropertyChanged
    {
        #region Primitive Properties

        [DataMember]
        public Guid UID
        {
            get { return _uID; }
            set
            {
                // Equals(object, object) boxes both Guids and compares them by value, so assigning
                // the UID already held raises nothing and leaves the tracker state alone.
                if (!Equals(_uID, value))
                {
                    _uID = value;
                    OnPropertyChanged("UID");
                }
            }
        }
        private Guid _uID;

        [DataMember]
        public Guid ClaimUID
        {
            get { return _claimUID; }
            set
            {
                if (!Equals(_claimUID, value))
                {
                    _claimUID = value;
                    OnPropertyChanged("ClaimUID");
                }
            }
        }
        private Guid _claimUID;

        [DataMember]
        public DateTime PaymentDate
        {
            get { return _paymentDate; }
            set
            {
                // DateTime equality looks only at ticks, so a date that differs from the stored
                // one only in Kind counts as unchanged and is not stored.
                if (!Equals(_paymentDate, value))
                {
                    _paymentDate = value;
                    OnPropertyChanged("PaymentDate");
                }
            }
        }
        private DateTime _paymentDate;

        [DataMember]
        public string PayeeName
        {
            get { return _payeeName; }
            set
            {
                // String comparison is ordinal and case-sensitive, so "Smith" to "smith" is a
                // change, and so is null to an empty string.
                if (!Equals(_payeeName, value))
                {
                    _payeeName = value;
                    OnPropertyChanged("PayeeName");
                }
            }
        }
        private string _payeeName;

        [DataMember]
        public decimal PaymentAmount
        {
            get { return _paymentAmount; }
            set
            {
                // Decimal equality ignores scale, so replacing 10.0 with 10.00 is no change and
                // the stored value keeps the scale of 10.0.
                if (!Equals(_paymentAmount, value))
                {
                    _paymentAmount = value;
                    OnPropertyChanged("PaymentAmount");
                }
            }
        }
        private decimal _paymentAmount;

        #endregion

        #region ChangeTracking

        private event PropertyChangedEventHandler _propertyChanged;
        private ObjectChangeTracker _changeTracker;

        [DataMember]
        public ObjectChangeTracker ChangeTracker
        {
            // The tracker is built on first read, so ChangeTracker is never null when read;
            // assigning null just makes the next read build a new one.
            get { return _changeTracker ?? (_changeTracker = new ObjectChangeTracker()); }
            set { _changeTracker = value; }
        }

        /// <summary>
        /// A primitive change turns Unchanged into Modified; Added and Deleted are kept.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (ChangeTracker.State != ObjectState.Added && ChangeTracker.State != ObjectState.Deleted)
            {
                ChangeTracker.State = ObjectState.Modified;
            }
            _propertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Unlike OnPropertyChanged, this leaves the tracker state as it is.
        /// </summary>
        protected virtual void OnNavigationPropertyChanged(string propertyName)
        {
            _propertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// The event is implemented explicitly, so handlers attach through an
        /// INotifyPropertyChanged reference and are held in the private event field.
        /// </summary>
        event PropertyChangedEventHandler INotifyPropertyChanged.PropertyChanged
        {
            add { _propertyChanged += value; }
            remove { _propertyChanged -= value; }
        }

        [OnDeserialized]
        public void OnDeserializedMethod(StreamingContext context)
        {
            ChangeTracker.ChangeTrackingEnabled = true;
        }

        #endregion
    }
}
