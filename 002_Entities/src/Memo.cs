using System;
using System.Runtime.Serialization;

namespace Entities
{
    /// <summary>A memo sent to a user, as the memos tile lists it.</summary>
    [DataContract]
    public class Memo
    {
        [DataMember]
        public Guid UID { get; set; }

        [DataMember]
        public string Subject { get; set; }

        [DataMember]
        public DateTime SentDate { get; set; }

        [DataMember]
        public bool IsRead { get; set; }
    }
}
