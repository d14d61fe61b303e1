namespace SoldeLin.Policies.Forms
{
    partial class SelectPolicyForm
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TableLayoutPanel layoutPanel;
        private System.Windows.Forms.Label searchTextEditLabel;
        private DevExpress.XtraEditors.TextEdit searchTextEdit;
        private Dashboards.Controls.Shared.PolicyGridControl policyGridControl;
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
            this.searchTextEditLabel = new System.Windows.Forms.Label();
            this.searchTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.policyGridControl = new Dashboards.Controls.Shared.PolicyGridControl();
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
            this.layoutPanel.RowCount = 3;
            this.layoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.layoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.layoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            // 
            // searchTextEdit
            // 
            this.searchTextEditLabel.AutoSize = true;
            this.searchTextEditLabel.Text = "Policy Number";
            this.searchTextEditLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.searchTextEdit.Name = "searchTextEdit";
            this.searchTextEdit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutPanel.Controls.Add(this.searchTextEditLabel, 0, 0);
            this.layoutPanel.Controls.Add(this.searchTextEdit, 1, 0);
            // 
            // policyGridControl
            // 
            this.policyGridControl.Name = "policyGridControl";
            this.policyGridControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.policyGridControl.Height = 220;
            this.layoutPanel.Controls.Add(this.policyGridControl, 0, 1);
            this.layoutPanel.SetColumnSpan(this.policyGridControl, 2);
            // 
            // okCancelControl
            // 
            this.okCancelControl.Name = "okCancelControl";
            this.okCancelControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutPanel.Controls.Add(this.okCancelControl, 0, 2);
            this.layoutPanel.SetColumnSpan(this.okCancelControl, 2);
            // 
            // SelectPolicyForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(560, 376);
            this.Controls.Add(this.layoutPanel);
            this.Name = "SelectPolicyForm";
            this.Text = "SelectPolicyForm";
            this.layoutPanel.ResumeLayout(false);
            this.layoutPanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
