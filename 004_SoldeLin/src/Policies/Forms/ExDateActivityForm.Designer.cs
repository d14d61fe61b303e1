namespace SoldeLin.Policies.Forms
{
    partial class ExDateActivityForm
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TableLayoutPanel layoutPanel;
        private System.Windows.Forms.Label activityDateEditLabel;
        private DevExpress.XtraEditors.DateEdit activityDateEdit;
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
            this.activityDateEditLabel = new System.Windows.Forms.Label();
            this.activityDateEdit = new DevExpress.XtraEditors.DateEdit();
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
            // activityDateEdit
            // 
            this.activityDateEditLabel.AutoSize = true;
            this.activityDateEditLabel.Text = "Date";
            this.activityDateEditLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.activityDateEdit.Name = "activityDateEdit";
            this.activityDateEdit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutPanel.Controls.Add(this.activityDateEditLabel, 0, 0);
            this.layoutPanel.Controls.Add(this.activityDateEdit, 1, 0);
            // 
            // okCancelControl
            // 
            this.okCancelControl.Name = "okCancelControl";
            this.okCancelControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutPanel.Controls.Add(this.okCancelControl, 0, 1);
            this.layoutPanel.SetColumnSpan(this.okCancelControl, 2);
            // 
            // ExDateActivityForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(300, 150);
            this.Controls.Add(this.layoutPanel);
            this.Name = "ExDateActivityForm";
            this.Text = "ExDateActivityForm";
            this.layoutPanel.ResumeLayout(false);
            this.layoutPanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
