/*
 * A flat, serialized row holding an agency's display name, active flag, street address parts and
 * fax number. The contract does not set IsReference, so every occurrence in a graph is written out
 * in full.
 */
using System;
using System.Runtime.Serialization;

namespace Entities
{
    /// <summary>
    /// An agency (location), as listed in pickers.
    /// </summary>
    [DataContract]
    public class AgenciesView
    {
        [DataMember]
        public Guid UID { get; set; }

        [DataMember]
        public string DisplayName { get; set; }

        [DataMember]
        public bool Active { get; set; }

        /// <summary>
        /// The address is kept as separate parts, none marked Required, so any part may be null.
        /// </summary>
        [DataMember]
        public string Street1 { get; set; }

        [DataMember]
        public string Street2 { get; set; }

        [DataMember]
        public string City { get; set; }

        [DataMember]
        public string State { get; set; }

        [DataMember]
        public string Zip { get; set; }

        [DataMember]
        public string FaxNumber { get; set; }
    }
}
