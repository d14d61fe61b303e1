namespace SoldeLin.Tasks.Forms
{
    partial class ConfirmTaskReassignment
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            try
            {
                okCancelControl1.Dispose();
                customLabel1.Dispose();
                customLabel2.Dispose();
            }
            catch (System.Exception)
            {
            }
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.okCancelControl1 = new CustomControls.OkCancelControl();
            this.customLabel1 = new CustomControls.CustomLabel();
            this.customLabel2 = new CustomControls.CustomLabel();
            this.SuspendLayout();
            // 
            // okCancelControl1
            // 
            this.okCancelControl1.CancelButtonText = "Assign Me";
            this.okCancelControl1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.okCancelControl1.Location = new System.Drawing.Point(0, 66);
            this.okCancelControl1.Name = "okCancelControl1";
            this.okCancelControl1.OkButtonText = "Delete";
            this.okCancelControl1.Size = new System.Drawing.Size(327, 41);
            this.okCancelControl1.TabIndex = 0;
            this.okCancelControl1.OkClick += new System.EventHandler(this.okCancelControl1_OkClick);
            this.okCancelControl1.CancelClick += new System.EventHandler(this.okCancelControl1_CancelClick);
            // 
            // customLabel1
            // 
            this.customLabel1.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.customLabel1.Appearance.Options.UseBackColor = true;
            this.customLabel1.Location = new System.Drawing.Point(12, 12);
            this.customLabel1.Name = "customLabel1";
            this.customLabel1.Size = new System.Drawing.Size(196, 13);
            this.customLabel1.TabIndex = 1;
            this.customLabel1.Text = "There are no resources left on this task. ";
            // 
            // customLabel2
            // 
            this.customLabel2.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.customLabel2.Appearance.Options.UseBackColor = true;
            this.customLabel2.Location = new System.Drawing.Point(12, 31);
            this.customLabel2.Name = "customLabel2";
            this.customLabel2.Size = new System.Drawing.Size(273, 13);
            this.customLabel2.TabIndex = 2;
            this.customLabel2.Text = "Would you like to delete this task or assign yourself to it?";
            // 
            // ConfirmTaskReassignment
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(327, 107);
            this.Controls.Add(this.customLabel2);
            this.Controls.Add(this.customLabel1);
            this.Controls.Add(this.okCancelControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "ConfirmTaskReassignment";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Confirm Task Reassignment";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private CustomControls.OkCancelControl okCancelControl1;
        private CustomControls.CustomLabel customLabel1;
        private CustomControls.CustomLabel customLabel2;
    }
}
