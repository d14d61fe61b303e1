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
    }
}
