namespace SoldeLin.Risks.Controls
{
    partial class VehicleEditControl
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TableLayoutPanel layoutPanel;
        private System.Windows.Forms.Label vinTextEditLabel;
        private DevExpress.XtraEditors.TextEdit vinTextEdit;
        private System.Windows.Forms.Label yearSpinEditLabel;
        private DevExpress.XtraEditors.SpinEdit yearSpinEdit;
        private System.Windows.Forms.Label makeTextEditLabel;
        private DevExpress.XtraEditors.TextEdit makeTextEdit;
        private System.Windows.Forms.Label modelTextEditLabel;
        private DevExpress.XtraEditors.TextEdit modelTextEdit;
        private System.Windows.Forms.Label bodyTypeLookUpEditLabel;
        private DevExpress.XtraEditors.LookUpEdit bodyTypeLookUpEdit;
        private System.Windows.Forms.Label plateTextEditLabel;
        private DevExpress.XtraEditors.TextEdit plateTextEdit;
        private System.Windows.Forms.Label vehicleNumberSpinEditLabel;
        private DevExpress.XtraEditors.SpinEdit vehicleNumberSpinEdit;
        private System.Windows.Forms.Label costNewSpinEditLabel;
        private DevExpress.XtraEditors.SpinEdit costNewSpinEdit;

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
            this.vinTextEditLabel = new System.Windows.Forms.Label();
            this.vinTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.yearSpinEditLabel = new System.Windows.Forms.Label();
            this.yearSpinEdit = new DevExpress.XtraEditors.SpinEdit();
            this.makeTextEditLabel = new System.Windows.Forms.Label();
            this.makeTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.modelTextEditLabel = new System.Windows.Forms.Label();
            this.modelTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.bodyTypeLookUpEditLabel = new System.Windows.Forms.Label();
            this.bodyTypeLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
            this.plateTextEditLabel = new System.Windows.Forms.Label();
            this.plateTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.vehicleNumberSpinEditLabel = new System.Windows.Forms.Label();
            this.vehicleNumberSpinEdit = new DevExpress.XtraEditors.SpinEdit();
            this.costNewSpinEditLabel = new System.Windows.Forms.Label();
            this.costNewSpinEdit = new DevExpress.XtraEditors.SpinEdit();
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
            this.layoutPanel.RowCount = 8;
            this.layoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.layoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.layoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.layoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.layoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.layoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.layoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.layoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            // 
            // vinTextEdit
            // 
            this.vinTextEditLabel.AutoSize = true;
            this.vinTextEditLabel.Text = "VIN";
            this.vinTextEditLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.vinTextEdit.Name = "vinTextEdit";
            this.vinTextEdit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutPanel.Controls.Add(this.vinTextEditLabel, 0, 0);
            this.layoutPanel.Controls.Add(this.vinTextEdit, 1, 0);
            // 
            // yearSpinEdit
            // 
            this.yearSpinEditLabel.AutoSize = true;
            this.yearSpinEditLabel.Text = "Year";
            this.yearSpinEditLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.yearSpinEdit.Name = "yearSpinEdit";
            this.yearSpinEdit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutPanel.Controls.Add(this.yearSpinEditLabel, 0, 1);
            this.layoutPanel.Controls.Add(this.yearSpinEdit, 1, 1);
            // 
            // makeTextEdit
            // 
            this.makeTextEditLabel.AutoSize = true;
            this.makeTextEditLabel.Text = "Make";
            this.makeTextEditLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.makeTextEdit.Name = "makeTextEdit";
            this.makeTextEdit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutPanel.Controls.Add(this.makeTextEditLabel, 0, 2);
            this.layoutPanel.Controls.Add(this.makeTextEdit, 1, 2);
            // 
            // modelTextEdit
            // 
            this.modelTextEditLabel.AutoSize = true;
            this.modelTextEditLabel.Text = "Model";
            this.modelTextEditLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.modelTextEdit.Name = "modelTextEdit";
            this.modelTextEdit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutPanel.Controls.Add(this.modelTextEditLabel, 0, 3);
            this.layoutPanel.Controls.Add(this.modelTextEdit, 1, 3);
            // 
            // bodyTypeLookUpEdit
            // 
            this.bodyTypeLookUpEditLabel.AutoSize = true;
            this.bodyTypeLookUpEditLabel.Text = "Body Type";
            this.bodyTypeLookUpEditLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.bodyTypeLookUpEdit.Name = "bodyTypeLookUpEdit";
            this.bodyTypeLookUpEdit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutPanel.Controls.Add(this.bodyTypeLookUpEditLabel, 0, 4);
            this.layoutPanel.Controls.Add(this.bodyTypeLookUpEdit, 1, 4);
            // 
            // plateTextEdit
            // 
            this.plateTextEditLabel.AutoSize = true;
            this.plateTextEditLabel.Text = "Plate Number";
            this.plateTextEditLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.plateTextEdit.Name = "plateTextEdit";
            this.plateTextEdit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutPanel.Controls.Add(this.plateTextEditLabel, 0, 5);
            this.layoutPanel.Controls.Add(this.plateTextEdit, 1, 5);
            // 
            // vehicleNumberSpinEdit
            // 
            this.vehicleNumberSpinEditLabel.AutoSize = true;
            this.vehicleNumberSpinEditLabel.Text = "Vehicle #";
            this.vehicleNumberSpinEditLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.vehicleNumberSpinEdit.Name = "vehicleNumberSpinEdit";
            this.vehicleNumberSpinEdit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutPanel.Controls.Add(this.vehicleNumberSpinEditLabel, 0, 6);
            this.layoutPanel.Controls.Add(this.vehicleNumberSpinEdit, 1, 6);
            // 
            // costNewSpinEdit
            // 
            this.costNewSpinEditLabel.AutoSize = true;
            this.costNewSpinEditLabel.Text = "Cost New";
            this.costNewSpinEditLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.costNewSpinEdit.Name = "costNewSpinEdit";
            this.costNewSpinEdit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutPanel.Controls.Add(this.costNewSpinEditLabel, 0, 7);
            this.layoutPanel.Controls.Add(this.costNewSpinEdit, 1, 7);
            // 
            // VehicleEditControl
            // 
            this.Controls.Add(this.layoutPanel);
            this.Name = "VehicleEditControl";
            this.Size = new System.Drawing.Size(420, 320);
            this.layoutPanel.ResumeLayout(false);
            this.layoutPanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
