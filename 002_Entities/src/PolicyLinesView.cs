using System;
using System.Runtime.Serialization;

namespace Entities
{
    /// <summary>
    /// A line of business of policies, as listed in pickers.
    /// </summary>
    [DataContract]
    public class PolicyLinesView
    {
        [DataMember]
        public Guid UID { get; set; }

        [DataMember]
        public string DisplayName { get; set; }

        [DataMember]
        public bool Active { get; set; }
    }
}
