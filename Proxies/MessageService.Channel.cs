using System.ServiceModel;

namespace Proxies.MessageServiceProxy
{
    /// <summary>
    /// Publish and subscribe between the signed-in clients, as MessageSwitchboard calls it.
    /// </summary>
    public partial interface IMessageService
    {
        CommunicationState State { get; }

        /// <summary>
        /// The duplex channel to the service; null when the service runs in this process.
        /// </summary>
        IDuplexContextChannel InnerDuplexChannel { get; }
    }
}
