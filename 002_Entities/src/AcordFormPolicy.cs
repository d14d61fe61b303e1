/*
 * Links one policy to one slot of an ACORD form and tracks edits to that link. Every stored
 * property goes through Set, which ignores a value equal to the current one, marks the
 * ChangeTracker Modified unless the object is Added or Deleted, and then raises PropertyChanged.
 * SlotExtension is not a data member, so it arrives null after serialization, and the combined
 * slot and insurer names then fall back to the bare letters. The AcordForm navigation property is
 * a plain auto-property and is neither tracked nor announced.
 */
using System;
using System.ComponentModel;
using System.Runtime.Serialization;

namespace Entities
{
    /// <summary>
    /// A policy linked to a slot (A-F) of an ACORD form; the insurer letter names its writing
    /// company on the form. On appended pages the slot takes the page's extension ("_1"...).
    /// </summary>
    [DataContract(IsReference = true)]
    [KnownType(typeof(AcordForm))]
    public class AcordFormPolicy : IObjectWithChangeTracker, INotifyPropertyChanged
    {
        [DataMember] public Guid UID { get { return _uID; } set { Set(ref _uID, value, "UID"); } }
        private Guid _uID;

        [DataMember] public Guid AcordFormUID { get { return _acordFormUID; } set { Set(ref _acordFormUID, value, "AcordFormUID"); } }
        private Guid _acordFormUID;

        [DataMember] public Guid PolicyUID { get { return _policyUID; } set { Set(ref _policyUID, value, "PolicyUID"); } }
        private Guid _policyUID;

        /// <summary>
        /// The slot is stored as a bare letter; the page extension is added only by
        /// SlotLetterWithExtension.
        /// </summary>
        [DataMember] public string SlotLetter { get { return _slotLetter; } set { Set(ref _slotLetter, value, "SlotLetter"); } }
        private string _slotLetter;

        [DataMember] public string InsurerLetter { get { return _insurerLetter; } set { Set(ref _insurerLetter, value, "InsurerLetter"); } }
        private string _insurerLetter;

        /// <summary>"W" names the writing company on the form, anything else the carrier.</summary>
        [DataMember] public string DisplayNameType { get { return _displayNameType; } set { Set(ref _displayNameType, value, "DisplayNameType"); } }
        private string _displayNameType;

        [DataMember] public bool UseEForms { get { return _useEForms; } set { Set(ref _useEForms, value, "UseEForms"); } }
        private bool _useEForms;

        /// <summary>The page extension ("_1", "_2"...) the next fill writes to; not stored.</summary>
        public string SlotExtension { get; set; }

        /// <summary>
        /// Example: SlotLetter "B" with SlotExtension "_1" gives "B_1"; when SlotExtension is null,
        /// string concatenation treats it as empty and the result is "B".
        /// </summary>
        public string SlotLetterWithExtension
        {
            get { return SlotLetter + SlotExtension; }
        }

        public string InsurerLetterWithExtension
        {
            get { return InsurerLetter + SlotExtension; }
        }

        /// <summary>
        /// Setting this reference does not go through Set, so it leaves the tracker state alone and
        /// raises no PropertyChanged.
        /// </summary>
        [DataMember]
        public AcordForm AcordForm { get; set; }

        /// <summary>
        /// Static Equals compares boxed values, so reassigning "A" over "A" or the same Guid does
        /// nothing. A real change turns Unchanged into Modified, but Added and Deleted are kept so
        /// those states are not overwritten. The event fires only after the field holds the new
        /// value, so handlers read the new value.
        /// </summary>
        private void Set<T>(ref T field, T value, string propertyName)
        {
            if (!Equals(field, value))
            {
                field = value;
                if (ChangeTracker.State != ObjectState.Added && ChangeTracker.State != ObjectState.Deleted)
                {
                    ChangeTracker.State = ObjectState.Modified;
                }
                _propertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// Explicit implementation: subscribers reach the event only through
        /// INotifyPropertyChanged, and Set raises it through the private backing delegate.
        /// </summary>
        event PropertyChangedEventHandler INotifyPropertyChanged.PropertyChanged
        {
            add { _propertyChanged += value; }
            remove { _propertyChanged -= value; }
        }
        private event PropertyChangedEventHandler _propertyChanged;

        [DataMember]
        public ObjectChangeTracker ChangeTracker
        {
            get { return _changeTracker ?? (_changeTracker = new ObjectChangeTracker()); }
            set { _changeTracker = value; }
        }
        private ObjectChangeTracker _changeTracker;

        /// <summary>
        /// Runs after the serializer has filled the object. The ChangeTracker getter creates a
        /// tracker if none was serialized, and tracking is then switched on for the received copy.
        /// </summary>
        [OnDeserialized]
        public void OnDeserializedMethod(StreamingContext context)
        {
            ChangeTracker.ChangeTrackingEnabled = true;
        }
    }
}
