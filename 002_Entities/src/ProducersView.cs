using System;
using System.Runtime.Serialization;

namespace Entities
{
    /// <summary>
    /// A producer, as listed in pickers.
    /// </summary>
    [DataContract]
    public class ProducersView
    {
        [DataMember]
        public Guid UID { get; set; }

        [DataMember]
        public string DisplayName { get; set; }

        [DataMember]
        public bool Active { get; set; }
    }
}
