namespace SoldeLin.FileCenter.Controls
{
    partial class ImageViewerControl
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

        private void InitializeComponent()
        {
            this.rotationToolStrip = new ImageRotationToolStrip.RotationToolStrip();
            this.thumbnailControl = new SoldeLin.FileCenter.Controls.ThumbnailControl();
            this.splitter = new System.Windows.Forms.Splitter();
            this.pagePictureBox = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pagePictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // rotationToolStrip
            // 
            this.rotationToolStrip.Name = "rotationToolStrip";
            this.rotationToolStrip.Dock = System.Windows.Forms.DockStyle.Top;
            // 
            // thumbnailControl
            // 
            this.thumbnailControl.Dock = System.Windows.Forms.DockStyle.Left;
            this.thumbnailControl.Name = "thumbnailControl";
            this.thumbnailControl.Size = new System.Drawing.Size(130, 400);
            this.thumbnailControl.TabIndex = 0;
            // 
            // splitter
            // 
            this.splitter.Dock = System.Windows.Forms.DockStyle.Left;
            this.splitter.Name = "splitter";
            // 
            // pagePictureBox
            // 
            this.pagePictureBox.BackColor = System.Drawing.Color.Gray;
            this.pagePictureBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pagePictureBox.Name = "pagePictureBox";
            this.pagePictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pagePictureBox.TabStop = false;
            // 
            // ImageViewerControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pagePictureBox);
            this.Controls.Add(this.splitter);
            this.Controls.Add(this.thumbnailControl);
            this.Controls.Add(this.rotationToolStrip);
            this.Name = "ImageViewerControl";
            this.Size = new System.Drawing.Size(600, 450);
            ((System.ComponentModel.ISupportInitialize)(this.pagePictureBox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private ImageRotationToolStrip.RotationToolStrip rotationToolStrip;
        private SoldeLin.FileCenter.Controls.ThumbnailControl thumbnailControl;
        private System.Windows.Forms.Splitter splitter;
        private System.Windows.Forms.PictureBox pagePictureBox;
    }
}
