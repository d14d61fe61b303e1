// Stand-in for the missing server: the message service's publish and subscribe between the clients of this process.
using System;
using System.Collections.Generic;
using System.Linq;
using Entities.CallCenter.Classes;
using Entities.Conversation;
using Entities.Messaging;
using Entities.Messaging.Constants;
using Proxies.MessageServiceProxy;

namespace Server
{
    /// <summary>
    /// Every MessageService of the process shares one list of signed-in clients, each with the
    /// callback it signed in through; a message goes to each of them (the client's switchboard
    /// hands it on to the receivers registered for its topic).
    /// </summary>
    public partial class MessageService
    {
        private class Subscriber
        {
            public Client Client { get; set; }
            public MessageCallback Callback { get; set; }
        }

        private static readonly List<Subscriber> Subscribers = new List<Subscriber>();
        private static readonly List<CallData> Calls = new List<CallData>();
        private static readonly Dictionary<Guid, HashSet<Guid>> Conversations = new Dictionary<Guid, HashSet<Guid>>();

        /// <summary>
        /// A sign-in past the seats is refused: the reply is a kill message for that client, and
        /// it is not listed. The clients hear of a new one on Topics.Main (section code "Main").
        /// </summary>
        public Message LoginClient(Guid userUID, Guid applicationID, string displayName, string ip, int userCount, bool ignoreUserCount)
        {
            var client = new Client { UserUID = userUID, ApplicationID = applicationID, DisplayName = displayName, IP = ip };
            lock (Subscribers)
            {
                Subscribers.RemoveAll(s => s.Client.UserUID == userUID && s.Client.ApplicationID == applicationID);
                if (!ignoreUserCount && Subscribers.Select(s => s.Client.UserUID).Distinct().Count(u => u != userUID) >= userCount)
                    return new Message { UID = Guid.NewGuid(), Topic = Topics.KillIms, Detail = client, IncludeSelf = true };
                Subscribers.Add(new Subscriber { Client = client, Callback = _callback });
            }
            SendMessage(new Message { UID = Guid.NewGuid(), Topic = Topics.Main, Detail = client, SenderUID = userUID, SenderAreaUID = applicationID });
            return new Message { UID = Guid.NewGuid(), Topic = Topics.Main, Detail = client, SenderUID = userUID, SenderAreaUID = applicationID };
        }

        /// <summary>
        /// Topics.Main signs the user's clients out of every topic.
        /// </summary>
        public void UnRegisterClient(Guid userUID, Topics topic)
        {
            if (topic != Topics.Main)
                return;
            lock (Subscribers)
                Subscribers.RemoveAll(s => s.Client.UserUID == userUID);
        }

        public void SendMessage(Message message)
        {
            KeepCall(message.Detail as CallData);
            Deliver(message, client => true);
        }

        public List<Client> GetSubscribers()
        {
            lock (Subscribers)
                return Subscribers.Select(s => s.Client).ToList();
        }

        public List<CallData> GetCallData()
        {
            lock (Calls)
                return Calls.ToList();
        }

        /// <summary>
        /// The invited user's clients are told the conversation's UID.
        /// </summary>
        public void InviteUserToConversation(Guid conversationUID, Guid userUID, Guid invitedUserUID)
        {
            lock (Conversations)
                Members(conversationUID).Add(invitedUserUID);
            Deliver(new Message { UID = Guid.NewGuid(), Topic = Topics.InstantMessage, Detail = conversationUID, SenderUID = userUID, IncludeSelf = true },
                client => client.UserUID == invitedUserUID);
        }

        public void LeaveConversation(Guid conversationUID, Guid userUID)
        {
            lock (Conversations)
                Members(conversationUID).Remove(userUID);
        }

        /// <summary>
        /// The message goes to the clients of the conversation's members.
        /// </summary>
        public void JoinConversation(Guid conversationUID, Guid userUID, ConversationMessage message)
        {
            HashSet<Guid> members;
            lock (Conversations)
            {
                Members(conversationUID).Add(userUID);
                members = new HashSet<Guid>(Members(conversationUID));
            }
            Deliver(new Message { UID = Guid.NewGuid(), Topic = Topics.InstantMessage, Detail = message, SenderUID = userUID }, client => members.Contains(client.UserUID));
        }

        /// <summary>
        /// A client whose callback fails is skipped; the others still get the message.
        /// </summary>
        private static void Deliver(Message message, Func<Client, bool> to)
        {
            List<Subscriber> receivers;
            lock (Subscribers)
                receivers = Subscribers.Where(s => to(s.Client)).ToList();
            foreach (Subscriber receiver in receivers)
            {
                try
                {
                    receiver.Callback.ReceiveMessage(message);
                }
                catch (Exception)
                {
                }
            }
        }

        private static HashSet<Guid> Members(Guid conversationUID)
        {
            if (!Conversations.ContainsKey(conversationUID))
                Conversations[conversationUID] = new HashSet<Guid>();
            return Conversations[conversationUID];
        }
    }
}
