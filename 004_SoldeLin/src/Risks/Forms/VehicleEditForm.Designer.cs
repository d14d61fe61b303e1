namespace SoldeLin.Risks.Forms
{
    partial class VehicleEditForm
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TableLayoutPanel layoutPanel;
        private System.Windows.Forms.Label descriptionTextEditLabel;
        private DevExpress.XtraEditors.TextEdit descriptionTextEdit;
        private System.Windows.Forms.Label locationLookUpEditLabel;
        private DevExpress.XtraEditors.LookUpEdit locationLookUpEdit;
        private DevExpress.XtraEditors.SimpleButton newLocationButton;
        private SoldeLin.Risks.Controls.VehicleEditControl vehicleEditControl;
        private SoldeLin.Risks.Controls.PersonalVehicleEditControl personalVehicleEditControl;
        private SoldeLin.Risks.Controls.DriversGridControl driversGridControl;
        private SoldeLin.Policies.Controls.CoveragesGridControl coveragesGridControl;

        private void InitializeComponent()
        {
            this.layoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.descriptionTextEditLabel = new System.Windows.Forms.Label();
            this.descriptionTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.locationLookUpEditLabel = new System.Windows.Forms.Label();
            this.locationLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
            this.newLocationButton = new DevExpress.XtraEditors.SimpleButton();
            this.vehicleEditControl = new SoldeLin.Risks.Controls.VehicleEditControl();
            this.personalVehicleEditControl = new SoldeLin.Risks.Controls.PersonalVehicleEditControl();
            this.driversGridControl = new SoldeLin.Risks.Controls.DriversGridControl();
            this.coveragesGridControl = new SoldeLin.Policies.Controls.CoveragesGridControl();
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
            this.layoutPanel.RowCount = 7;
            this.layoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.layoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.layoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.layoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.layoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.layoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.layoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            // 
            // descriptionTextEdit
            // 
            this.descriptionTextEditLabel.AutoSize = true;
            this.descriptionTextEditLabel.Text = "Description";
            this.descriptionTextEditLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.descriptionTextEdit.Name = "descriptionTextEdit";
            this.descriptionTextEdit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutPanel.Controls.Add(this.descriptionTextEditLabel, 0, 0);
            this.layoutPanel.Controls.Add(this.descriptionTextEdit, 1, 0);
            // 
            // locationLookUpEdit
            // 
            this.locationLookUpEditLabel.AutoSize = true;
            this.locationLookUpEditLabel.Text = "Location";
            this.locationLookUpEditLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.locationLookUpEdit.Name = "locationLookUpEdit";
            this.locationLookUpEdit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutPanel.Controls.Add(this.locationLookUpEditLabel, 0, 1);
            this.layoutPanel.Controls.Add(this.locationLookUpEdit, 1, 1);
            // 
            // newLocationButton
            // 
            this.newLocationButton.Name = "newLocationButton";
            this.newLocationButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.newLocationButton.Height = 24;
            this.layoutPanel.Controls.Add(this.newLocationButton, 0, 2);
            this.layoutPanel.SetColumnSpan(this.newLocationButton, 2);
            // 
            // vehicleEditControl
            // 
            this.vehicleEditControl.Name = "vehicleEditControl";
            this.vehicleEditControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.vehicleEditControl.Height = 250;
            this.layoutPanel.Controls.Add(this.vehicleEditControl, 0, 3);
            this.layoutPanel.SetColumnSpan(this.vehicleEditControl, 2);
            // 
            // personalVehicleEditControl
            // 
            this.personalVehicleEditControl.Name = "personalVehicleEditControl";
            this.personalVehicleEditControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.personalVehicleEditControl.Height = 190;
            this.layoutPanel.Controls.Add(this.personalVehicleEditControl, 0, 4);
            this.layoutPanel.SetColumnSpan(this.personalVehicleEditControl, 2);
            // 
            // driversGridControl
            // 
            this.driversGridControl.Name = "driversGridControl";
            this.driversGridControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.driversGridControl.Height = 140;
            this.layoutPanel.Controls.Add(this.driversGridControl, 0, 5);
            this.layoutPanel.SetColumnSpan(this.driversGridControl, 2);
            // 
            // coveragesGridControl
            // 
            this.coveragesGridControl.Name = "coveragesGridControl";
            this.coveragesGridControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.coveragesGridControl.Height = 90;
            this.layoutPanel.Controls.Add(this.coveragesGridControl, 0, 6);
            this.layoutPanel.SetColumnSpan(this.coveragesGridControl, 2);
            // 
            // VehicleEditForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(520, 864);
            this.Controls.Add(this.layoutPanel);
            this.Name = "VehicleEditForm";
            this.Text = "VehicleEditForm";
            this.Controls.SetChildIndex(this.layoutPanel, 0);
            this.layoutPanel.ResumeLayout(false);
            this.layoutPanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
