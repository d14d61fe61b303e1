using System;
using System.Runtime.Serialization;

namespace Entities
{
    /// <summary>
    /// A type of claim loss, as listed in pickers.
    /// </summary>
    [DataContract]
    public class LossTypesView
    {
        [DataMember]
        public Guid UID { get; set; }

        [DataMember]
        public string Description { get; set; }
    }
}
