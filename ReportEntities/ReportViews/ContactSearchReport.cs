/*
 * Carries one customer contact as the contact filter searches it: names, email, state, birth date
 * and tag.
 */
using System;
using System.Runtime.Serialization;

namespace ReportEntities.ReportViews
{
    /// <summary>
    /// A contact of a customer as the contact filter searches it (CONSR).
    /// </summary>
    [DataContract]
    public class ContactSearchReport
    {
        [DataMember]
        public Guid UID { get; set; }

        [DataMember]
        public Guid EntityUID { get; set; }

        /// <summary>
        /// FirstName, LastName and DisplayName are separate members. Nothing in this class builds
        /// DisplayName from the other two.
        /// </summary>
        [DataMember]
        public string FirstName { get; set; }

        [DataMember]
        public string LastName { get; set; }

        [DataMember]
        public string DisplayName { get; set; }

        [DataMember]
        public string Email { get; set; }

        [DataMember]
        public string State { get; set; }

        /// <summary>
        /// Nullable, so contacts without a birth date stay in the list.
        /// </summary>
        [DataMember]
        public DateTime? DateOfBirth { get; set; }

        /// <summary>
        /// A single nullable tag UID, so a row carries at most one tag.
        /// </summary>
        [DataMember]
        public Guid? ContactTagUID { get; set; }
    }
}
