using System;
using System.Runtime.Serialization;

namespace Entities
{
    /// <summary>
    /// The customer or agency record a note, a file or a call belongs to, as far as a caption needs
    /// it (EntityType "C": customer, "R": agency record).
    /// </summary>
    [DataContract(IsReference = true)]
    public class MainEntity
    {
        [DataMember]
        public Guid UID { get; set; }

        [DataMember]
        public string DisplayName { get; set; }

        [DataMember]
        public string EntityType { get; set; }
    }
}
