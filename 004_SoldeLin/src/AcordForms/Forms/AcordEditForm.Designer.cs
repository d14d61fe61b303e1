namespace SoldeLin.AcordForms.Forms
{
    partial class AcordEditForm
    {
        private SoldeLin.AcordForms.Controls.PDFViewer pdfViewer;
        private SoldeLin.AcordForms.Controls.HolderToolbarControl holderToolbarControl;
        private SoldeLin.AcordForms.Controls.VehicleDriverToolbarControl vehicleDriverToolbarControl;
        private System.Windows.Forms.Panel descriptionPanel;
        private System.Windows.Forms.Label descriptionLabel;
        private DevExpress.XtraEditors.TextEdit descriptionTextEdit;
        private DevExpress.XtraBars.PopupMenu stampsPopupMenu;

        private void InitializeComponent()
        {
            this.pdfViewer = new SoldeLin.AcordForms.Controls.PDFViewer();
            this.holderToolbarControl = new SoldeLin.AcordForms.Controls.HolderToolbarControl();
            this.vehicleDriverToolbarControl = new SoldeLin.AcordForms.Controls.VehicleDriverToolbarControl();
            this.descriptionPanel = new System.Windows.Forms.Panel();
            this.descriptionLabel = new System.Windows.Forms.Label();
            this.descriptionTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.stampsPopupMenu = new DevExpress.XtraBars.PopupMenu();
            this.descriptionPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // descriptionPanel
            // 
            this.descriptionLabel.Text = "Description";
            this.descriptionLabel.AutoSize = true;
            this.descriptionLabel.Location = new System.Drawing.Point(6, 8);
            this.descriptionTextEdit.Name = "descriptionTextEdit";
            this.descriptionTextEdit.Location = new System.Drawing.Point(80, 4);
            this.descriptionTextEdit.Width = 400;
            this.descriptionPanel.Controls.Add(this.descriptionLabel);
            this.descriptionPanel.Controls.Add(this.descriptionTextEdit);
            this.descriptionPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.descriptionPanel.Height = 30;
            // 
            // holderToolbarControl, vehicleDriverToolbarControl
            // 
            this.holderToolbarControl.Dock = System.Windows.Forms.DockStyle.Top;
            this.holderToolbarControl.Name = "holderToolbarControl";
            this.vehicleDriverToolbarControl.Dock = System.Windows.Forms.DockStyle.Top;
            this.vehicleDriverToolbarControl.Name = "vehicleDriverToolbarControl";
            // 
            // pdfViewer
            // 
            this.pdfViewer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pdfViewer.Name = "pdfViewer";
            // 
            // stampsPopupMenu
            // 
            this.stampsPopupMenu.Manager = this.barManager;
            // 
            // AcordEditForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(720, 760);
            this.Controls.Add(this.pdfViewer);
            this.Controls.Add(this.vehicleDriverToolbarControl);
            this.Controls.Add(this.holderToolbarControl);
            this.Controls.Add(this.descriptionPanel);
            this.Name = "AcordEditForm";
            this.Text = "Acord Form";
            this.Controls.SetChildIndex(this.descriptionPanel, 0);
            this.Controls.SetChildIndex(this.holderToolbarControl, 0);
            this.Controls.SetChildIndex(this.vehicleDriverToolbarControl, 0);
            this.Controls.SetChildIndex(this.pdfViewer, 0);
            this.descriptionPanel.ResumeLayout(false);
            this.descriptionPanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
