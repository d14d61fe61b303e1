using System;
using System.Runtime.Serialization;

namespace Entities.Conversation
{
    /// <summary>
    /// An instant-message conversation that reached the user while signed out: who wrote, when,
    /// and the latest text (uid is the conversation's UID).
    /// </summary>
    [DataContract]
    public class OfflineMessage
    {
        [DataMember]
        public Guid uid { get; set; }

        [DataMember]
        public Guid UserUID { get; set; }

        [DataMember]
        public string DisplayName { get; set; }

        [DataMember]
        public DateTime Date { get; set; }

        [DataMember]
        public string Message { get; set; }
    }
}
