using System;
using System.Runtime.Serialization;

namespace Entities
{
    /// <summary>
    /// A customer service representative, as listed in pickers.
    /// </summary>
    [DataContract]
    public class CSRsView
    {
        [DataMember]
        public Guid UID { get; set; }

        [DataMember]
        public string DisplayName { get; set; }

        [DataMember]
        public bool Active { get; set; }
    }
}
