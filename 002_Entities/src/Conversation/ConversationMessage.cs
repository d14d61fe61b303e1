/*
 * Carries one conversation message as serializable data: its own UID, the conversation's and the
 * author's UIDs, the author's display name, the time and the text.
 */
using System;
using System.Runtime.Serialization;

namespace Entities.Conversation
{
    /// <summary>
    /// A message posted to a conversation.
    /// </summary>
    [DataContract]
    public class ConversationMessage
    {
        [DataMember]
        public Guid UID { get; set; }

        [DataMember]
        public Guid ConversationUID { get; set; }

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
