// Stand-in for the missing server: the message service, run in this process.
using System.ServiceModel;
using Proxies.MessageServiceProxy;

namespace Server
{
    public partial class MessageService : IMessageService
    {
        private readonly MessageCallback _callback;

        public MessageService(string dataFile, MessageCallback callback)
        {
            _callback = callback;
            TakeLines(dataFile);
        }

        public CommunicationState State => CommunicationState.Opened;

        public IDuplexContextChannel InnerDuplexChannel => null;
    }
}
