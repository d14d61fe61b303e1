using System;
using System.Collections.Generic;
using Entities.CallCenter.Classes;
using Entities.Conversation;
using Entities.Messaging;
using Entities.Messaging.Constants;

namespace Proxies.MessageServiceProxy
{
    /// <summary>
    /// The calls MessageSwitchboard makes: sign-in of a client, messages, subscribers, calls and
    /// conversations.
    /// </summary>
    public partial interface IMessageService
    {
        /// <summary>
        /// Signs in one application instance of a user. With checkUserCount off (ignoreUserCount),
        /// the seats (userCount) are not counted.
        /// </summary>
        Message LoginClient(Guid userUID, Guid applicationID, string displayName, string ip, int userCount, bool ignoreUserCount);
        void UnRegisterClient(Guid userUID, Topics topic);
        void SendMessage(Message message);
        List<Client> GetSubscribers();
        List<CallData> GetCallData();
        void InviteUserToConversation(Guid conversationUID, Guid userUID, Guid invitedUserUID);
        void LeaveConversation(Guid conversationUID, Guid userUID);
        void JoinConversation(Guid conversationUID, Guid userUID, ConversationMessage message);
    }
}
