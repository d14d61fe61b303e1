namespace SoldeLin.CallCenter.Forms
{
    partial class TransferCallForm
    {
        private System.ComponentModel.IContainer components = null;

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
            this.usersListBox = new System.Windows.Forms.ListBox();
            this.voicemailCheckBox = new System.Windows.Forms.CheckBox();
            this.continueNoteCheckBox = new System.Windows.Forms.CheckBox();
            this.okCancelControl1 = new CustomControls.OkCancelControl();
            this.SuspendLayout();
            this.usersListBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.usersListBox.Name = "usersListBox";
            this.voicemailCheckBox.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.voicemailCheckBox.Name = "voicemailCheckBox";
            this.voicemailCheckBox.Text = "Transfer to voicemail";
            this.continueNoteCheckBox.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.continueNoteCheckBox.Name = "continueNoteCheckBox";
            this.continueNoteCheckBox.Text = "Keep my note open";
            this.okCancelControl1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.okCancelControl1.Name = "okCancelControl1";
            this.okCancelControl1.OkButtonText = "Transfer";
            this.okCancelControl1.OkClick += new System.EventHandler(this.okCancelControl1_OkClick);
            this.okCancelControl1.CancelClick += new System.EventHandler(this.okCancelControl1_CancelClick);
            this.ClientSize = new System.Drawing.Size(320, 320);
            this.Controls.Add(this.usersListBox);
            this.Controls.Add(this.voicemailCheckBox);
            this.Controls.Add(this.continueNoteCheckBox);
            this.Controls.Add(this.okCancelControl1);
            this.Name = "TransferCallForm";
            this.Text = "Transfer Call";
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.ListBox usersListBox;
        private System.Windows.Forms.CheckBox voicemailCheckBox;
        private System.Windows.Forms.CheckBox continueNoteCheckBox;
        private CustomControls.OkCancelControl okCancelControl1;
    }
}
