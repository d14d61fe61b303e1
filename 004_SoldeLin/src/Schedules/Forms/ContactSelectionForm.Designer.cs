namespace SoldeLin.Schedules.Forms
{
    partial class ContactSelectionForm
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TableLayoutPanel layoutPanel;
        private ContactGridControl contactGridControl;
        private CustomControls.OkCancelControl okCancelControl;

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
            this.layoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.contactGridControl = new ContactGridControl();
            this.okCancelControl = new CustomControls.OkCancelControl();
            this.layoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // layoutPanel
            // 
            this.layoutPanel.ColumnCount = 2;
            this.layoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 130F));
            this.layoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.layoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutPanel.Name = "layoutPanel";
            this.layoutPanel.Padding = new System.Windows.Forms.Padding(6);
            this.layoutPanel.RowCount = 2;
            this.layoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.layoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            // 
            // contactGridControl
            // 
            this.contactGridControl.Name = "contactGridControl";
            this.contactGridControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.contactGridControl.Height = 220;
            this.layoutPanel.Controls.Add(this.contactGridControl, 0, 0);
            this.layoutPanel.SetColumnSpan(this.contactGridControl, 2);
            // 
            // okCancelControl
            // 
            this.okCancelControl.Name = "okCancelControl";
            this.okCancelControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutPanel.Controls.Add(this.okCancelControl, 0, 1);
            this.layoutPanel.SetColumnSpan(this.okCancelControl, 2);
            // 
            // ContactSelectionForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(420, 346);
            this.Controls.Add(this.layoutPanel);
            this.Name = "ContactSelectionForm";
            this.Text = "ContactSelectionForm";
            this.layoutPanel.ResumeLayout(false);
            this.layoutPanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
