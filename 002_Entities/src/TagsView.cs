/*
 * Carries one tag through the data contract: its identity, its shown name, whether it is active,
 * and a flag for each area that lists it.
 */
using System;
using System.Runtime.Serialization;

namespace Entities
{
    /// <summary>
    /// A tag of the tags view, with the areas it is shown in.
    /// </summary>
    [DataContract]
    public class TagsView
    {
        [DataMember]
        public Guid UID { get; set; }

        [DataMember]
        public string DisplayName { get; set; }

        [DataMember]
        public bool Active { get; set; }

        /// <summary>
        /// The ShowIn flags are separate booleans, so one tag can be flagged for any number of
        /// areas, or for none.
        /// </summary>
        [DataMember]
        public bool ShowInAgencyRecords { get; set; }

        [DataMember]
        public bool ShowInContacts { get; set; }

        [DataMember]
        public bool ShowInCustomers { get; set; }

        [DataMember]
        public bool ShowInFileCenter { get; set; }

        [DataMember]
        public bool ShowInNotes { get; set; }

        [DataMember]
        public bool ShowInPolicies { get; set; }
    }
}
