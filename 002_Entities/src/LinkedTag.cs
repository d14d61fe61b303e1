using System;
using System.Runtime.Serialization;

namespace Entities
{
    /// <summary>
    /// A tag linked to a tagged record.
    /// </summary>
    [DataContract(IsReference = true)]
    public class LinkedTag
    {
        [DataMember]
        public Guid TagUID { get; set; }

        [DataMember]
        public string DisplayName { get; set; }

        [DataMember]
        public Guid LinkedToUID { get; set; }

        [DataMember]
        public string SectionCode { get; set; }
    }
}
