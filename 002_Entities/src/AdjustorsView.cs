using System;
using System.Runtime.Serialization;

namespace Entities
{
    /// <summary>
    /// An adjuster, as listed in pickers.
    /// </summary>
    [DataContract]
    public class AdjustorsView
    {
        [DataMember]
        public Guid UID { get; set; }

        [DataMember]
        public string DisplayName { get; set; }
    }
}
