/*
 * Keeps a live list of inbound phone lines in a repeater control, fed by Message objects whose
 * Detail is a CallData. The constructor binds the repeater to Calls and then seeds it from the
 * switchboard's current calls through UpdateCall, the same path any later message takes.
 * UpdateCall drops calls for other agencies, answers a pending transfer to this user, then hands
 * the call to AddActiveCall, which replaces any entry on the same line number. Each change to
 * Calls rebinds the repeater and toggles the empty-screen panel through Methods.InvokeMethod
 * against the main form. Closing only hides the form, so the list keeps updating while it is out
 * of sight.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using DevExpress.XtraBars.Alerter;

using Common;
using CustomControls;
using SystemShared;

using Entities.CallCenter.Classes;
using Entities.Messaging;

using SoldeLin.CallCenter.Controls;
using SoldeLin.CallCenter.Managers;
using SoldeLin.Core.Shared;
using SoldeLin.Notes.Classes;

using Message = Entities.Messaging.Message;
using Constants = CustomControls.Constants;

namespace SoldeLin.CallCenter.Forms
{
    public partial class CallCenterLinesForm : BaseEditForm
    {
        #region Constructor

        public CallCenterLinesForm()
        {
            InitializeComponent();

            // Returning here keeps the designer from touching the switchboard and global user
            // state.
            if (this.IsDesignerHosted()) return;

            this.alertControl1.AppearanceCaption.Font = Constants.AppearanceFonts.SystemBoldLarge;
            this.alertControl1.AppearanceText.Font = Constants.AppearanceFonts.SystemLarge;

            // The handler is attached before seeding below, so each seeded call already refreshes
            // the repeater and the empty-screen panel.
            this.Calls = new ObservableCollection<CallData>();
            this.Calls.CollectionChanged += this.CallsOnCollectionChanged;

            this.callCenterLinesDataRepeaterContainer.ItemType = typeof (CallCenterLineDataRepeaterItem);
            this.callCenterLinesDataRepeaterContainer.ItemHeight = 35;
            this.callCenterLinesDataRepeaterContainer.DataSource = this.Calls;

            // Load current calls into controller
            foreach (var callData in Globals.MessageSwitchboard.GetCurrentCalls())
            {
                // UpdateCall only reads the Message from sender, so each current call is wrapped
                // the same way a live message arrives; the EventArgs is never read.
                var message = new Message { Detail = callData };
                this.UpdateCall(message, null);
            }
        }

        #endregion Constructor


        #region Properties

        public ObservableCollection<CallData> Calls { get; set; }

        #endregion Properties


        #region Public Methods
        /// <summary>
        /// Anything other than a Message whose Detail is a CallData is ignored without error.
        /// </summary>
        public void UpdateCall(object sender, EventArgs e)
        {
            if (!(sender is Message))
                return;

            var message = sender as Message;

            if (!(message.Detail is CallData))
                return;

            // A call whose LocationUID is set, non-empty and different from the user's default
            // agency is dropped before transfer handling; a null or empty location counts as open
            // to everyone.
            var callData = message.Detail as CallData;

            // Check the user/agency assignments
            if (callData.LocationUID.HasValue && callData.LocationUID != Guid.Empty && callData.LocationUID != SystemGlobals.User.DefaultAgencyUID)
                return;

            // The prompt appears only for an unmanaged transfer addressed to this user. Yes keeps
            // the user and opens a note, No clears the user, and either way TransferManaged
            // becomes true, so a later message carrying that state skips the prompt.
            if (callData.Transferred && !callData.TransferManaged)
            {
                if (callData.UserUID == SystemGlobals.User.UID)
                {
                    var result = MessageBox.Show(string.Format("Line {0}: Do you wish to accept a transferred call from {1}?", callData.LineNumber, callData.CallerName),
                        "Transfer Confirmation", MessageBoxButtons.YesNo,
                        MessageBoxIcon.Question);

                    if (result == DialogResult.Yes)
                    {
                        callData.UserUID = SystemGlobals.User.UID;
                        callData.UserName = SystemGlobals.User.DisplayName;

                        Methods.InvokeMethod(new MethodInvoker(() => FormManager.NewCallCenterNote(callData, null)), SystemGlobals.MainForm);
                    }
                    else
                    {
                        callData.UserUID = null;
                        callData.UserName = null;
                    }

                    callData.TransferManaged = true;

                    // The updated CallData is broadcast on "CC", and the call is still added to
                    // this list below whatever the answer was.
                    Globals.MessageSwitchboard.SendMessage("CC", callData, SystemGlobals.ApplicationUID, false);
                }
            }

            // Add this active call to the popup window
            this.AddActiveCall(callData);
        }

        /// <summary>
        /// The CallData is stored as the alert's tag so a click can find its line again.
        /// </summary>
        private void ShowToastNotification(CallData callData)
        {
            var info = new AlertInfo(string.Format("Incoming call: {0}", callData.FormattedPhoneNumber),
                callData.CallerName, "Click to Take Call", null, callData);

            this.alertControl1.Show(this, info);
        }

        private void ToggleSplash()
        {
            // The placeholder shows only while Calls is empty.
            this.emptyScreenControl1.Visible = !this.Calls.Any();
        }

        /// <summary>
        /// Only the first entry with the same LineNumber is removed; both paths return true.
        /// </summary>
        private bool RemoveActiveCall(CallData value)
        {
            lock (this._lockCalls)
            {
                var existingCall = this.Calls.FirstOrDefault(c => c.LineNumber == value.LineNumber);

                if (existingCall == null)
                    return true;

                this.Calls.Remove(existingCall);
                return true;
            }
        }

        private void AddActiveCall(CallData value)
        {
            // first remove if one or more exists
            this.RemoveActiveCall(value);

            lock (this._lockCalls)
            {
                if (value.CallPoint != CallPoint.Inbound)
                    return;

                this.Calls.Add(value);

                // Flashing and the toast happen only for inbound-direction calls that nobody has
                // taken yet.
                if (value.CallDirection != CallDirection.Inbound || value.UserAssigned)
                    return;

                Methods.InvokeMethod(new MethodInvoker(() => SystemMethods.FlashWindow(this)), SystemGlobals.MainForm);
                Methods.InvokeMethod(new MethodInvoker(() => this.ShowToastNotification(value)), SystemGlobals.MainForm);
            }
        }

        #endregion Public Methods


        #region Private Methods

        /// <summary>
        /// Every add or remove rebuilds the repeater from Calls instead of patching single rows.
        /// </summary>
        private void CallsOnCollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs notifyCollectionChangedEventArgs)
        {
            lock (_lockCalls)
            {
                Methods.InvokeMethod(new MethodInvoker(() => this.RefreshFromDataSource()), SystemGlobals.MainForm);
            }
        }

        public void RefreshFromDataSource()
        {
            this.callCenterLinesDataRepeaterContainer.RefreshFromDataSource();
            this.ToggleSplash();
        }

        #endregion Private Methods

        #region Form Events

        private void CallCenterLinesForm_FormClosed(object sender, FormClosedEventArgs e)
        {

        }

        /// <summary>
        /// Cancelling the close keeps the form and its Calls list alive for reuse; it is only
        /// hidden.
        /// </summary>
        private void CallCenterLinesForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            this.Hide();
            e.Cancel = true;
        }

        #endregion Form Events
        #region Controls Events

        private void closeBarButtonItem_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            this.Close();
        }

        private void historyBarButtonItem_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // History opens modal with fullHistory false and is disposed once the dialog returns.
            var frm = new CallHistoryForm();
            frm.Initialize(false);
            frm.ShowDialog(false);
            frm.Dispose();
        }

        /// <summary>
        /// TakeCall runs on every repeater item showing that line number, not just the first.
        /// </summary>
        private void FindLineAndTakeCall(int lineNumber)
        {
            var items = this.callCenterLinesDataRepeaterContainer.Items.Cast<CallCenterLineDataRepeaterItem>()
                .Where(item => item.CallData.LineNumber == lineNumber);

            foreach (var item in items)
                item.TakeCall();
        }

        #endregion Controls Events

        #region AlertControl Events

        private void alertControl1_AlertClick(object sender, AlertClickEventArgs e)
        {
            e.AlertForm.Close();

            // The tag is the CallData set in ShowToastNotification.
            FindLineAndTakeCall((e.Info.Tag as CallData).LineNumber);
        }

        private void alertControl1_BeforeFormShow(object sender, AlertFormEventArgs e)
        {
            // Alerts are widened to 400 pixels so the phone number and caller name fit.
            e.AlertForm.Width = 400;
        }

        #endregion AlertControl Events

        private void callCenterLinesDataRepeaterContainer_OnItemSubmit(object sender, EventArgs e)
        {

        }

        protected override void Dispose(bool disposing)
        {
            this.Calls = null;

            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Remove, add and the change handler share this lock; Monitor locks are reentrant, so
        /// CollectionChanged firing inside AddActiveCall's lock on the same thread does not
        /// deadlock.
        /// </summary>
        private object _lockCalls = new object();
    }
}
