namespace SoldeLin.Drivers.Forms
{
    partial class CommercialDriverResponsibilityEditForm
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TableLayoutPanel layoutPanel;
        private System.Windows.Forms.Label incidentDateEditLabel;
        private DevExpress.XtraEditors.DateEdit incidentDateEdit;
        private System.Windows.Forms.Label descriptionTextEditLabel;
        private DevExpress.XtraEditors.TextEdit descriptionTextEdit;
        private System.Windows.Forms.Label amountSpinEditLabel;
        private DevExpress.XtraEditors.SpinEdit amountSpinEdit;

        private void InitializeComponent()
        {
            this.layoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.incidentDateEditLabel = new System.Windows.Forms.Label();
            this.incidentDateEdit = new DevExpress.XtraEditors.DateEdit();
            this.descriptionTextEditLabel = new System.Windows.Forms.Label();
            this.descriptionTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.amountSpinEditLabel = new System.Windows.Forms.Label();
            this.amountSpinEdit = new DevExpress.XtraEditors.SpinEdit();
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
            // incidentDateEdit
            // 
            this.incidentDateEditLabel.AutoSize = true;
            this.incidentDateEditLabel.Text = "Incident Date";
            this.incidentDateEditLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.incidentDateEdit.Name = "incidentDateEdit";
            this.incidentDateEdit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutPanel.Controls.Add(this.incidentDateEditLabel, 0, 0);
            this.layoutPanel.Controls.Add(this.incidentDateEdit, 1, 0);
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
            // CommercialDriverResponsibilityEditForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(460, 170);
            this.Controls.Add(this.layoutPanel);
            this.Name = "CommercialDriverResponsibilityEditForm";
            this.Text = "CommercialDriverResponsibilityEditForm";
            this.Controls.SetChildIndex(this.layoutPanel, 0);
            this.layoutPanel.ResumeLayout(false);
            this.layoutPanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
