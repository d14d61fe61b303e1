namespace SoldeLin.Accounting.Forms
{
    partial class InvoiceEditForm
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TableLayoutPanel layoutPanel;
        private DevExpress.XtraEditors.DateEdit transactionDateEdit;
        private System.Windows.Forms.Label transactionDateEditLabel;
        private DevExpress.XtraEditors.DateEdit dueDateEdit;
        private System.Windows.Forms.Label dueDateEditLabel;
        private DevExpress.XtraEditors.TextEdit descriptionTextEdit;
        private System.Windows.Forms.Label descriptionTextEditLabel;
        private DevExpress.XtraGrid.GridControl lineItemsGrid;
        private DevExpress.XtraGrid.Views.Grid.GridView lineItemsGridView;
        private DevExpress.XtraGrid.Columns.GridColumn lineItemsGridColEntryType;
        private DevExpress.XtraGrid.Columns.GridColumn lineItemsGridColDescription;
        private DevExpress.XtraGrid.Columns.GridColumn lineItemsGridColAmount;
        private DevExpress.XtraEditors.SimpleButton addInstallmentsButton;
        private DevExpress.XtraEditors.SimpleButton addLineButton;

        private void InitializeComponent()
        {
            this.layoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.transactionDateEdit = new DevExpress.XtraEditors.DateEdit();
            this.transactionDateEditLabel = new System.Windows.Forms.Label();
            this.dueDateEdit = new DevExpress.XtraEditors.DateEdit();
            this.dueDateEditLabel = new System.Windows.Forms.Label();
            this.descriptionTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.descriptionTextEditLabel = new System.Windows.Forms.Label();
            this.lineItemsGrid = new DevExpress.XtraGrid.GridControl();
            this.lineItemsGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.lineItemsGridColEntryType = new DevExpress.XtraGrid.Columns.GridColumn();
            this.lineItemsGridColDescription = new DevExpress.XtraGrid.Columns.GridColumn();
            this.lineItemsGridColAmount = new DevExpress.XtraGrid.Columns.GridColumn();
            this.addInstallmentsButton = new DevExpress.XtraEditors.SimpleButton();
            this.addLineButton = new DevExpress.XtraEditors.SimpleButton();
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
            this.layoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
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
            // dueDateEdit
            // 
            this.dueDateEditLabel.AutoSize = true;
            this.dueDateEditLabel.Text = "Due";
            this.dueDateEditLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.dueDateEdit.Name = "dueDateEdit";
            this.dueDateEdit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutPanel.Controls.Add(this.dueDateEditLabel, 0, 1);
            this.layoutPanel.Controls.Add(this.dueDateEdit, 1, 1);
            // 
            // descriptionTextEdit
            // 
            this.descriptionTextEditLabel.AutoSize = true;
            this.descriptionTextEditLabel.Text = "Description";
            this.descriptionTextEditLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.descriptionTextEdit.Name = "descriptionTextEdit";
            this.descriptionTextEdit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutPanel.Controls.Add(this.descriptionTextEditLabel, 0, 2);
            this.layoutPanel.Controls.Add(this.descriptionTextEdit, 1, 2);
            // 
            // lineItemsGrid
            // 
            this.lineItemsGrid.Name = "lineItemsGrid";
            this.lineItemsGrid.MainView = this.lineItemsGridView;
            this.lineItemsGridView.GridControl = this.lineItemsGrid;
            this.lineItemsGridView.OptionsView.ShowGroupPanel = false;
            this.lineItemsGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { this.lineItemsGridColEntryType, this.lineItemsGridColDescription, this.lineItemsGridColAmount });
            this.lineItemsGridColEntryType.Caption = "Type";
            this.lineItemsGridColEntryType.FieldName = "EntryType";
            this.lineItemsGridColEntryType.Name = "lineItemsGridColEntryType";
            this.lineItemsGridColEntryType.Visible = true;
            this.lineItemsGridColEntryType.VisibleIndex = 0;
            this.lineItemsGridColDescription.Caption = "Description";
            this.lineItemsGridColDescription.FieldName = "Description";
            this.lineItemsGridColDescription.Name = "lineItemsGridColDescription";
            this.lineItemsGridColDescription.Visible = true;
            this.lineItemsGridColDescription.VisibleIndex = 1;
            this.lineItemsGridColAmount.Caption = "Amount";
            this.lineItemsGridColAmount.FieldName = "Amount";
            this.lineItemsGridColAmount.Name = "lineItemsGridColAmount";
            this.lineItemsGridColAmount.Visible = true;
            this.lineItemsGridColAmount.VisibleIndex = 2;
            this.lineItemsGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutPanel.Controls.Add(this.lineItemsGrid, 0, 3);
            this.layoutPanel.SetColumnSpan(this.lineItemsGrid, 2);
            // 
            // addInstallmentsButton
            // 
            this.addInstallmentsButton.Name = "addInstallmentsButton";
            this.addInstallmentsButton.Text = "Add Open Installments...";
            this.addInstallmentsButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutPanel.Controls.Add(this.addInstallmentsButton, 0, 4);
            this.layoutPanel.SetColumnSpan(this.addInstallmentsButton, 2);
            // 
            // addLineButton
            // 
            this.addLineButton.Name = "addLineButton";
            this.addLineButton.Text = "Add Line";
            this.addLineButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutPanel.Controls.Add(this.addLineButton, 0, 5);
            this.layoutPanel.SetColumnSpan(this.addLineButton, 2);
            // 
            // InvoiceEditForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(560, 420);
            this.Controls.Add(this.layoutPanel);
            this.Name = "InvoiceEditForm";
            this.Text = "InvoiceEditForm";
            this.Controls.SetChildIndex(this.layoutPanel, 0);
            this.layoutPanel.ResumeLayout(false);
            this.layoutPanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
