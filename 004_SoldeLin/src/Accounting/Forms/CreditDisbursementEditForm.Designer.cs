namespace SoldeLin.Accounting.Forms
{
    partial class CreditDisbursementEditForm
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TableLayoutPanel layoutPanel;
        private DevExpress.XtraEditors.DateEdit transactionDateEdit;
        private System.Windows.Forms.Label transactionDateEditLabel;
        private DevExpress.XtraEditors.TextEdit descriptionTextEdit;
        private System.Windows.Forms.Label descriptionTextEditLabel;
        private DevExpress.XtraEditors.SpinEdit amountSpinEdit;
        private System.Windows.Forms.Label amountSpinEditLabel;
        private DevExpress.XtraEditors.LookUpEdit paymentMethodLookUpEdit;
        private System.Windows.Forms.Label paymentMethodLookUpEditLabel;

        private void InitializeComponent()
        {
            this.layoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.transactionDateEdit = new DevExpress.XtraEditors.DateEdit();
            this.transactionDateEditLabel = new System.Windows.Forms.Label();
            this.descriptionTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.descriptionTextEditLabel = new System.Windows.Forms.Label();
            this.amountSpinEdit = new DevExpress.XtraEditors.SpinEdit();
            this.amountSpinEditLabel = new System.Windows.Forms.Label();
            this.paymentMethodLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
            this.paymentMethodLookUpEditLabel = new System.Windows.Forms.Label();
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
            this.layoutPanel.RowCount = 4;
            this.layoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.layoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.layoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.layoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            // 
            // transactionDateEdit
            // 
            this.transactionDateEditLabel.AutoSize = true;
            this.transactionDateEditLabel.Text = "Date";
            this.transactionDateEditLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.transactionDateEdit.Name = "transactionDateEdit";
            this.transactionDateEdit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutPanel.Controls.Add(this.transactionDateEditLabel, 0, 0);
            this.layoutPanel.Controls.Add(this.transactionDateEdit, 1, 0);
            // 
            // descriptionTextEdit
            // 
            this.descriptionTextEditLabel.AutoSize = true;
            this.descriptionTextEditLabel.Text = "Description";
            this.descriptionTextEditLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.descriptionTextEdit.Name = "descriptionTextEdit";
            this.descriptionTextEdit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutPanel.Controls.Add(this.descriptionTextEditLabel, 0, 1);
            this.layoutPanel.Controls.Add(this.descriptionTextEdit, 1, 1);
            // 
            // amountSpinEdit
            // 
            this.amountSpinEditLabel.AutoSize = true;
            this.amountSpinEditLabel.Text = "Amount";
            this.amountSpinEditLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.amountSpinEdit.Name = "amountSpinEdit";
            this.amountSpinEdit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutPanel.Controls.Add(this.amountSpinEditLabel, 0, 2);
            this.layoutPanel.Controls.Add(this.amountSpinEdit, 1, 2);
            // 
            // paymentMethodLookUpEdit
            // 
            this.paymentMethodLookUpEditLabel.AutoSize = true;
            this.paymentMethodLookUpEditLabel.Text = "Paid by";
            this.paymentMethodLookUpEditLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.paymentMethodLookUpEdit.Name = "paymentMethodLookUpEdit";
            this.paymentMethodLookUpEdit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutPanel.Controls.Add(this.paymentMethodLookUpEditLabel, 0, 3);
            this.layoutPanel.Controls.Add(this.paymentMethodLookUpEdit, 1, 3);
            // 
            // CreditDisbursementEditForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(460, 220);
            this.Controls.Add(this.layoutPanel);
            this.Name = "CreditDisbursementEditForm";
            this.Text = "CreditDisbursementEditForm";
            this.Controls.SetChildIndex(this.layoutPanel, 0);
            this.layoutPanel.ResumeLayout(false);
            this.layoutPanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
