/*
 * Routes messages between this client and a duplex message service. Outgoing messages are built
 * from a section code and sent on a background thread. Incoming ones arrive through a
 * MessageCallback and go to each local receiver registered for the same topic. The constructor
 * copies the application and user from SystemGlobals and rebuilds the proxy channel, so an
 * instance can receive as soon as it exists. LoginClient should run before sending, since it sets
 * UserUID, which is stamped on every outgoing message as its sender. Receivers are keyed by an
 * area Guid plus a topic, and both sending and registering map section codes to topics the same
 * way.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Reflection;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Threading;
using System.Windows.Forms;

using Common;

using Entities;
using Entities.CallCenter.Classes;
using Entities.Conversation;
using Entities.Messaging;
using Entities.Messaging.Constants;

using Proxies;
using Proxies.MessageServiceProxy;

using SystemShared;

using Message = Entities.Messaging.Message;

namespace SoldeLin.Core.Shared
{
    public class MessageSwitchboard
    {
        /// <summary>
        /// The callback handed to the proxy in BuildMessageChannels; its OnMessageReceived event is
        /// the only route into ReceiveMessageSwitchboard.
        /// </summary>
        private MessageCallback _messageCallback = null;

        public User User { get; set; }
        public Guid ApplicationUID { get; set; }
        /// <summary>
        /// Stays Guid.Empty until LoginClient sets it, so messages sent before login carry an empty
        /// SenderUID.
        /// </summary>
        public Guid UserUID { get; set; }

        /// <summary>
        /// Signature every local receiver supplies; it gets the whole Message, including a Detail
        /// object whose type depends on the topic.
        /// </summary>
        public delegate void RefreshDelegate(Message message);
        /// <summary>
        /// Every registration in insertion order; the list object itself is the lock for all reads
        /// and changes of it.
        /// </summary>
        List<RegisteredMessageReceiver> _registeredReceiversList;

        /// <summary>
        /// One registration: the area that asked, the topic it listens to and the delegate to call.
        /// Entries are found for removal by matching UID and Topic, not by comparing instances.
        /// </summary>
        protected class RegisteredMessageReceiver
        {
            public Guid UID { get; set; }
            public Topics Topic { get; set; }
            public RefreshDelegate Refresh { get; set; }
        }

        /// <summary>
        /// Used only by ReceiveMessageSwitchboard, so messages reach receivers one at a time. The
        /// list itself is locked only while it is read or changed.
        /// </summary>
        private object lockObject = new object();

        bool _login = false;
        int _messageServiceRegisterCount = 0;

        public MessageSwitchboard()
        {
            _registeredReceiversList = new List<RegisteredMessageReceiver>();

            ApplicationUID = SystemGlobals.ApplicationUID;
            User = SystemGlobals.User;

            // Runs after the receiver list exists, so a message arriving as soon as the proxy is
            // set up finds an initialised list.
            BuildMessageChannels();
        }

        public void Refresh()
        {

        }

        /// <summary>
        /// Builds the message on the calling thread and sends it on a new background thread, so the
        /// caller never waits for the service and the thread does not keep the process alive at
        /// exit. This try covers only starting the thread; send failures are handled in the private
        /// overload. includeSelf lets this user's own UpdateManager handlers act on the message
        /// instead of skipping it.
        /// </summary>
        public void SendMessage(string sectionCode, object detail, Guid areaUID, bool includeSelf = false)
        {
            Message message = new Message
            {
                UID = Guid.NewGuid(),
                Detail = detail,
                Topic = ConvertSectionToTopic(sectionCode),
                SenderUID = UserUID,
                SenderAreaUID = areaUID,
                IncludeSelf = includeSelf
            };

            try
            {
                new Thread(() =>
                {
                    SendMessage(message);
                }) { IsBackground = true }.Start();
            }
            catch (Exception ex)
            {
                SystemGlobals.EventTracking.LogException(MethodBase.GetCurrentMethod(), ex);
            }
        }

        /// <summary>
        /// Service errors become debug breadcrumbs and are not rethrown, so a failed send is silent
        /// to the caller; an aborted channel is caught separately but handled the same way.
        /// </summary>
        private void SendMessage(Message message)
        {
            try
            {
                ProxyManager.MessageServiceProxy.SendMessage(message);
            }
            catch (CommunicationObjectAbortedException e)
            {
                DebugHelpers.DropDebugBreadcrumb(e.ToString());
            }
            catch (Exception ex)
            {
                DebugHelpers.DropDebugBreadcrumb(ex.ToString());
            }
        }


        /// <summary>
        /// UserUID is assigned before the service call, so it is set even if the call throws, while
        /// _login becomes true only after the call returns. The service flag is the inverse of
        /// checkUserCount: passing true sends false.
        /// </summary>
        public Message LoginClient(User user, Guid appID, int userCount, string ip, bool checkUserCount)
        {
            UserUID = user.UID;
            Message message = ProxyManager.MessageServiceProxy.LoginClient(user.UID, appID, user.DisplayName, ip,userCount,!checkUserCount);
            _login = true;
            return message;
        }

        public void LogoutClient()
        {
            // When the proxy is not Opened, logout sends nothing. Only the Main topic is
            // unregistered on the service; local receivers stay in the list.
            if (ProxyManager.MessageServiceProxy.State == CommunicationState.Opened)
            {
                ProxyManager.MessageServiceProxy.UnRegisterClient(UserUID, Topics.Main);
            }
        }

        /// <summary>
        /// Adds without looking for an existing entry, so registering the same area and section
        /// twice makes that receiver run twice per message.
        /// </summary>
        public void RegisterClient(Guid areaUID, string sectionCode, RefreshDelegate refreshDelegate)
        {            
            Topics topic = ConvertSectionToTopic(sectionCode);
            AddRegisteredReceiver(areaUID, topic, refreshDelegate);
        }

        /// <summary>
        /// Removes only the first entry matching both area and topic; a pair with no entry is
        /// ignored.
        /// </summary>
        public void UnRegisterClient(Guid areaUID, string sectionCode)
        {
            Topics topic = ConvertSectionToTopic(sectionCode);
            RemoveRegisteredReceiver(areaUID, topic);
        }

        public List<Client> GetCurrentClients()
        {
            DebugHelpers.DropDebugBreadcrumb("");
            return ProxyManager.MessageServiceProxy.GetSubscribers();
        }

        public void InviteUserToConversation(Guid conversationUID, Guid userUID)
        {
            DebugHelpers.DropDebugBreadcrumb("");
            // The inviter is SystemGlobals.User, not the UserUID set by LoginClient; the same
            // holds for leaving and joining below.
            ProxyManager.MessageServiceProxy.InviteUserToConversation(conversationUID, SystemGlobals.User.UID, userUID);
        }

        public void LeaveConversation(Guid conversationUID)
        {
            DebugHelpers.DropDebugBreadcrumb("");
            ProxyManager.MessageServiceProxy.LeaveConversation(conversationUID, SystemGlobals.User.UID);
        }

        public void JoinConversation(Guid conversationUID, ConversationMessage message)
        {
            DebugHelpers.DropDebugBreadcrumb("");
            ProxyManager.MessageServiceProxy.JoinConversation(conversationUID, SystemGlobals.User.UID, message);
        }

        public List<CallData> GetCurrentCalls()
        {
            return ProxyManager.MessageServiceProxy.GetCallData();
        }

        /// <summary>
        /// Empties the local receiver list under its lock; nothing is sent to the service.
        /// </summary>
        public void UnRegisterAllClients()
        {
            lock (_registeredReceiversList)
            {
                for (int i = _registeredReceiversList.Count - 1; i >= 0; i--)
                {
                    _registeredReceiversList.Remove(_registeredReceiversList[i]);
                }
            }
        }

        /// <summary>
        /// Copies the matching receivers while holding the list lock, then calls them after
        /// releasing it, so a receiver may register or unregister during its callback without
        /// changing the list being enumerated. Receivers run in registration order on whatever
        /// thread raises OnMessageReceived; if one throws, the exception is logged and the
        /// remaining receivers for that message are not called.
        /// </summary>
        private void ReceiveMessageSwitchboard(object sender, SessionMessageEventArgs e)
        {
            lock (lockObject)
            {
                try
                {
                    List<RegisteredMessageReceiver> onlyThisTopicReceivers;
                    lock (_registeredReceiversList)
                    {
                        onlyThisTopicReceivers = _registeredReceiversList.Where(r => r.Topic == e.Message.Topic).ToList();
                    }

                    foreach (RegisteredMessageReceiver registeredReceiver in onlyThisTopicReceivers)
                    {
                        registeredReceiver.Refresh(e.Message);
                    }
                }
                catch (Exception ex)
                {
                    SystemGlobals.EventTracking.LogException(MethodBase.GetCurrentMethod(), ex);
                }
            }
        }

        #region Private Methods
        /// <summary>
        /// Matching is exact and case-sensitive: any other code, including null or a lower-case
        /// "appt", falls through to Generic. Senders and receivers must use the same spelling to
        /// meet on a topic.
        /// </summary>
        private Topics ConvertSectionToTopic(string sectionCode)
        {
            switch (sectionCode)
            {
                case "APPT":
                    return Topics.Appointments;
                case "TASK":
                    return Topics.Task;
                case "POL":
                    return Topics.Policy;
                case "CUST":
                    return Topics.Customer;
                case "AL3TR":
                    return Topics.Agency;
                case "INV":
                    return Topics.Invoice;
                case "RECPT":
                    return Topics.Receipt;
                case "CLAIM":
                    return Topics.Claim;
                case "ACT":
                    return Topics.Activity;
                case "ALERT":
                    return Topics.Alert;
                case "XDATE":
                    return Topics.XDate;
                case "TEMPL":
                    return Topics.Template;
                case "IM":
                    return Topics.InstantMessage;
                case "Main":
                    return Topics.Main;
                case "Kill":
                    return Topics.KillIms;
                case "CC":
                    return Topics.CallCenter;
                default:
                    return Topics.Generic;
            }
        }

        private void AddRegisteredReceiver(Guid uid, Topics topic, RefreshDelegate refreshDelegate)
        {
            RegisteredMessageReceiver registeredReceiver = new RegisteredMessageReceiver();
            registeredReceiver.UID = uid;
            registeredReceiver.Topic = topic;
            // Adding to the empty delegate property just stores refreshDelegate, so each entry
            // holds the delegate it was given.
            registeredReceiver.Refresh += refreshDelegate;

            lock (_registeredReceiversList)
            {
                _registeredReceiversList.Add(registeredReceiver);
            }
        }

        private void RemoveRegisteredReceiver(Guid uid, Topics topic)
        {
            lock (_registeredReceiversList)
            {
                RegisteredMessageReceiver registeredReceiverToRemove = _registeredReceiversList.Where(r => r.UID == uid && r.Topic == topic).FirstOrDefault();
                if (registeredReceiverToRemove != null)
                {
                    _registeredReceiversList.Remove(registeredReceiverToRemove);
                }
            }
        }

        private bool UserIsNotAlreadyRegisteredForTopic(Topics topic)
        {
            return _registeredReceiversList.Where(r => r.Topic == topic).FirstOrDefault() == null;
        }

        private void ReRegisterClients(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Aborts any existing duplex channel before creating a new callback, so an old session is
        /// dropped rather than left beside the new one. The fault handler is removed before
        /// SetUpMessageProxy and added after it, so it is attached once however often this runs and
        /// does not see faults raised during setup.
        /// </summary>
        private void BuildMessageChannels()
        {
            try
            {
                if (ProxyManager.MessageServiceProxy != null && ProxyManager.MessageServiceProxy.InnerDuplexChannel != null)
                {
                    ProxyManager.MessageServiceProxy.InnerDuplexChannel.Abort();
                }

                _messageCallback = new MessageCallback();
                _messageCallback.OnMessageReceived += ReceiveMessageSwitchboard;

                ProxyManager.MessageServiceFaulted -= ReRegisterClients;
                ProxyManager.SetUpMessageProxy(_messageCallback);
                ProxyManager.MessageServiceFaulted += ReRegisterClients;
            }
            catch (Exception ex)
            {
                // Failures are logged, and when an inner exception exists its message is shown to
                // the user; the constructor still completes either way.
                SystemGlobals.EventTracking.LogException(MethodBase.GetCurrentMethod(), ex, true);
                

                if (ex.InnerException != null)
                {
                    MessageBox.Show(ex.InnerException.Message);
                }
            }
        }


        private static string GetIP()
        {
            IPHostEntry host = Dns.GetHostEntry(Dns.GetHostName());
            return host.AddressList[host.AddressList.Length - 1].ToString();
        }
        #endregion
    }
}
