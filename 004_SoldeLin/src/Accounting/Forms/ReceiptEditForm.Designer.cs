namespace SoldeLin.Accounting.Forms
{
    partial class ReceiptEditForm
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TableLayoutPanel layoutPanel;
        private DevExpress.XtraEditors.DateEdit transactionDateEdit;
        private System.Windows.Forms.Label transactionDateEditLabel;
        private DevExpress.XtraEditors.TextEdit descriptionTextEdit;
        private System.Windows.Forms.Label descriptionTextEditLabel;
        private DevExpress.XtraGrid.GridControl paymentsGrid;
        private DevExpress.XtraGrid.Views.Grid.GridView paymentsGridView;
        private DevExpress.XtraGrid.Columns.GridColumn paymentsGridColPaymentMethod;
        private DevExpress.XtraGrid.Columns.GridColumn paymentsGridColReference;
        private DevExpress.XtraGrid.Columns.GridColumn paymentsGridColAmount;
        private DevExpress.XtraEditors.LookUpEdit invoiceLookUpEdit;
        private System.Windows.Forms.Label invoiceLookUpEditLabel;
        private DevExpress.XtraEditors.SimpleButton addPaymentButton;
        private DevExpress.XtraEditors.SimpleButton saveAndPrintButton;

        private void InitializeComponent()
        {
            this.layoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.transactionDateEdit = new DevExpress.XtraEditors.DateEdit();
            this.transactionDateEditLabel = new System.Windows.Forms.Label();
            this.descriptionTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.descriptionTextEditLabel = new System.Windows.Forms.Label();
            this.paymentsGrid = new DevExpress.XtraGrid.GridControl();
            this.paymentsGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.paymentsGridColPaymentMethod = new DevExpress.XtraGrid.Columns.GridColumn();
            this.paymentsGridColReference = new DevExpress.XtraGrid.Columns.GridColumn();
            this.paymentsGridColAmount = new DevExpress.XtraGrid.Columns.GridColumn();
            this.invoiceLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
            this.invoiceLookUpEditLabel = new System.Windows.Forms.Label();
            this.addPaymentButton = new DevExpress.XtraEditors.SimpleButton();
            this.saveAndPrintButton = new DevExpress.XtraEditors.SimpleButton();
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
            this.layoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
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
            // paymentsGrid
            // 
            this.paymentsGrid.Name = "paymentsGrid";
            this.paymentsGrid.MainView = this.paymentsGridView;
            this.paymentsGridView.GridControl = this.paymentsGrid;
            this.paymentsGridView.OptionsView.ShowGroupPanel = false;
            this.paymentsGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { this.paymentsGridColPaymentMethod, this.paymentsGridColReference, this.paymentsGridColAmount });
            this.paymentsGridColPaymentMethod.Caption = "Method";
            this.paymentsGridColPaymentMethod.FieldName = "PaymentMethod";
            this.paymentsGridColPaymentMethod.Name = "paymentsGridColPaymentMethod";
            this.paymentsGridColPaymentMethod.Visible = true;
            this.paymentsGridColPaymentMethod.VisibleIndex = 0;
            this.paymentsGridColReference.Caption = "Check / reference";
            this.paymentsGridColReference.FieldName = "Reference";
            this.paymentsGridColReference.Name = "paymentsGridColReference";
            this.paymentsGridColReference.Visible = true;
            this.paymentsGridColReference.VisibleIndex = 1;
            this.paymentsGridColAmount.Caption = "Amount";
            this.paymentsGridColAmount.FieldName = "Amount";
            this.paymentsGridColAmount.Name = "paymentsGridColAmount";
            this.paymentsGridColAmount.Visible = true;
            this.paymentsGridColAmount.VisibleIndex = 2;
            this.paymentsGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutPanel.Controls.Add(this.paymentsGrid, 0, 2);
            this.layoutPanel.SetColumnSpan(this.paymentsGrid, 2);
            // 
            // invoiceLookUpEdit
            // 
            this.invoiceLookUpEditLabel.AutoSize = true;
            this.invoiceLookUpEditLabel.Text = "Applied to invoice";
            this.invoiceLookUpEditLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.invoiceLookUpEdit.Name = "invoiceLookUpEdit";
            this.invoiceLookUpEdit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutPanel.Controls.Add(this.invoiceLookUpEditLabel, 0, 3);
            this.layoutPanel.Controls.Add(this.invoiceLookUpEdit, 1, 3);
            // 
            // addPaymentButton
            // 
            this.addPaymentButton.Name = "addPaymentButton";
            this.addPaymentButton.Text = "Add Payment";
            this.addPaymentButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutPanel.Controls.Add(this.addPaymentButton, 0, 4);
            this.layoutPanel.SetColumnSpan(this.addPaymentButton, 2);
            // 
            // saveAndPrintButton
            // 
            this.saveAndPrintButton.Name = "saveAndPrintButton";
            this.saveAndPrintButton.Text = "Save and Print";
            this.saveAndPrintButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutPanel.Controls.Add(this.saveAndPrintButton, 0, 5);
            this.layoutPanel.SetColumnSpan(this.saveAndPrintButton, 2);
            // 
            // ReceiptEditForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(560, 400);
            this.Controls.Add(this.layoutPanel);
            this.Name = "ReceiptEditForm";
            this.Text = "ReceiptEditForm";
            this.Controls.SetChildIndex(this.layoutPanel, 0);
            this.layoutPanel.ResumeLayout(false);
            this.layoutPanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
