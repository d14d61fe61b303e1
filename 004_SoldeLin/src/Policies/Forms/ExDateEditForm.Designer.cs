namespace SoldeLin.Policies.Forms
{
    partial class ExDateEditForm
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TableLayoutPanel layoutPanel;
        private System.Windows.Forms.Label exDateEditLabel;
        private DevExpress.XtraEditors.DateEdit exDateEdit;
        private System.Windows.Forms.Label lineLookUpEditLabel;
        private DevExpress.XtraEditors.LookUpEdit lineLookUpEdit;
        private System.Windows.Forms.Label carrierLookUpEditLabel;
        private DevExpress.XtraEditors.LookUpEdit carrierLookUpEdit;
        private System.Windows.Forms.Label premiumSpinEditLabel;
        private DevExpress.XtraEditors.SpinEdit premiumSpinEdit;
        private System.Windows.Forms.Label producerLookUpEditLabel;
        private DevExpress.XtraEditors.LookUpEdit producerLookUpEdit;
        private System.Windows.Forms.Label commentsMemoEditLabel;
        private DevExpress.XtraEditors.MemoEdit commentsMemoEdit;

        private void InitializeComponent()
        {
            this.layoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.exDateEditLabel = new System.Windows.Forms.Label();
            this.exDateEdit = new DevExpress.XtraEditors.DateEdit();
            this.lineLookUpEditLabel = new System.Windows.Forms.Label();
            this.lineLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
            this.carrierLookUpEditLabel = new System.Windows.Forms.Label();
            this.carrierLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
            this.premiumSpinEditLabel = new System.Windows.Forms.Label();
            this.premiumSpinEdit = new DevExpress.XtraEditors.SpinEdit();
            this.producerLookUpEditLabel = new System.Windows.Forms.Label();
            this.producerLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
            this.commentsMemoEditLabel = new System.Windows.Forms.Label();
            this.commentsMemoEdit = new DevExpress.XtraEditors.MemoEdit();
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
            this.layoutPanel.RowCount = 6;
            this.layoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.layoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.layoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.layoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.layoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.layoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            // 
            // exDateEdit
            // 
            this.exDateEditLabel.AutoSize = true;
            this.exDateEditLabel.Text = "X-Date";
            this.exDateEditLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.exDateEdit.Name = "exDateEdit";
            this.exDateEdit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutPanel.Controls.Add(this.exDateEditLabel, 0, 0);
            this.layoutPanel.Controls.Add(this.exDateEdit, 1, 0);
            // 
            // lineLookUpEdit
            // 
            this.lineLookUpEditLabel.AutoSize = true;
            this.lineLookUpEditLabel.Text = "Line";
            this.lineLookUpEditLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lineLookUpEdit.Name = "lineLookUpEdit";
            this.lineLookUpEdit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutPanel.Controls.Add(this.lineLookUpEditLabel, 0, 1);
            this.layoutPanel.Controls.Add(this.lineLookUpEdit, 1, 1);
            // 
            // carrierLookUpEdit
            // 
            this.carrierLookUpEditLabel.AutoSize = true;
            this.carrierLookUpEditLabel.Text = "Carrier";
            this.carrierLookUpEditLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.carrierLookUpEdit.Name = "carrierLookUpEdit";
            this.carrierLookUpEdit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutPanel.Controls.Add(this.carrierLookUpEditLabel, 0, 2);
            this.layoutPanel.Controls.Add(this.carrierLookUpEdit, 1, 2);
            // 
            // premiumSpinEdit
            // 
            this.premiumSpinEditLabel.AutoSize = true;
            this.premiumSpinEditLabel.Text = "Premium";
            this.premiumSpinEditLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.premiumSpinEdit.Name = "premiumSpinEdit";
            this.premiumSpinEdit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutPanel.Controls.Add(this.premiumSpinEditLabel, 0, 3);
            this.layoutPanel.Controls.Add(this.premiumSpinEdit, 1, 3);
            // 
            // producerLookUpEdit
            // 
            this.producerLookUpEditLabel.AutoSize = true;
            this.producerLookUpEditLabel.Text = "Producer";
            this.producerLookUpEditLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.producerLookUpEdit.Name = "producerLookUpEdit";
            this.producerLookUpEdit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutPanel.Controls.Add(this.producerLookUpEditLabel, 0, 4);
            this.layoutPanel.Controls.Add(this.producerLookUpEdit, 1, 4);
            // 
            // commentsMemoEdit
            // 
            this.commentsMemoEditLabel.AutoSize = true;
            this.commentsMemoEditLabel.Text = "Comments";
            this.commentsMemoEditLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.commentsMemoEdit.Name = "commentsMemoEdit";
            this.commentsMemoEdit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.commentsMemoEdit.Height = 60;
            this.layoutPanel.Controls.Add(this.commentsMemoEditLabel, 0, 5);
            this.layoutPanel.Controls.Add(this.commentsMemoEdit, 1, 5);
            // 
            // ExDateEditForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(460, 260);
            this.Controls.Add(this.layoutPanel);
            this.Name = "ExDateEditForm";
            this.Text = "ExDateEditForm";
            this.Controls.SetChildIndex(this.layoutPanel, 0);
            this.layoutPanel.ResumeLayout(false);
            this.layoutPanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
