using System;
using Entities.Messaging;

namespace Proxies.MessageServiceProxy
{
    /// <summary>
    /// What the message service calls on each client that it delivers a message to.
    /// </summary>
    public interface IMessageServiceCallback
    {
        void ReceiveMessage(Message message);
    }

    public class SessionMessageEventArgs : EventArgs
    {
        public Message Message { get; set; }
    }

    /// <summary>
    /// The client's end of the message service: raises OnMessageReceived for each delivered message.
    /// </summary>
    public class MessageCallback : IMessageServiceCallback
    {
        public event EventHandler<SessionMessageEventArgs> OnMessageReceived;

        public void ReceiveMessage(Message message)
        {
            OnMessageReceived?.Invoke(this, new SessionMessageEventArgs { Message = message });
        }
    }
}
