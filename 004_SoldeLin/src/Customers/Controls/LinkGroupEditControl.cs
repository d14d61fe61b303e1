/*
 * Edits the name of one link group, either fetched by UID from the thin data service or newly
 * built in memory. Both load paths set _customerUID first and then go through ShowGroup, which
 * stores the group as DataSource, clears any old error and focuses the name box. Save reads the
 * box back into the group, asks the group itself for a DisplayName error, and calls the service
 * only when there is none.
 */
using System;
using System.Windows.Forms;
using CustomControls;
using Entities;
using Proxies;
using SystemShared;

namespace SoldeLin.Customers.Controls
{
    /// <summary>
    /// Names a new link group or renames one. OK saves the group (a new one with the customer it
    /// was made for in it) and raises GroupModified; Cancel raises OnCancelClick.
    /// </summary>
    public class LinkGroupEditControl : BaseContainerControl
    {
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.LabelControl nameLabel;
        private DevExpress.XtraEditors.TextEdit nameTextEdit;
        private OkCancelControl okCancelControl;
        private ErrorProvider errorProvider;
        /// <summary>
        /// Guid.Empty for an existing group, the customer's UID for a new one; Save passes it to
        /// SaveLinkGroup unchanged.
        /// </summary>
        private Guid _customerUID;

        public event EventHandler GroupModified;
        public event EventHandler OnCancelClick;

        public LinkGroupEditControl()
        {
            InitializeComponent();
        }

        /// <summary>The group being named (a LinkGroup).</summary>
        public object DataSource { get; private set; }

        public void LoadLinkGroup(Guid linkGroupUID)
        {
            _customerUID = Guid.Empty;
            // If the service returns null, the box shows no name and Save returns false without
            // calling the service.
            ShowGroup(ProxyManager.ThinDataServiceProxy.GetLinkGroup(linkGroupUID));
        }

        public void NewLinkGroup(Guid customerUID)
        {
            _customerUID = customerUID;
            // A new group gets a fresh UID and the current user as creator, and MarkAsAdded flags
            // it as added.
            ShowGroup(new LinkGroup { UID = Guid.NewGuid(), CreatedByUID = SystemGlobals.User.UID }.MarkAsAdded());
        }

        private void ShowGroup(LinkGroup linkGroup)
        {
            DataSource = linkGroup;
            // Clears an error left by an earlier failed Save, since one control is loaded many
            // times.
            errorProvider.SetError(nameTextEdit, string.Empty);
            nameTextEdit.EditValue = linkGroup == null ? null : linkGroup.DisplayName;
            nameTextEdit.Focus();
        }

        /// <summary>
        /// A group needs a name: an empty one is marked and nothing is saved.
        /// </summary>
        public bool Save()
        {
            LinkGroup linkGroup = DataSource as LinkGroup;
            if (linkGroup == null)
            {
                return false;
            }

            // A null value becomes empty; "  Home  " is stored as "Home".
            linkGroup.DisplayName = (nameTextEdit.EditValue as string ?? string.Empty).Trim();
            // The group's string indexer returns the message for the named property; null or empty
            // means valid.
            string error = linkGroup["DisplayName"];
            errorProvider.SetError(nameTextEdit, error ?? string.Empty);
            if (!string.IsNullOrEmpty(error))
            {
                return false;
            }

            ProxyManager.ThinDataServiceProxy.SaveLinkGroup(linkGroup, _customerUID);
            GroupModified?.Invoke(this, EventArgs.Empty);
            return true;
        }

        private void okCancelControl_OkClick(object sender, EventArgs e)
        {
            // The result is dropped; on failure the error icon on the name box is the only
            // feedback.
            Save();
        }

        private void okCancelControl_CancelClick(object sender, EventArgs e)
        {
            OnCancelClick?.Invoke(this, EventArgs.Empty);
        }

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
            this.components = new System.ComponentModel.Container();
            this.nameLabel = new DevExpress.XtraEditors.LabelControl();
            this.nameTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.okCancelControl = new OkCancelControl();
            this.errorProvider = new ErrorProvider(this.components);
            this.SuspendLayout();
            // 
            // nameLabel
            // 
            this.nameLabel.Location = new System.Drawing.Point(8, 10);
            this.nameLabel.Name = "nameLabel";
            this.nameLabel.Text = "Group Name";
            // 
            // nameTextEdit
            // 
            this.nameTextEdit.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.nameTextEdit.Location = new System.Drawing.Point(90, 6);
            this.nameTextEdit.Name = "nameTextEdit";
            this.nameTextEdit.Size = new System.Drawing.Size(250, 20);
            this.nameTextEdit.TabIndex = 0;
            // 
            // okCancelControl
            // 
            this.okCancelControl.Dock = DockStyle.Bottom;
            this.okCancelControl.Name = "okCancelControl";
            this.okCancelControl.OkButtonText = "Save";
            this.okCancelControl.TabIndex = 1;
            this.okCancelControl.OkClick += new EventHandler(this.okCancelControl_OkClick);
            this.okCancelControl.CancelClick += new EventHandler(this.okCancelControl_CancelClick);
            // 
            // LinkGroupEditControl
            // 
            this.Controls.Add(this.nameLabel);
            this.Controls.Add(this.nameTextEdit);
            this.Controls.Add(this.okCancelControl);
            this.Name = "LinkGroupEditControl";
            this.Size = new System.Drawing.Size(348, 77);
            this.ResumeLayout(false);
        }
    }
}
