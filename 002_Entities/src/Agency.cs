using System;
using System.Runtime.Serialization;

namespace Entities
{
    /// <summary>
    /// An agency of the agency group.
    /// </summary>
    [DataContract(IsReference = true)]
    public class Agency
    {
        [DataMember]
        public Guid UID { get; set; }

        [DataMember]
        public string DisplayName { get; set; }

        [DataMember]
        public bool Active { get; set; }
    }
}
