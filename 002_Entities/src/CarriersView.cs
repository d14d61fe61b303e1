using System;
using System.Runtime.Serialization;

namespace Entities
{
    /// <summary>
    /// A carrier, as listed in pickers, with its download machine addresses.
    /// </summary>
    [DataContract]
    public class CarriersView
    {
        [DataMember]
        public Guid UID { get; set; }

        [DataMember]
        public string DisplayName { get; set; }

        [DataMember]
        public bool Active { get; set; }

        [DataMember]
        public string MachineAddress { get; set; }
    }
}
