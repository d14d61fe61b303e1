namespace SoldeLin.Accounting.Forms
{
    partial class CommissionEditForm
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TableLayoutPanel layoutPanel;
        private DevExpress.XtraEditors.LookUpEdit carrierLookUpEdit;
        private System.Windows.Forms.Label carrierLookUpEditLabel;
        private DevExpress.XtraEditors.SpinEdit yearSpinEdit;
        private System.Windows.Forms.Label yearSpinEditLabel;
        private DevExpress.XtraEditors.SpinEdit monthSpinEdit;
        private System.Windows.Forms.Label monthSpinEditLabel;
        private DevExpress.XtraEditors.TextEdit descriptionTextEdit;
        private System.Windows.Forms.Label descriptionTextEditLabel;
        private DevExpress.XtraGrid.GridControl entriesGrid;
        private DevExpress.XtraGrid.Views.Grid.GridView entriesGridView;
        private DevExpress.XtraGrid.Columns.GridColumn entriesGridColSequenceNumber;
        private DevExpress.XtraGrid.Columns.GridColumn entriesGridColCustomImportPolicyNumber;
        private DevExpress.XtraGrid.Columns.GridColumn entriesGridColCommissionType;
        private DevExpress.XtraGrid.Columns.GridColumn entriesGridColTransactionDate;
        private DevExpress.XtraGrid.Columns.GridColumn entriesGridColGrossAmount;
        private DevExpress.XtraGrid.Columns.GridColumn entriesGridColRate;
        private DevExpress.XtraGrid.Columns.GridColumn entriesGridColCommissionAmount;
        private DevExpress.XtraGrid.Columns.GridColumn entriesGridColProducerName;
        private DevExpress.XtraEditors.SimpleButton addEntryButton;
        private DevExpress.XtraEditors.SimpleButton matchButton;
        private DevExpress.XtraEditors.SimpleButton refreshProducersButton;
        private DevExpress.XtraEditors.SimpleButton saveInProgressButton;
        private DevExpress.XtraEditors.SimpleButton saveAndFinalizeButton;

        private void InitializeComponent()
        {
            this.layoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.carrierLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
            this.carrierLookUpEditLabel = new System.Windows.Forms.Label();
            this.yearSpinEdit = new DevExpress.XtraEditors.SpinEdit();
            this.yearSpinEditLabel = new System.Windows.Forms.Label();
            this.monthSpinEdit = new DevExpress.XtraEditors.SpinEdit();
            this.monthSpinEditLabel = new System.Windows.Forms.Label();
            this.descriptionTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.descriptionTextEditLabel = new System.Windows.Forms.Label();
            this.entriesGrid = new DevExpress.XtraGrid.GridControl();
            this.entriesGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.entriesGridColSequenceNumber = new DevExpress.XtraGrid.Columns.GridColumn();
            this.entriesGridColCustomImportPolicyNumber = new DevExpress.XtraGrid.Columns.GridColumn();
            this.entriesGridColCommissionType = new DevExpress.XtraGrid.Columns.GridColumn();
            this.entriesGridColTransactionDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.entriesGridColGrossAmount = new DevExpress.XtraGrid.Columns.GridColumn();
            this.entriesGridColRate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.entriesGridColCommissionAmount = new DevExpress.XtraGrid.Columns.GridColumn();
            this.entriesGridColProducerName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.addEntryButton = new DevExpress.XtraEditors.SimpleButton();
            this.matchButton = new DevExpress.XtraEditors.SimpleButton();
            this.refreshProducersButton = new DevExpress.XtraEditors.SimpleButton();
            this.saveInProgressButton = new DevExpress.XtraEditors.SimpleButton();
            this.saveAndFinalizeButton = new DevExpress.XtraEditors.SimpleButton();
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
            this.layoutPanel.RowCount = 9;
            this.layoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.layoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.layoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.layoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.layoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.layoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.layoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.layoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.layoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            // 
            // carrierLookUpEdit
            // 
            this.carrierLookUpEditLabel.AutoSize = true;
            this.carrierLookUpEditLabel.Text = "Carrier";
            this.carrierLookUpEditLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.carrierLookUpEdit.Name = "carrierLookUpEdit";
            this.carrierLookUpEdit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutPanel.Controls.Add(this.carrierLookUpEditLabel, 0, 0);
            this.layoutPanel.Controls.Add(this.carrierLookUpEdit, 1, 0);
            // 
            // yearSpinEdit
            // 
            this.yearSpinEditLabel.AutoSize = true;
            this.yearSpinEditLabel.Text = "Year";
            this.yearSpinEditLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.yearSpinEdit.Name = "yearSpinEdit";
            this.yearSpinEdit.Properties.IsFloatValue = false;
            this.yearSpinEdit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutPanel.Controls.Add(this.yearSpinEditLabel, 0, 1);
            this.layoutPanel.Controls.Add(this.yearSpinEdit, 1, 1);
            // 
            // monthSpinEdit
            // 
            this.monthSpinEditLabel.AutoSize = true;
            this.monthSpinEditLabel.Text = "Month";
            this.monthSpinEditLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.monthSpinEdit.Name = "monthSpinEdit";
            this.monthSpinEdit.Properties.IsFloatValue = false;
            this.monthSpinEdit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutPanel.Controls.Add(this.monthSpinEditLabel, 0, 2);
            this.layoutPanel.Controls.Add(this.monthSpinEdit, 1, 2);
            // 
            // descriptionTextEdit
            // 
            this.descriptionTextEditLabel.AutoSize = true;
            this.descriptionTextEditLabel.Text = "Description";
            this.descriptionTextEditLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.descriptionTextEdit.Name = "descriptionTextEdit";
            this.descriptionTextEdit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutPanel.Controls.Add(this.descriptionTextEditLabel, 0, 3);
            this.layoutPanel.Controls.Add(this.descriptionTextEdit, 1, 3);
            // 
            // entriesGrid
            // 
            this.entriesGrid.Name = "entriesGrid";
            this.entriesGrid.MainView = this.entriesGridView;
            this.entriesGridView.GridControl = this.entriesGrid;
            this.entriesGridView.OptionsView.ShowGroupPanel = false;
            this.entriesGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { this.entriesGridColSequenceNumber, this.entriesGridColCustomImportPolicyNumber, this.entriesGridColCommissionType, this.entriesGridColTransactionDate, this.entriesGridColGrossAmount, this.entriesGridColRate, this.entriesGridColCommissionAmount, this.entriesGridColProducerName });
            this.entriesGridColSequenceNumber.Caption = "#";
            this.entriesGridColSequenceNumber.FieldName = "SequenceNumber";
            this.entriesGridColSequenceNumber.Name = "entriesGridColSequenceNumber";
            this.entriesGridColSequenceNumber.Visible = true;
            this.entriesGridColSequenceNumber.VisibleIndex = 0;
            this.entriesGridColSequenceNumber.OptionsColumn.AllowEdit = false;
            this.entriesGridColCustomImportPolicyNumber.Caption = "Policy #";
            this.entriesGridColCustomImportPolicyNumber.FieldName = "CustomImportPolicyNumber";
            this.entriesGridColCustomImportPolicyNumber.Name = "entriesGridColCustomImportPolicyNumber";
            this.entriesGridColCustomImportPolicyNumber.Visible = true;
            this.entriesGridColCustomImportPolicyNumber.VisibleIndex = 1;
            this.entriesGridColCommissionType.Caption = "Type";
            this.entriesGridColCommissionType.FieldName = "CommissionType";
            this.entriesGridColCommissionType.Name = "entriesGridColCommissionType";
            this.entriesGridColCommissionType.Visible = true;
            this.entriesGridColCommissionType.VisibleIndex = 2;
            this.entriesGridColTransactionDate.Caption = "Date";
            this.entriesGridColTransactionDate.FieldName = "TransactionDate";
            this.entriesGridColTransactionDate.Name = "entriesGridColTransactionDate";
            this.entriesGridColTransactionDate.Visible = true;
            this.entriesGridColTransactionDate.VisibleIndex = 3;
            this.entriesGridColGrossAmount.Caption = "Premium";
            this.entriesGridColGrossAmount.FieldName = "GrossAmount";
            this.entriesGridColGrossAmount.Name = "entriesGridColGrossAmount";
            this.entriesGridColGrossAmount.Visible = true;
            this.entriesGridColGrossAmount.VisibleIndex = 4;
            this.entriesGridColRate.Caption = "Rate";
            this.entriesGridColRate.FieldName = "Rate";
            this.entriesGridColRate.Name = "entriesGridColRate";
            this.entriesGridColRate.Visible = true;
            this.entriesGridColRate.VisibleIndex = 5;
            this.entriesGridColCommissionAmount.Caption = "Commission";
            this.entriesGridColCommissionAmount.FieldName = "CommissionAmount";
            this.entriesGridColCommissionAmount.Name = "entriesGridColCommissionAmount";
            this.entriesGridColCommissionAmount.Visible = true;
            this.entriesGridColCommissionAmount.VisibleIndex = 6;
            this.entriesGridColProducerName.Caption = "Producer";
            this.entriesGridColProducerName.FieldName = "ProducerName";
            this.entriesGridColProducerName.Name = "entriesGridColProducerName";
            this.entriesGridColProducerName.Visible = true;
            this.entriesGridColProducerName.VisibleIndex = 7;
            this.entriesGridColProducerName.OptionsColumn.AllowEdit = false;
            this.entriesGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutPanel.Controls.Add(this.entriesGrid, 0, 4);
            this.layoutPanel.SetColumnSpan(this.entriesGrid, 2);
            // 
            // addEntryButton
            // 
            this.addEntryButton.Name = "addEntryButton";
            this.addEntryButton.Text = "Add Entry";
            this.addEntryButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutPanel.Controls.Add(this.addEntryButton, 0, 5);
            // 
            // matchButton
            // 
            this.matchButton.Name = "matchButton";
            this.matchButton.Text = "Match Entries";
            this.matchButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutPanel.Controls.Add(this.matchButton, 1, 5);
            // 
            // refreshProducersButton
            // 
            this.refreshProducersButton.Name = "refreshProducersButton";
            this.refreshProducersButton.Text = "Refresh Producers";
            this.refreshProducersButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutPanel.Controls.Add(this.refreshProducersButton, 0, 6);
            this.layoutPanel.SetColumnSpan(this.refreshProducersButton, 2);
            // 
            // saveInProgressButton
            // 
            this.saveInProgressButton.Name = "saveInProgressButton";
            this.saveInProgressButton.Text = "Save In Progress";
            this.saveInProgressButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutPanel.Controls.Add(this.saveInProgressButton, 0, 7);
            this.layoutPanel.SetColumnSpan(this.saveInProgressButton, 2);
            // 
            // saveAndFinalizeButton
            // 
            this.saveAndFinalizeButton.Name = "saveAndFinalizeButton";
            this.saveAndFinalizeButton.Text = "Save and Finalize";
            this.saveAndFinalizeButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutPanel.Controls.Add(this.saveAndFinalizeButton, 0, 8);
            this.layoutPanel.SetColumnSpan(this.saveAndFinalizeButton, 2);
            // 
            // CommissionEditForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(760, 520);
            this.Controls.Add(this.layoutPanel);
            this.Name = "CommissionEditForm";
            this.Text = "CommissionEditForm";
            this.Controls.SetChildIndex(this.layoutPanel, 0);
            this.layoutPanel.ResumeLayout(false);
            this.layoutPanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
