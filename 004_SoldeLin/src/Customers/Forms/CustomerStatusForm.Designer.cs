namespace SoldeLin.Customers.Forms
{
    partial class CustomerStatusForm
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

        #region Designer generated code

        private void InitializeComponent()
        {
            this.messageLabel = new DevExpress.XtraEditors.LabelControl();
            this.inactiveButton = new DevExpress.XtraEditors.SimpleButton();
            this.prospectButton = new DevExpress.XtraEditors.SimpleButton();
            this.keepButton = new DevExpress.XtraEditors.SimpleButton();
            this.SuspendLayout();
            // 
            // messageLabel
            // 
            this.messageLabel.Location = new System.Drawing.Point(12, 12);
            this.messageLabel.Name = "messageLabel";
            this.messageLabel.Size = new System.Drawing.Size(376, 40);
            this.messageLabel.Text = "This customer no longer has an active policy. What should the customer become?";
            // 
            // inactiveButton
            // 
            this.inactiveButton.Location = new System.Drawing.Point(12, 62);
            this.inactiveButton.Name = "inactiveButton";
            this.inactiveButton.Size = new System.Drawing.Size(120, 26);
            this.inactiveButton.TabIndex = 0;
            this.inactiveButton.Text = "Inactive Customer";
            this.inactiveButton.Click += new System.EventHandler(this.inactiveButton_Click);
            // 
            // prospectButton
            // 
            this.prospectButton.Location = new System.Drawing.Point(140, 62);
            this.prospectButton.Name = "prospectButton";
            this.prospectButton.Size = new System.Drawing.Size(120, 26);
            this.prospectButton.TabIndex = 1;
            this.prospectButton.Text = "Prospect";
            this.prospectButton.Click += new System.EventHandler(this.prospectButton_Click);
            // 
            // keepButton
            // 
            this.keepButton.Location = new System.Drawing.Point(268, 62);
            this.keepButton.Name = "keepButton";
            this.keepButton.Size = new System.Drawing.Size(120, 26);
            this.keepButton.TabIndex = 2;
            this.keepButton.Text = "Leave As Is";
            this.keepButton.Click += new System.EventHandler(this.keepButton_Click);
            // 
            // CustomerStatusForm
            // 
            this.ClientSize = new System.Drawing.Size(400, 100);
            this.Controls.Add(this.messageLabel);
            this.Controls.Add(this.inactiveButton);
            this.Controls.Add(this.prospectButton);
            this.Controls.Add(this.keepButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CustomerStatusForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Customer Status";
            this.ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraEditors.LabelControl messageLabel;
        private DevExpress.XtraEditors.SimpleButton inactiveButton;
        private DevExpress.XtraEditors.SimpleButton prospectButton;
        private DevExpress.XtraEditors.SimpleButton keepButton;
    }
}
