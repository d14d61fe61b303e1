/*
 * Shows one call-center line as a repeater row and lets the user take that call. The row reads a
 * CallData from its DataSource, and designer bindings display its line number, formatted phone
 * number, caller name and user name. When a data source is assigned, the row keeps a shallow copy
 * of the call in _callData and refreshes its icon, colours and button state. Taking a call
 * restores the data source from that copy if needed, hands the call to the shared handler,
 * broadcasts it, selects the row and opens a note on the main form's thread.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Entities.CallCenter.Classes;
using CustomControls;
using System.Reflection;
using IMSGlyphs;
using Constants = CustomControls.Constants;

namespace SoldeLin.CallCenter.Controls
{
    public class CallCenterLineDataRepeaterItem : DataRepeaterItem
    {
        /// <summary>
        /// Null whenever DataSource is unset or holds something that is not a CallData.
        /// </summary>
        public CallData CallData
        {
            get
            {
                return DataSource as CallData;
            }
        }

        /// <summary>
        /// Snapshot taken on each DataSourceAssigned event, used by TakeCall to rebuild DataSource
        /// when the bound call is null.
        /// </summary>
        private CallData _callData;

        private Forms.FoundPhoneNumbersForm _foundPhoneNumbersForm = new Forms.FoundPhoneNumbersForm();

        public CallCenterLineDataRepeaterItem()
        {
            InitializeComponent();

            phoneLabel.Font = Constants.AppearanceFonts.SystemBold;
        }

        public void lineSimpleButton_Click(object sender, EventArgs e)
        {
            TakeCall();
        }

        public void TakeCall()
        {
            // The same check runs before and after the shared TakeCall, so a null data source at
            // either point is replaced from the snapshot before the message, display and note
            // steps use it.
            if(CallData == null)
            {
                DataSource = CopyObject(_callData);
            }

            Classes.Shared.TakeCall(CallData);

            if (CallData == null)
            {
                DataSource = CopyObject(_callData);
            }

            Core.Shared.Globals.MessageSwitchboard.SendMessage("CC", CallData, SystemShared.SystemGlobals.ApplicationUID);

            SetStatusDisplay();

            ProcessSelected(true);

            // The note form is created on the main form's thread; BeginInvoke queues it without
            // waiting, so Submit can run before the note opens.
            if (SystemShared.SystemGlobals.MainForm.InvokeRequired)
            {
                SystemShared.SystemGlobals.MainForm.BeginInvoke(new MethodInvoker(() =>
                {
                    Notes.Classes.FormManager.NewCallCenterNote(CallData, new Common.Constants.RefreshCallbackDelegate(SendUpdateMessage));
                }));
            }
            else
            {
                Notes.Classes.FormManager.NewCallCenterNote(CallData, new Common.Constants.RefreshCallbackDelegate(SendUpdateMessage));
            }

            Submit();
        }

        private void SendUpdateMessage(Object value = null)
        {
        }

        protected override void OnDataSourceAssigned(object sender, EventArgs e)
        {
            SetStatusDisplay();

            base.OnDataSourceAssigned(sender, e);
        }

        /// <summary>
        /// Requires a non-null CallData. A call already assigned to a user gets a disabled line
        /// button, the inactive colour and white text, and a transfer icon takes priority over the
        /// direction icon.
        /// </summary>
        private void SetStatusDisplay()
        {
            lineSimpleButton.Enabled = !CallData.UserAssigned;

            if (CallData.Transferred)
            {
                flatButton1.Image = IMSGlyphs.GlyphManager.TransferCall24;
            }
            else
            {
                if (CallData.CallDirection == CallDirection.Inbound)
                    flatButton1.Image = IMSGlyphs.GlyphManager.IncomingCall24;
                else
                    flatButton1.Image = IMSGlyphs.GlyphManager.OutgoingCall24;
            }

            this.Color = this.CallData.UserAssigned ? Constants.AppearanceColor.InactiveColor : Constants.AppearanceColor.ActiveColor;
            this.TextColor = this.CallData.UserAssigned ? Color.White : Color.DarkGreen;
        }

        private void phoneLabel_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Shallow copy: builds the type through its parameterless constructor, then copies each
        /// public property with both getter and setter, so reference-typed values stay shared with
        /// the original; null input returns null.
        /// </summary>
        private object CopyObject(object original)
        {
            if (original == null)
            {
                return null;
            }

            Type type = original.GetType();
            Object replicated = Activator.CreateInstance(type);

            if (replicated == null)
            {
                return null;
            }

            foreach (PropertyInfo property in type.GetProperties().Where(prop => prop.CanRead && prop.CanWrite))
            {
                var innerValue = property.GetValue(original);
                property.SetValue(replicated, innerValue);
            }

            return replicated;
        }

        /// <summary>
        /// Copies the newly assigned call so TakeCall can restore it later.
        /// </summary>
        private void CallCenterLineDataRepeaterItem_DataSourceAssigned(object sender, EventArgs e)
        {
            _callData = (CallData)CopyObject(CallData);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.lineSimpleButton = new DevExpress.XtraEditors.SimpleButton();
            this.phoneLabel = new CustomControls.CustomLabel();
            this.customLabel1 = new CustomControls.CustomLabel();
            this.customLabel2 = new CustomControls.CustomLabel();
            this.flatButton1 = new CustomControls.FlatButton();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.styleController)).BeginInit();
            this.SuspendLayout();
            // 
            // bindingSource
            // 
            this.bindingSource.DataSource = typeof(Entities.CallCenter.Classes.CallData);
            // 
            // styleController
            // 
            this.styleController.Appearance.BackColor = System.Drawing.Color.White;
            this.styleController.Appearance.ForeColor = System.Drawing.Color.Black;
            this.styleController.Appearance.Options.UseBackColor = true;
            this.styleController.Appearance.Options.UseForeColor = true;
            this.styleController.AppearanceDisabled.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.styleController.AppearanceDisabled.ForeColor = System.Drawing.Color.White;
            this.styleController.AppearanceDisabled.Options.UseFont = true;
            this.styleController.AppearanceDisabled.Options.UseForeColor = true;
            this.styleController.AppearanceFocused.BackColor = System.Drawing.Color.LightGoldenrodYellow;
            this.styleController.AppearanceFocused.ForeColor = System.Drawing.Color.Blue;
            this.styleController.AppearanceFocused.Options.UseBackColor = true;
            this.styleController.AppearanceFocused.Options.UseForeColor = true;
            this.styleController.AppearanceReadOnly.BackColor = System.Drawing.Color.White;
            this.styleController.AppearanceReadOnly.ForeColor = System.Drawing.Color.DarkGray;
            this.styleController.AppearanceReadOnly.Options.UseBackColor = true;
            this.styleController.AppearanceReadOnly.Options.UseForeColor = true;
            // 
            // lineSimpleButton
            // 
            this.lineSimpleButton.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.lineSimpleButton.Appearance.Options.UseFont = true;
            this.lineSimpleButton.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource, "LineNumber", true));
            this.lineSimpleButton.Location = new System.Drawing.Point(3, 3);
            this.lineSimpleButton.LookAndFeel.UseDefaultLookAndFeel = false;
            this.lineSimpleButton.Name = "lineSimpleButton";
            this.lineSimpleButton.Size = new System.Drawing.Size(26, 23);
            this.lineSimpleButton.TabIndex = 0;
            this.lineSimpleButton.Text = "#";
            this.lineSimpleButton.Click += new System.EventHandler(this.lineSimpleButton_Click);
            // 
            // phoneLabel
            // 
            this.phoneLabel.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.phoneLabel.Appearance.Options.UseBackColor = true;
            this.phoneLabel.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource, "FormattedPhoneNumber", true));
            this.phoneLabel.Location = new System.Drawing.Point(66, 8);
            this.phoneLabel.Name = "phoneLabel";
            this.phoneLabel.Size = new System.Drawing.Size(41, 13);
            this.phoneLabel.TabIndex = 1;
            this.phoneLabel.Text = "Phone #";
            this.phoneLabel.Click += new System.EventHandler(this.phoneLabel_Click);
            // 
            // customLabel1
            // 
            this.customLabel1.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.customLabel1.Appearance.Options.UseBackColor = true;
            this.customLabel1.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource, "CallerName", true));
            this.customLabel1.Location = new System.Drawing.Point(195, 8);
            this.customLabel1.Name = "customLabel1";
            this.customLabel1.Size = new System.Drawing.Size(58, 13);
            this.customLabel1.TabIndex = 2;
            this.customLabel1.Text = "Entity Name";
            // 
            // customLabel2
            // 
            this.customLabel2.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.customLabel2.Appearance.Options.UseBackColor = true;
            this.customLabel2.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource, "UserName", true));
            this.customLabel2.Location = new System.Drawing.Point(335, 8);
            this.customLabel2.Name = "customLabel2";
            this.customLabel2.Size = new System.Drawing.Size(52, 13);
            this.customLabel2.TabIndex = 3;
            this.customLabel2.Text = "User Name";
            // 
            // flatButton1
            // 
            this.flatButton1.Enabled = false;
            this.flatButton1.Location = new System.Drawing.Point(32, 1);
            this.flatButton1.Name = "flatButton1";
            this.flatButton1.Size = new System.Drawing.Size(28, 28);
            this.flatButton1.TabIndex = 4;
            // 
            // CallCenterLineDataRepeaterItem
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Controls.Add(this.flatButton1);
            this.Controls.Add(this.customLabel2);
            this.Controls.Add(this.customLabel1);
            this.Controls.Add(this.phoneLabel);
            this.Controls.Add(this.lineSimpleButton);
            this.Name = "CallCenterLineDataRepeaterItem";
            this.Size = new System.Drawing.Size(493, 29);
            this.DataSourceAssigned += new System.EventHandler(this.CallCenterLineDataRepeaterItem_DataSourceAssigned);
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.styleController)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private DevExpress.XtraEditors.SimpleButton lineSimpleButton;
        private CustomLabel phoneLabel;
        private CustomLabel customLabel1;
        private CustomLabel customLabel2;
        private FlatButton flatButton1;
        #endregion

    }
}
