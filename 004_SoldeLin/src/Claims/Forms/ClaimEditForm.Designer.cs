namespace SoldeLin.Claims.Forms
{
    partial class ClaimEditForm
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TableLayoutPanel layoutPanel;
        private System.Windows.Forms.Label claimNumberTextEditLabel;
        private DevExpress.XtraEditors.TextEdit claimNumberTextEdit;
        private System.Windows.Forms.Label descriptionTextEditLabel;
        private DevExpress.XtraEditors.TextEdit descriptionTextEdit;
        private System.Windows.Forms.Label lossDateEditLabel;
        private DevExpress.XtraEditors.DateEdit lossDateEdit;
        private System.Windows.Forms.Label reportedToAgencyDateEditLabel;
        private DevExpress.XtraEditors.DateEdit reportedToAgencyDateEdit;
        private System.Windows.Forms.Label reportedToCarrierDateEditLabel;
        private DevExpress.XtraEditors.DateEdit reportedToCarrierDateEdit;
        private System.Windows.Forms.Label lossTypeLookUpEditLabel;
        private DevExpress.XtraEditors.LookUpEdit lossTypeLookUpEdit;
        private System.Windows.Forms.Label adjustorLookUpEditLabel;
        private DevExpress.XtraEditors.LookUpEdit adjustorLookUpEdit;
        private System.Windows.Forms.Label closedCheckEditLabel;
        private DevExpress.XtraEditors.CheckEdit closedCheckEdit;
        private System.Windows.Forms.Label closedDateEditLabel;
        private DevExpress.XtraEditors.DateEdit closedDateEdit;
        private System.Windows.Forms.Label noteMemoEditLabel;
        private DevExpress.XtraEditors.MemoEdit noteMemoEdit;

        private void InitializeComponent()
        {
            this.layoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.claimNumberTextEditLabel = new System.Windows.Forms.Label();
            this.claimNumberTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.descriptionTextEditLabel = new System.Windows.Forms.Label();
            this.descriptionTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.lossDateEditLabel = new System.Windows.Forms.Label();
            this.lossDateEdit = new DevExpress.XtraEditors.DateEdit();
            this.reportedToAgencyDateEditLabel = new System.Windows.Forms.Label();
            this.reportedToAgencyDateEdit = new DevExpress.XtraEditors.DateEdit();
            this.reportedToCarrierDateEditLabel = new System.Windows.Forms.Label();
            this.reportedToCarrierDateEdit = new DevExpress.XtraEditors.DateEdit();
            this.lossTypeLookUpEditLabel = new System.Windows.Forms.Label();
            this.lossTypeLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
            this.adjustorLookUpEditLabel = new System.Windows.Forms.Label();
            this.adjustorLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
            this.closedCheckEditLabel = new System.Windows.Forms.Label();
            this.closedCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            this.closedDateEditLabel = new System.Windows.Forms.Label();
            this.closedDateEdit = new DevExpress.XtraEditors.DateEdit();
            this.noteMemoEditLabel = new System.Windows.Forms.Label();
            this.noteMemoEdit = new DevExpress.XtraEditors.MemoEdit();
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
            this.layoutPanel.RowCount = 10;
            this.layoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.layoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.layoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.layoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.layoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.layoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.layoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.layoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.layoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.layoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            // 
            // claimNumberTextEdit
            // 
            this.claimNumberTextEditLabel.AutoSize = true;
            this.claimNumberTextEditLabel.Text = "Claim Number";
            this.claimNumberTextEditLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.claimNumberTextEdit.Name = "claimNumberTextEdit";
            this.claimNumberTextEdit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutPanel.Controls.Add(this.claimNumberTextEditLabel, 0, 0);
            this.layoutPanel.Controls.Add(this.claimNumberTextEdit, 1, 0);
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
            // lossDateEdit
            // 
            this.lossDateEditLabel.AutoSize = true;
            this.lossDateEditLabel.Text = "Loss Date";
            this.lossDateEditLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lossDateEdit.Name = "lossDateEdit";
            this.lossDateEdit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutPanel.Controls.Add(this.lossDateEditLabel, 0, 2);
            this.layoutPanel.Controls.Add(this.lossDateEdit, 1, 2);
            // 
            // reportedToAgencyDateEdit
            // 
            this.reportedToAgencyDateEditLabel.AutoSize = true;
            this.reportedToAgencyDateEditLabel.Text = "Reported to Agency";
            this.reportedToAgencyDateEditLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.reportedToAgencyDateEdit.Name = "reportedToAgencyDateEdit";
            this.reportedToAgencyDateEdit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutPanel.Controls.Add(this.reportedToAgencyDateEditLabel, 0, 3);
            this.layoutPanel.Controls.Add(this.reportedToAgencyDateEdit, 1, 3);
            // 
            // reportedToCarrierDateEdit
            // 
            this.reportedToCarrierDateEditLabel.AutoSize = true;
            this.reportedToCarrierDateEditLabel.Text = "Reported to Carrier";
            this.reportedToCarrierDateEditLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.reportedToCarrierDateEdit.Name = "reportedToCarrierDateEdit";
            this.reportedToCarrierDateEdit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutPanel.Controls.Add(this.reportedToCarrierDateEditLabel, 0, 4);
            this.layoutPanel.Controls.Add(this.reportedToCarrierDateEdit, 1, 4);
            // 
            // lossTypeLookUpEdit
            // 
            this.lossTypeLookUpEditLabel.AutoSize = true;
            this.lossTypeLookUpEditLabel.Text = "Loss Type";
            this.lossTypeLookUpEditLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lossTypeLookUpEdit.Name = "lossTypeLookUpEdit";
            this.lossTypeLookUpEdit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutPanel.Controls.Add(this.lossTypeLookUpEditLabel, 0, 5);
            this.layoutPanel.Controls.Add(this.lossTypeLookUpEdit, 1, 5);
            // 
            // adjustorLookUpEdit
            // 
            this.adjustorLookUpEditLabel.AutoSize = true;
            this.adjustorLookUpEditLabel.Text = "Adjuster";
            this.adjustorLookUpEditLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.adjustorLookUpEdit.Name = "adjustorLookUpEdit";
            this.adjustorLookUpEdit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutPanel.Controls.Add(this.adjustorLookUpEditLabel, 0, 6);
            this.layoutPanel.Controls.Add(this.adjustorLookUpEdit, 1, 6);
            // 
            // closedCheckEdit
            // 
            this.closedCheckEditLabel.AutoSize = true;
            this.closedCheckEditLabel.Text = "Closed";
            this.closedCheckEditLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.closedCheckEdit.Name = "closedCheckEdit";
            this.closedCheckEdit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutPanel.Controls.Add(this.closedCheckEditLabel, 0, 7);
            this.layoutPanel.Controls.Add(this.closedCheckEdit, 1, 7);
            // 
            // closedDateEdit
            // 
            this.closedDateEditLabel.AutoSize = true;
            this.closedDateEditLabel.Text = "Closed Date";
            this.closedDateEditLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.closedDateEdit.Name = "closedDateEdit";
            this.closedDateEdit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutPanel.Controls.Add(this.closedDateEditLabel, 0, 8);
            this.layoutPanel.Controls.Add(this.closedDateEdit, 1, 8);
            // 
            // noteMemoEdit
            // 
            this.noteMemoEditLabel.AutoSize = true;
            this.noteMemoEditLabel.Text = "Note";
            this.noteMemoEditLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.noteMemoEdit.Name = "noteMemoEdit";
            this.noteMemoEdit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutPanel.Controls.Add(this.noteMemoEditLabel, 0, 9);
            this.layoutPanel.Controls.Add(this.noteMemoEdit, 1, 9);
            // 
            // ClaimEditForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(480, 420);
            this.Controls.Add(this.layoutPanel);
            this.Name = "ClaimEditForm";
            this.Text = "ClaimEditForm";
            this.Controls.SetChildIndex(this.layoutPanel, 0);
            this.layoutPanel.ResumeLayout(false);
            this.layoutPanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
