/*
 * Adds to Customer the members an import fills in: an entity type code, a mail permission, a short
 * name, the custom field values, and the contact and note collections. The scalar and
 * CustomerAdditionalFields setters go through the shared OnPropertyChanged, so a real change marks
 * the customer Modified and raises PropertyChanged. The two collection setters only store the
 * reference. An implicit conversion lets a Customer be used where a MainEntity is expected.
 */
using System;
using System.Runtime.Serialization;

namespace Entities
{
    /// <summary>
    /// The customer's short name, mail permission, contacts, custom field values and notes, as an import fills them; a customer is a main entity (EntityType "C").
    /// </summary>
    public partial class Customer
    {
        /// <summary>
        /// Stored as given. The conversion to MainEntity below never reads it.
        /// </summary>
        [DataMember]
        public string EntityType
        {
            get { return _entityType; }
            set
            {
                if (!Equals(_entityType, value))
                {
                    _entityType = value;
                    OnPropertyChanged("EntityType");
                }
            }
        }
        private string _entityType;

        [DataMember]
        public bool AllowMail
        {
            get { return _allowMail; }
            set
            {
                if (!Equals(_allowMail, value))
                {
                    _allowMail = value;
                    OnPropertyChanged("AllowMail");
                }
            }
        }
        private bool _allowMail;

        [DataMember]
        public string ShortName
        {
            get { return _shortName; }
            set
            {
                if (!Equals(_shortName, value))
                {
                    _shortName = value;
                    OnPropertyChanged("ShortName");
                }
            }
        }
        private string _shortName;

        /// <summary>
        /// Equals here uses whatever equality CustomerAdditionalFields defines. Replacing the
        /// object marks the customer Modified, but an edit inside it only changes that object's own
        /// tracker.
        /// </summary>
        [DataMember]
        public CustomerAdditionalFields CustomerAdditionalFields
        {
            get { return _customerAdditionalFields; }
            set
            {
                if (!Equals(_customerAdditionalFields, value))
                {
                    _customerAdditionalFields = value;
                    OnPropertyChanged("CustomerAdditionalFields");
                }
            }
        }
        private CustomerAdditionalFields _customerAdditionalFields;

        [DataMember]
        public TrackableCollection<Contact> Contacts
        {
            // Created empty on first read, so callers can add to it without a null check.
            get { return _contacts ?? (_contacts = new TrackableCollection<Contact>()); }
            // Unlike the scalar setters, this raises no PropertyChanged and leaves the tracker
            // state alone. The same holds for NoteHeaders.
            set { _contacts = value; }
        }
        private TrackableCollection<Contact> _contacts;

        [DataMember]
        public TrackableCollection<NoteHeader> NoteHeaders
        {
            get { return _noteHeaders ?? (_noteHeaders = new TrackableCollection<NoteHeader>()); }
            set { _noteHeaders = value; }
        }
        private TrackableCollection<NoteHeader> _noteHeaders;

        /// <summary>
        /// A null customer converts to null. Otherwise a new MainEntity copies the UID and
        /// DisplayName and always gets EntityType "C", whatever this customer's EntityType holds.
        /// </summary>
        public static implicit operator MainEntity(Customer customer)
        {
            return customer == null ? null : new MainEntity { UID = customer.UID, DisplayName = customer.DisplayName, EntityType = "C" };
        }
    }
}
