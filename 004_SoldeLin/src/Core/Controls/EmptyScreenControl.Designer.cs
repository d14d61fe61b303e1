namespace SoldeLin.Core.Controls
{
    partial class EmptyScreenControl
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.captionLabel = new DevExpress.XtraEditors.LabelControl();
            this.subCaptionLabel = new DevExpress.XtraEditors.LabelControl();
            this.SuspendLayout();
            // 
            // captionLabel
            // 
            this.captionLabel.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F);
            this.captionLabel.Appearance.ForeColor = System.Drawing.Color.DimGray;
            this.captionLabel.Dock = System.Windows.Forms.DockStyle.Top;
            this.captionLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.captionLabel.Height = 60;
            this.captionLabel.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.captionLabel.Name = "captionLabel";
            this.captionLabel.Text = "Caption";
            // 
            // subCaptionLabel
            // 
            this.subCaptionLabel.Appearance.ForeColor = System.Drawing.Color.Gray;
            this.subCaptionLabel.Dock = System.Windows.Forms.DockStyle.Top;
            this.subCaptionLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.subCaptionLabel.Height = 30;
            this.subCaptionLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.subCaptionLabel.Name = "subCaptionLabel";
            this.subCaptionLabel.Text = "Subcaption";
            // 
            // EmptyScreenControl
            // 
            this.Controls.Add(this.subCaptionLabel);
            this.Controls.Add(this.captionLabel);
            this.Name = "EmptyScreenControl";
            this.Size = new System.Drawing.Size(400, 200);
            this.ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraEditors.LabelControl captionLabel;
        private DevExpress.XtraEditors.LabelControl subCaptionLabel;
    }
}
