using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Entities.Conversation;
using SystemShared;

namespace InstantMessenger.Classes
{
    /// <summary>
    /// The messenger's calls the dashboard makes.
    /// </summary>
    public static class InstantMessageMethods
    {
        /// <summary>
        /// Shows a conversation that came while the user was away: its messages in the order
        /// they were sent, in a window of its own.
        /// </summary>
        public static Form OpenOfflineMessage(List<ConversationMessage> messages, Guid userUID)
        {
            var text = string.Join(Environment.NewLine, (messages ?? new List<ConversationMessage>()).OrderBy(m => m.Date)
                .Select(m => string.Format("{0} ({1:g}): {2}", m.DisplayName, m.Date, m.Message)));
            var form = new Form { Text = "Offline Message", Size = new Size(480, 360), StartPosition = FormStartPosition.CenterParent, Name = "OfflineMessageForm" };
            form.Controls.Add(new TextBox { Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Vertical, Dock = DockStyle.Fill, Text = text, Name = "messagesTextBox" });
            form.Show(SystemGlobals.MainForm);
            return form;
        }
    }
}
