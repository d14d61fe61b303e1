using System;
using System.Runtime.Serialization;

namespace Entities
{
    /// <summary>
    /// A row of the users view, as listed in pickers and menus.
    /// </summary>
    [DataContract(IsReference = true)]
    public class UsersView
    {
        [DataMember]
        public Guid UID { get; set; }

        [DataMember]
        public string DisplayName { get; set; }

        [DataMember]
        public bool Active { get; set; }

        /// <summary>
        /// Set by the client from the message service's subscribers; not stored.
        /// </summary>
        public bool IsOnline { get; set; }
    }
}
