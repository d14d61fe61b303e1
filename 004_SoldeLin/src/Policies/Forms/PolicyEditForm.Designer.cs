namespace SoldeLin.Policies.Forms
{
    partial class PolicyEditForm
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TableLayoutPanel layoutPanel;
        private System.Windows.Forms.Label policyNumberTextEditLabel;
        private DevExpress.XtraEditors.TextEdit policyNumberTextEdit;
        private System.Windows.Forms.Label lineLookUpEditLabel;
        private DevExpress.XtraEditors.LookUpEdit lineLookUpEdit;
        private System.Windows.Forms.Label effectiveDateEditLabel;
        private DevExpress.XtraEditors.DateEdit effectiveDateEdit;
        private System.Windows.Forms.Label expirationDateEditLabel;
        private DevExpress.XtraEditors.DateEdit expirationDateEdit;
        private System.Windows.Forms.Label premiumSpinEditLabel;
        private DevExpress.XtraEditors.SpinEdit premiumSpinEdit;
        private System.Windows.Forms.Label installmentsSpinEditLabel;
        private DevExpress.XtraEditors.SpinEdit installmentsSpinEdit;
        private System.Windows.Forms.Label downPaymentSpinEditLabel;
        private DevExpress.XtraEditors.SpinEdit downPaymentSpinEdit;
        private SoldeLin.Policies.Controls.SelectPolicyCustomerControl selectPolicyCustomerControl;
        private DevExpress.XtraGrid.GridControl producersGridControl;
        private System.Windows.Forms.FlowLayoutPanel installmentsButtonPanel;
        private DevExpress.XtraGrid.GridControl installmentsGridControl;
        private System.Windows.Forms.FlowLayoutPanel risksButtonPanel;
        private DevExpress.XtraGrid.GridControl risksGridControl;
        private SoldeLin.Policies.Controls.CoveragesGridControl coveragesGridControl;
        private DevExpress.XtraGrid.Views.Grid.GridView producersGridView;
        private DevExpress.XtraGrid.Columns.GridColumn colProducerUID;
        private DevExpress.XtraGrid.Columns.GridColumn colSplitPercent;
        private DevExpress.XtraGrid.Columns.GridColumn colRate;
        private DevExpress.XtraGrid.Columns.GridColumn colRateType;
        private DevExpress.XtraGrid.Columns.GridColumn colOverrideRate;
        private DevExpress.XtraGrid.Views.Grid.GridView installmentsGridView;
        private DevExpress.XtraGrid.Columns.GridColumn colEffectiveDate;
        private DevExpress.XtraGrid.Columns.GridColumn colBillingDate;
        private DevExpress.XtraGrid.Columns.GridColumn colDueDate;
        private DevExpress.XtraGrid.Columns.GridColumn colIsDownPayment;
        private DevExpress.XtraGrid.Columns.GridColumn colAmount;
        private DevExpress.XtraGrid.Views.Grid.GridView risksGridView;
        private DevExpress.XtraGrid.Columns.GridColumn colRiskType;
        private DevExpress.XtraGrid.Columns.GridColumn colDescription;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit producerRepositoryItemLookUpEdit;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit riskTypeRepositoryItemLookUpEdit;

        private void InitializeComponent()
        {
            this.layoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.policyNumberTextEditLabel = new System.Windows.Forms.Label();
            this.policyNumberTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.lineLookUpEditLabel = new System.Windows.Forms.Label();
            this.lineLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
            this.effectiveDateEditLabel = new System.Windows.Forms.Label();
            this.effectiveDateEdit = new DevExpress.XtraEditors.DateEdit();
            this.expirationDateEditLabel = new System.Windows.Forms.Label();
            this.expirationDateEdit = new DevExpress.XtraEditors.DateEdit();
            this.premiumSpinEditLabel = new System.Windows.Forms.Label();
            this.premiumSpinEdit = new DevExpress.XtraEditors.SpinEdit();
            this.installmentsSpinEditLabel = new System.Windows.Forms.Label();
            this.installmentsSpinEdit = new DevExpress.XtraEditors.SpinEdit();
            this.downPaymentSpinEditLabel = new System.Windows.Forms.Label();
            this.downPaymentSpinEdit = new DevExpress.XtraEditors.SpinEdit();
            this.selectPolicyCustomerControl = new SoldeLin.Policies.Controls.SelectPolicyCustomerControl();
            this.producersGridControl = new DevExpress.XtraGrid.GridControl();
            this.installmentsButtonPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.installmentsGridControl = new DevExpress.XtraGrid.GridControl();
            this.risksButtonPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.risksGridControl = new DevExpress.XtraGrid.GridControl();
            this.coveragesGridControl = new SoldeLin.Policies.Controls.CoveragesGridControl();
            this.producersGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colProducerUID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSplitPercent = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colRate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colRateType = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colOverrideRate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.installmentsGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colEffectiveDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colBillingDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDueDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colIsDownPayment = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAmount = new DevExpress.XtraGrid.Columns.GridColumn();
            this.risksGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colRiskType = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDescription = new DevExpress.XtraGrid.Columns.GridColumn();
            this.producerRepositoryItemLookUpEdit = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.riskTypeRepositoryItemLookUpEdit = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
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
            this.layoutPanel.RowCount = 14;
            this.layoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.layoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.layoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.layoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.layoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.layoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.layoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.layoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.layoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.layoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.layoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.layoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.layoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.layoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            // 
            // policyNumberTextEdit
            // 
            this.policyNumberTextEditLabel.AutoSize = true;
            this.policyNumberTextEditLabel.Text = "Policy Number";
            this.policyNumberTextEditLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.policyNumberTextEdit.Name = "policyNumberTextEdit";
            this.policyNumberTextEdit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutPanel.Controls.Add(this.policyNumberTextEditLabel, 0, 0);
            this.layoutPanel.Controls.Add(this.policyNumberTextEdit, 1, 0);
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
            // effectiveDateEdit
            // 
            this.effectiveDateEditLabel.AutoSize = true;
            this.effectiveDateEditLabel.Text = "Effective";
            this.effectiveDateEditLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.effectiveDateEdit.Name = "effectiveDateEdit";
            this.effectiveDateEdit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutPanel.Controls.Add(this.effectiveDateEditLabel, 0, 2);
            this.layoutPanel.Controls.Add(this.effectiveDateEdit, 1, 2);
            // 
            // expirationDateEdit
            // 
            this.expirationDateEditLabel.AutoSize = true;
            this.expirationDateEditLabel.Text = "Expiration";
            this.expirationDateEditLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.expirationDateEdit.Name = "expirationDateEdit";
            this.expirationDateEdit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutPanel.Controls.Add(this.expirationDateEditLabel, 0, 3);
            this.layoutPanel.Controls.Add(this.expirationDateEdit, 1, 3);
            // 
            // premiumSpinEdit
            // 
            this.premiumSpinEditLabel.AutoSize = true;
            this.premiumSpinEditLabel.Text = "Full Term Premium";
            this.premiumSpinEditLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.premiumSpinEdit.Name = "premiumSpinEdit";
            this.premiumSpinEdit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutPanel.Controls.Add(this.premiumSpinEditLabel, 0, 4);
            this.layoutPanel.Controls.Add(this.premiumSpinEdit, 1, 4);
            // 
            // installmentsSpinEdit
            // 
            this.installmentsSpinEditLabel.AutoSize = true;
            this.installmentsSpinEditLabel.Text = "Installments";
            this.installmentsSpinEditLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.installmentsSpinEdit.Name = "installmentsSpinEdit";
            this.installmentsSpinEdit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutPanel.Controls.Add(this.installmentsSpinEditLabel, 0, 5);
            this.layoutPanel.Controls.Add(this.installmentsSpinEdit, 1, 5);
            // 
            // downPaymentSpinEdit
            // 
            this.downPaymentSpinEditLabel.AutoSize = true;
            this.downPaymentSpinEditLabel.Text = "Down Payment";
            this.downPaymentSpinEditLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.downPaymentSpinEdit.Name = "downPaymentSpinEdit";
            this.downPaymentSpinEdit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutPanel.Controls.Add(this.downPaymentSpinEditLabel, 0, 6);
            this.layoutPanel.Controls.Add(this.downPaymentSpinEdit, 1, 6);
            // 
            // selectPolicyCustomerControl
            // 
            this.selectPolicyCustomerControl.Name = "selectPolicyCustomerControl";
            this.selectPolicyCustomerControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.selectPolicyCustomerControl.Height = 60;
            this.layoutPanel.Controls.Add(this.selectPolicyCustomerControl, 0, 7);
            this.layoutPanel.SetColumnSpan(this.selectPolicyCustomerControl, 2);
            // 
            // producersGridControl
            // 
            this.producersGridControl.Name = "producersGridControl";
            this.producersGridControl.MainView = this.producersGridView;
            this.producersGridControl.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] { this.producerRepositoryItemLookUpEdit });
            this.producersGridView.GridControl = this.producersGridControl;
            this.producersGridView.OptionsView.ShowGroupPanel = false;
            this.producersGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { this.colProducerUID, this.colSplitPercent, this.colRate, this.colRateType, this.colOverrideRate });
            this.colProducerUID.Caption = "Producer";
            this.colProducerUID.FieldName = "ProducerUID";
            this.colProducerUID.Name = "colProducerUID";
            this.colProducerUID.ColumnEdit = this.producerRepositoryItemLookUpEdit;
            this.colProducerUID.Visible = true;
            this.colProducerUID.VisibleIndex = 0;
            this.colSplitPercent.Caption = "Split %";
            this.colSplitPercent.FieldName = "SplitPercent";
            this.colSplitPercent.Name = "colSplitPercent";
            this.colSplitPercent.Visible = true;
            this.colSplitPercent.VisibleIndex = 1;
            this.colRate.Caption = "Rate";
            this.colRate.FieldName = "Rate";
            this.colRate.Name = "colRate";
            this.colRate.Visible = true;
            this.colRate.VisibleIndex = 2;
            this.colRateType.Caption = "Rate Type";
            this.colRateType.FieldName = "RateType";
            this.colRateType.Name = "colRateType";
            this.colRateType.Visible = true;
            this.colRateType.VisibleIndex = 3;
            this.colOverrideRate.Caption = "Override Rate";
            this.colOverrideRate.FieldName = "OverrideRate";
            this.colOverrideRate.Name = "colOverrideRate";
            this.colOverrideRate.Visible = true;
            this.colOverrideRate.VisibleIndex = 4;
            this.producerRepositoryItemLookUpEdit.Name = "producerRepositoryItemLookUpEdit";
            this.producerRepositoryItemLookUpEdit.DisplayMember = "DisplayName";
            this.producerRepositoryItemLookUpEdit.ValueMember = "UID";
            this.producerRepositoryItemLookUpEdit.NullText = "";
            this.producersGridControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.producersGridControl.Height = 90;
            this.layoutPanel.Controls.Add(this.producersGridControl, 0, 8);
            this.layoutPanel.SetColumnSpan(this.producersGridControl, 2);
            // 
            // installmentsButtonPanel
            // 
            this.installmentsButtonPanel.Name = "installmentsButtonPanel";
            this.installmentsButtonPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.installmentsButtonPanel.Height = 30;
            this.layoutPanel.Controls.Add(this.installmentsButtonPanel, 0, 9);
            this.layoutPanel.SetColumnSpan(this.installmentsButtonPanel, 2);
            // 
            // installmentsGridControl
            // 
            this.installmentsGridControl.Name = "installmentsGridControl";
            this.installmentsGridControl.MainView = this.installmentsGridView;
            this.installmentsGridView.GridControl = this.installmentsGridControl;
            this.installmentsGridView.OptionsView.ShowGroupPanel = false;
            this.installmentsGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { this.colEffectiveDate, this.colBillingDate, this.colDueDate, this.colIsDownPayment, this.colAmount });
            this.colEffectiveDate.Caption = "Effective";
            this.colEffectiveDate.FieldName = "EffectiveDate";
            this.colEffectiveDate.Name = "colEffectiveDate";
            this.colEffectiveDate.DisplayFormat.FormatString = "d";
            this.colEffectiveDate.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.colEffectiveDate.Visible = true;
            this.colEffectiveDate.VisibleIndex = 0;
            this.colBillingDate.Caption = "Billing";
            this.colBillingDate.FieldName = "BillingDate";
            this.colBillingDate.Name = "colBillingDate";
            this.colBillingDate.DisplayFormat.FormatString = "d";
            this.colBillingDate.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.colBillingDate.Visible = true;
            this.colBillingDate.VisibleIndex = 1;
            this.colDueDate.Caption = "Due";
            this.colDueDate.FieldName = "DueDate";
            this.colDueDate.Name = "colDueDate";
            this.colDueDate.DisplayFormat.FormatString = "d";
            this.colDueDate.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.colDueDate.Visible = true;
            this.colDueDate.VisibleIndex = 2;
            this.colIsDownPayment.Caption = "Down Payment";
            this.colIsDownPayment.FieldName = "IsDownPayment";
            this.colIsDownPayment.Name = "colIsDownPayment";
            this.colIsDownPayment.Visible = true;
            this.colIsDownPayment.VisibleIndex = 3;
            this.colAmount.Caption = "Amount";
            this.colAmount.FieldName = "Amount";
            this.colAmount.Name = "colAmount";
            this.colAmount.DisplayFormat.FormatString = "c";
            this.colAmount.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colAmount.Visible = true;
            this.colAmount.VisibleIndex = 4;
            this.installmentsGridControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.installmentsGridControl.Height = 110;
            this.layoutPanel.Controls.Add(this.installmentsGridControl, 0, 10);
            this.layoutPanel.SetColumnSpan(this.installmentsGridControl, 2);
            // 
            // risksButtonPanel
            // 
            this.risksButtonPanel.Name = "risksButtonPanel";
            this.risksButtonPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.risksButtonPanel.Height = 30;
            this.layoutPanel.Controls.Add(this.risksButtonPanel, 0, 11);
            this.layoutPanel.SetColumnSpan(this.risksButtonPanel, 2);
            // 
            // risksGridControl
            // 
            this.risksGridControl.Name = "risksGridControl";
            this.risksGridControl.MainView = this.risksGridView;
            this.risksGridControl.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] { this.riskTypeRepositoryItemLookUpEdit });
            this.risksGridView.GridControl = this.risksGridControl;
            this.risksGridView.OptionsView.ShowGroupPanel = false;
            this.risksGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { this.colRiskType, this.colDescription });
            this.colRiskType.Caption = "Type";
            this.colRiskType.FieldName = "RiskType";
            this.colRiskType.Name = "colRiskType";
            this.colRiskType.ColumnEdit = this.riskTypeRepositoryItemLookUpEdit;
            this.colRiskType.Visible = true;
            this.colRiskType.VisibleIndex = 0;
            this.colDescription.Caption = "Description";
            this.colDescription.FieldName = "Description";
            this.colDescription.Name = "colDescription";
            this.colDescription.Visible = true;
            this.colDescription.VisibleIndex = 1;
            this.riskTypeRepositoryItemLookUpEdit.Name = "riskTypeRepositoryItemLookUpEdit";
            this.riskTypeRepositoryItemLookUpEdit.DisplayMember = "Description";
            this.riskTypeRepositoryItemLookUpEdit.ValueMember = "Code";
            this.riskTypeRepositoryItemLookUpEdit.NullText = "";
            this.risksGridControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.risksGridControl.Height = 90;
            this.layoutPanel.Controls.Add(this.risksGridControl, 0, 12);
            this.layoutPanel.SetColumnSpan(this.risksGridControl, 2);
            // 
            // coveragesGridControl
            // 
            this.coveragesGridControl.Name = "coveragesGridControl";
            this.coveragesGridControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.coveragesGridControl.Height = 80;
            this.layoutPanel.Controls.Add(this.coveragesGridControl, 0, 13);
            this.layoutPanel.SetColumnSpan(this.coveragesGridControl, 2);
            // 
            // PolicyEditForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(640, 822);
            this.Controls.Add(this.layoutPanel);
            this.Name = "PolicyEditForm";
            this.Text = "PolicyEditForm";
            this.Controls.SetChildIndex(this.layoutPanel, 0);
            this.layoutPanel.ResumeLayout(false);
            this.layoutPanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
