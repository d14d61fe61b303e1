namespace SoldeLin.Drivers.Forms
{
    partial class DriverViolationEditForm
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TableLayoutPanel layoutPanel;
        private System.Windows.Forms.Label violationDateEditLabel;
        private DevExpress.XtraEditors.DateEdit violationDateEdit;
        private System.Windows.Forms.Label violationTypeLookUpEditLabel;
        private DevExpress.XtraEditors.LookUpEdit violationTypeLookUpEdit;
        private System.Windows.Forms.Label descriptionTextEditLabel;
        private DevExpress.XtraEditors.TextEdit descriptionTextEdit;
        private System.Windows.Forms.Label pointsSpinEditLabel;
        private DevExpress.XtraEditors.SpinEdit pointsSpinEdit;

        private void InitializeComponent()
        {
            this.layoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.violationDateEditLabel = new System.Windows.Forms.Label();
            this.violationDateEdit = new DevExpress.XtraEditors.DateEdit();
            this.violationTypeLookUpEditLabel = new System.Windows.Forms.Label();
            this.violationTypeLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
            this.descriptionTextEditLabel = new System.Windows.Forms.Label();
            this.descriptionTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.pointsSpinEditLabel = new System.Windows.Forms.Label();
            this.pointsSpinEdit = new DevExpress.XtraEditors.SpinEdit();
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
            // violationDateEdit
            // 
            this.violationDateEditLabel.AutoSize = true;
            this.violationDateEditLabel.Text = "Date";
            this.violationDateEditLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.violationDateEdit.Name = "violationDateEdit";
            this.violationDateEdit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutPanel.Controls.Add(this.violationDateEditLabel, 0, 0);
            this.layoutPanel.Controls.Add(this.violationDateEdit, 1, 0);
            // 
            // violationTypeLookUpEdit
            // 
            this.violationTypeLookUpEditLabel.AutoSize = true;
            this.violationTypeLookUpEditLabel.Text = "Violation";
            this.violationTypeLookUpEditLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.violationTypeLookUpEdit.Name = "violationTypeLookUpEdit";
            this.violationTypeLookUpEdit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutPanel.Controls.Add(this.violationTypeLookUpEditLabel, 0, 1);
            this.layoutPanel.Controls.Add(this.violationTypeLookUpEdit, 1, 1);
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
            // pointsSpinEdit
            // 
            this.pointsSpinEditLabel.AutoSize = true;
            this.pointsSpinEditLabel.Text = "Points";
            this.pointsSpinEditLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.pointsSpinEdit.Name = "pointsSpinEdit";
            this.pointsSpinEdit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutPanel.Controls.Add(this.pointsSpinEditLabel, 0, 3);
            this.layoutPanel.Controls.Add(this.pointsSpinEdit, 1, 3);
            // 
            // DriverViolationEditForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(460, 200);
            this.Controls.Add(this.layoutPanel);
            this.Name = "DriverViolationEditForm";
            this.Text = "DriverViolationEditForm";
            this.Controls.SetChildIndex(this.layoutPanel, 0);
            this.layoutPanel.ResumeLayout(false);
            this.layoutPanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
