/*
 * Lets the user send a call to another active user or to voicemail, and choose whether to keep
 * their note open. On Transfer the choice is kept in TransferInfo and also written into the
 * CallData passed to the constructor. That object is changed in place, so the caller sees the new
 * target through its own reference.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using CustomControls;
using Entities;
using Entities.CallCenter.Classes;
using SoldeLin.Core.Classes;

namespace SoldeLin.CallCenter.Forms
{
    /// <summary>
    /// Hands a call on: to another user (listed with who is online) or to voicemail, and whether
    /// this user's note stays open. OK writes the choice (TransferInfo) onto the call.
    /// </summary>
    public partial class TransferCallForm : FMCForm
    {
        private readonly CallData _callData;

        public TransferCallForm(CallData callData)
        {
            InitializeComponent();
            _callData = callData;

            // The user list comes from a live lookup, so it is only loaded at run time, not in the
            // designer.
            if (!CustomControlMethods.IsDesignerHosted(this))
            {
                usersListBox.DisplayMember = "DisplayName";
                // Inactive users and the user who holds the call now (callData.UserUID) are left
                // out, so a call can't be transferred back to its holder.
                usersListBox.DataSource = Helpers.GetUsersWithOnlineStatus().Where(u => u.Active && u.UID != callData.UserUID).ToList();
            }
        }

        public TransferInfo TransferInfo { get; private set; }

        private void okCancelControl1_OkClick(object sender, EventArgs e)
        {
            UsersView user = usersListBox.SelectedItem as UsersView;
            // A user is required only when voicemail is off. On this message the form stays open
            // for another try.
            if (!voicemailCheckBox.Checked && user == null)
            {
                MessageBox.Show("Select the user to transfer the call to.", "Transfer Call");
                return;
            }

            // With voicemail checked, the target user and name stay null even if a user is
            // selected in the list.
            TransferInfo = new TransferInfo
            {
                ToVoicemail = voicemailCheckBox.Checked,
                ContinueNote = continueNoteCheckBox.Checked,
                UserUID = voicemailCheckBox.Checked ? null : (Guid?)user.UID,
                UserDisplayName = voicemailCheckBox.Checked ? null : user.DisplayName
            };

            // The call's UserUID and UserName are replaced by the target, or set to null for
            // voicemail.
            _callData.ToVoicemail = TransferInfo.ToVoicemail;
            _callData.ContinueNote = TransferInfo.ContinueNote;
            _callData.UserUID = TransferInfo.UserUID;
            _callData.UserName = TransferInfo.UserDisplayName;
            // Flags the call as transferred and sets TransferManaged back to false, whatever it
            // held before.
            _callData.Transferred = true;
            _callData.TransferManaged = false;

            DialogResult = DialogResult.OK;
            Close();
        }

        private void okCancelControl1_CancelClick(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }
    }
}
