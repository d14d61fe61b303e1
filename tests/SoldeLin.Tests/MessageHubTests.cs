/*
 * Tests the message switchboard shared through Globals. A message sent on a topic code reaches
 * each client registered for that code, and UpdateManager turns it into a call on its matching
 * static delegate. That call is skipped when the sender is this application, unless include-self
 * is passed. Results are awaited on task sources or a blocking collection with five-second limits,
 * because delivery may happen on another thread.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Threading.Tasks;
using Entities.Messaging;
using Entities.Messaging.Constants;
using SoldeLin.Core.Shared;
using SystemShared;
using Xunit;

namespace SoldeLin.Tests
{
    public class MessageHubTests
    {
        /// <summary>
        /// The session-wide switchboard, not a private instance, so UpdateManager sees the same
        /// messages.
        /// </summary>
        private readonly MessageSwitchboard _switchboard;

        public MessageHubTests()
        {
            TestSession.Start();
            _switchboard = Globals.MessageSwitchboard;
        }

        [Fact]
        public void A_message_reaches_every_receiver_of_its_topic_and_UpdateManager_raises_the_record_delegate()
        {
            var policyUID = Guid.NewGuid();
            var updated = new TaskCompletionSource<object>();
            var otherReceiver = new TaskCompletionSource<Message>();
            bool customerReceiverCalled = false;
            // Replaces UpdateManager's static policy delegate so the test can observe the record
            // value it is raised with.
            UpdateManager.PolicyUpdated = value => updated.TrySetResult(value);
            _switchboard.RegisterClient(Guid.NewGuid(), "POL", message => otherReceiver.TrySetResult(message));
            _switchboard.RegisterClient(Guid.NewGuid(), "CUST", message => customerReceiverCalled = true);

            // The "POL" code should reach both the other POL receiver and UpdateManager. The CUST
            // receiver should stay untouched.
            _switchboard.SendMessage("POL", policyUID, Guid.NewGuid());

            Assert.True(updated.Task.Wait(5000));
            Assert.Equal(policyUID, updated.Task.Result);
            Assert.True(otherReceiver.Task.Wait(5000));
            Assert.Equal(Topics.Policy, otherReceiver.Task.Result.Topic);
            Assert.False(customerReceiverCalled);
        }

        [Fact]
        public void A_message_this_application_sent_is_applied_here_only_with_include_self()
        {
            var updates = new List<object>();
            var delivered = new BlockingCollection<Message>();
            UpdateManager.InvoiceUpdated = value => updates.Add(value);
            _switchboard.RegisterClient(Guid.NewGuid(), "INV", message => delivered.Add(message));

            // Sent with this application's UID as sender: the registered client still receives it,
            // but UpdateManager must not apply it.
            _switchboard.SendMessage("INV", "own", SystemGlobals.ApplicationUID);
            Assert.True(delivered.TryTake(out _, 5000));
            Assert.Empty(updates);

            // The same send with include-self set to true is applied here as well, so exactly the
            // second value is recorded.
            _switchboard.SendMessage("INV", "own, included", SystemGlobals.ApplicationUID, true);
            Assert.True(delivered.TryTake(out _, 5000));
            Assert.Equal(new object[] { "own, included" }, updates);
        }
    }
}
