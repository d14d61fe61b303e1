using System;
using System.Runtime.Serialization;

namespace Entities
{
    /// <summary>
    /// A stamp: a ready text (and its RTF form) that a section's editors insert.
    /// </summary>
    [DataContract(IsReference = true)]
    public class Stamp
    {
        [DataMember]
        public Guid UID { get; set; }

        [DataMember]
        public string Section { get; set; }

        [DataMember]
        public string Description { get; set; }

        [DataMember]
        public string Text { get; set; }

        [DataMember]
        public string RTF { get; set; }
    }
}
