/*
 * Holds the written premium of one policy term, keyed by that term's UID, as a data contract
 * entity with change tracking. PolicyTermUID and the PolicyTerm reference are kept in step both
 * ways. Assigning a term runs FixupPolicyTerm, which points the term's WrittenPremiumAggregate
 * back at this and copies the term's UID into the key. A key that no longer matches the attached
 * term drops the reference. While tracking, the reference's original value is recorded on the
 * tracker. Deleting this clears the reference, and HandleCascadeDelete lets an owner's deletion
 * mark this deleted too.
 */
using System;
using System.Collections.Specialized;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;

namespace Entities
{
    /// <summary>
    /// The premium written so far on a policy term, keyed by the term; deleted with its term.
    /// </summary>
    [DataContract(IsReference = true)]
    [KnownType(typeof(PolicyTerm))]
    public class WrittenPremiumAggregate : IObjectWithChangeTracker, INotifyPropertyChanged
    {
        #region Primitive Properties

        [DataMember]
        [Required]
        public System.Guid PolicyTermUID
        {
            get { return _policyTermUID; }
            set
            {
                if (_policyTermUID != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'PolicyTermUID' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    // Keeps key and reference consistent: with PolicyTerm.UID A, setting
                    // PolicyTermUID to B drops the reference, and FixupPolicyTerm then clears A's
                    // back-reference. This is skipped while deserializing, when members arrive in
                    // the serializer's order.
                    if (!IsDeserializing && PolicyTerm != null && PolicyTerm.UID != value)
                    {
                        PolicyTerm = null;
                    }
                    _policyTermUID = value;
                    OnPropertyChanged("PolicyTermUID");
                }
            }
        }
        private System.Guid _policyTermUID;

        [DataMember]
        public System.Nullable<decimal> WrittenPremium
        {
            get { return _writtenPremium; }
            set
            {
                // Nullable compare: null to 5 is a change, null to null is not.
                if (_writtenPremium != value)
                {
                    _writtenPremium = value;
                    OnPropertyChanged("WrittenPremium");
                }
            }
        }
        private System.Nullable<decimal> _writtenPremium;

        #endregion

        #region Navigation Properties

        [DataMember]
        public PolicyTerm PolicyTerm
        {
            get { return _policyTerm; }
            set
            {
                if (!ReferenceEquals(_policyTerm, value))
                {
                    // The old term is kept so FixupPolicyTerm can detach it after the field
                    // changes.
                    var previousValue = _policyTerm;
                    _policyTerm = value;
                    FixupPolicyTerm(previousValue);
                    OnNavigationPropertyChanged("PolicyTerm");
                }
            }
        }
        private PolicyTerm _policyTerm;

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
            if (e.NewState == ObjectState.Deleted)
            {
                // Deleting sets PolicyTerm to null through the property, so the term loses its
                // back-reference and, while tracking, the old term is recorded as the original
                // value.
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
            IsDeserializing = false;
            ChangeTracker.ChangeTrackingEnabled = true;
        }

        /// <summary>
        /// The owner subscribes this handler to its own tracker: when the owner is deleted, so is this.
        /// </summary>
        internal void HandleCascadeDelete(object sender, ObjectStateChangingEventArgs e)
        {
            // Any other state change of the owner leaves this aggregate as it is.
            if (e.NewState == ObjectState.Deleted)
            {
                this.MarkAsDeleted();
            }
        }

        protected virtual void ClearNavigationProperties()
        {
            // Cleared through the property so that FixupPolicyTerm runs.
            PolicyTerm = null;
        }

        #endregion

        #region Association Fixup

        private void FixupPolicyTerm(PolicyTerm previousValue)
        {
            // While the serializer reads an instance, references arrive as serialized, so no
            // back-references or keys are changed and nothing is recorded.
            if (IsDeserializing)
            {
                return;
            }

            // The old term is detached only if it still points here, so a term already given
            // another aggregate keeps it.
            if (previousValue != null && ReferenceEquals(previousValue.WrittenPremiumAggregate, this))
            {
                previousValue.WrittenPremiumAggregate = null;
            }

            if (PolicyTerm != null)
            {
                PolicyTerm.WrittenPremiumAggregate = this;
                // The key follows the term. Example: a term with UID C over key A sets the key to
                // C. On a tracked aggregate that is not Added, this goes through the key check in
                // the PolicyTermUID setter and throws. Once the key is set, the term's UID equals
                // it, so that setter does not drop the reference again.
                if (PolicyTermUID != PolicyTerm.UID)
                {
                    PolicyTermUID = PolicyTerm.UID;
                }
            }

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                // Setting the reference back to its recorded original removes the entry. For
                // example, original T1, then T2, then back to T1 leaves no original value for
                // PolicyTerm. Any other change records the previous term.
                if (ChangeTracker.OriginalValues.ContainsKey("PolicyTerm")
                    && ReferenceEquals(ChangeTracker.OriginalValues["PolicyTerm"], PolicyTerm))
                {
                    ChangeTracker.OriginalValues.Remove("PolicyTerm");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("PolicyTerm", previousValue);
                }
                if (PolicyTerm != null && !PolicyTerm.ChangeTracker.ChangeTrackingEnabled)
                {
                    // A newly attached term that is not yet tracked starts tracking, so its own
                    // edits are seen.
                    PolicyTerm.StartTracking();
                }
            }
        }

        #endregion
    }
}
