namespace SoldeLin.PolicyAlerts.Forms
{
    partial class PolicyAlertDisplayForm
    {
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.alertTextBox = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // alertTextBox
            // 
            this.alertTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.alertTextBox.Multiline = true;
            this.alertTextBox.Name = "alertTextBox";
            this.alertTextBox.ReadOnly = true;
            this.alertTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.alertTextBox.TabIndex = 0;
            // 
            // PolicyAlertDisplayForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(520, 400);
            this.Controls.Add(this.alertTextBox);
            this.Name = "PolicyAlertDisplayForm";
            this.Text = "Alert";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.TextBox alertTextBox;
    }
}
