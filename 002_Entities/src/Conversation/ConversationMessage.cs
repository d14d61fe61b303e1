using System.Runtime.Serialization;

namespace Entities.Conversation
{
    /// <summary>
    /// A message posted to a conversation.
    /// </summary>
    [DataContract]
    public class ConversationMessage
    {
    }
}
