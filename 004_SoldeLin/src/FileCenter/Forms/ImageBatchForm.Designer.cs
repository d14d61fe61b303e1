namespace SoldeLin.FileCenter.Forms
{
    partial class ImageBatchForm
    {
        private System.Windows.Forms.ToolStrip batchToolStrip;
        private System.Windows.Forms.ToolStripButton scanButton;
        private System.Windows.Forms.ToolStripButton selectSourceButton;
        private System.Windows.Forms.ToolStripButton addFilesButton;
        private System.Windows.Forms.ToolStripButton pasteButton;
        private System.Windows.Forms.ToolStripButton deleteButton;
        private System.Windows.Forms.ToolStripButton removeBlanksButton;
        private System.Windows.Forms.ToolStripButton exportButton;
        private System.Windows.Forms.ToolStripMenuItem smallSizeItem;
        private System.Windows.Forms.ToolStripMenuItem normalSizeItem;
        private System.Windows.Forms.ToolStripMenuItem largeSizeItem;
        private System.Windows.Forms.ToolStripMenuItem extraLargeSizeItem;
        private System.Windows.Forms.ToolStripMenuItem maxSizeItem;
        private System.Windows.Forms.ToolStripButton duplexButton;
        private System.Windows.Forms.ToolStripButton colorButton;
        private System.Windows.Forms.ToolStripLabel scannerLabel;
        private System.Windows.Forms.ToolStripDropDownButton sizeDropDownButton;
        private ImageRotationToolStrip.RotationToolStrip rotationToolStrip;
        private SoldeLin.FileCenter.Controls.ThumbnailControl thumbnailControl;
        private System.Windows.Forms.FlowLayoutPanel buttonPanel;
        private System.Windows.Forms.Button saveButton;
        private System.Windows.Forms.Button cancelButton;

        private void InitializeComponent()
        {
            this.batchToolStrip = new System.Windows.Forms.ToolStrip();
            this.scanButton = new System.Windows.Forms.ToolStripButton();
            this.selectSourceButton = new System.Windows.Forms.ToolStripButton();
            this.addFilesButton = new System.Windows.Forms.ToolStripButton();
            this.pasteButton = new System.Windows.Forms.ToolStripButton();
            this.deleteButton = new System.Windows.Forms.ToolStripButton();
            this.removeBlanksButton = new System.Windows.Forms.ToolStripButton();
            this.exportButton = new System.Windows.Forms.ToolStripButton();
            this.smallSizeItem = new System.Windows.Forms.ToolStripMenuItem();
            this.normalSizeItem = new System.Windows.Forms.ToolStripMenuItem();
            this.largeSizeItem = new System.Windows.Forms.ToolStripMenuItem();
            this.extraLargeSizeItem = new System.Windows.Forms.ToolStripMenuItem();
            this.maxSizeItem = new System.Windows.Forms.ToolStripMenuItem();
            this.duplexButton = new System.Windows.Forms.ToolStripButton();
            this.colorButton = new System.Windows.Forms.ToolStripButton();
            this.scannerLabel = new System.Windows.Forms.ToolStripLabel();
            this.sizeDropDownButton = new System.Windows.Forms.ToolStripDropDownButton();
            this.rotationToolStrip = new ImageRotationToolStrip.RotationToolStrip();
            this.thumbnailControl = new SoldeLin.FileCenter.Controls.ThumbnailControl();
            this.buttonPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.saveButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            this.batchToolStrip.SuspendLayout();
            this.buttonPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // batchToolStrip
            // 
            this.batchToolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.batchToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.scanButton,
            this.selectSourceButton,
            this.duplexButton,
            this.colorButton,
            this.scannerLabel,
            this.addFilesButton,
            this.pasteButton,
            this.deleteButton,
            this.removeBlanksButton,
            this.exportButton,
            this.sizeDropDownButton});
            this.batchToolStrip.Name = "batchToolStrip";
            // 
            // scanButton
            // 
            this.scanButton.Name = "scanButton";
            this.scanButton.Text = "Scan";
            this.scanButton.Click += new System.EventHandler(this.scanButton_Click);
            // 
            // selectSourceButton
            // 
            this.selectSourceButton.Name = "selectSourceButton";
            this.selectSourceButton.Text = "Select Source";
            this.selectSourceButton.Click += new System.EventHandler(this.selectSourceButton_Click);
            // 
            // addFilesButton
            // 
            this.addFilesButton.Name = "addFilesButton";
            this.addFilesButton.Text = "Add Files";
            this.addFilesButton.Click += new System.EventHandler(this.addFilesButton_Click);
            // 
            // pasteButton
            // 
            this.pasteButton.Name = "pasteButton";
            this.pasteButton.Text = "Paste";
            this.pasteButton.Click += new System.EventHandler(this.pasteButton_Click);
            // 
            // deleteButton
            // 
            this.deleteButton.Name = "deleteButton";
            this.deleteButton.Text = "Delete";
            this.deleteButton.Click += new System.EventHandler(this.deleteButton_Click);
            // 
            // removeBlanksButton
            // 
            this.removeBlanksButton.Name = "removeBlanksButton";
            this.removeBlanksButton.Text = "Remove Blanks";
            this.removeBlanksButton.Click += new System.EventHandler(this.removeBlanksButton_Click);
            // 
            // exportButton
            // 
            this.exportButton.Name = "exportButton";
            this.exportButton.Text = "Export";
            this.exportButton.Click += new System.EventHandler(this.exportButton_Click);
            // 
            // smallSizeItem
            // 
            this.smallSizeItem.Name = "smallSizeItem";
            this.smallSizeItem.Text = "Small";
            this.smallSizeItem.Click += new System.EventHandler(this.sizeItem_Click);
            // 
            // normalSizeItem
            // 
            this.normalSizeItem.Name = "normalSizeItem";
            this.normalSizeItem.Text = "Normal";
            this.normalSizeItem.Click += new System.EventHandler(this.sizeItem_Click);
            // 
            // largeSizeItem
            // 
            this.largeSizeItem.Name = "largeSizeItem";
            this.largeSizeItem.Text = "Large";
            this.largeSizeItem.Click += new System.EventHandler(this.sizeItem_Click);
            // 
            // extraLargeSizeItem
            // 
            this.extraLargeSizeItem.Name = "extraLargeSizeItem";
            this.extraLargeSizeItem.Text = "Extra Large";
            this.extraLargeSizeItem.Click += new System.EventHandler(this.sizeItem_Click);
            // 
            // maxSizeItem
            // 
            this.maxSizeItem.Name = "maxSizeItem";
            this.maxSizeItem.Text = "Max";
            this.maxSizeItem.Click += new System.EventHandler(this.sizeItem_Click);
            // 
            // duplexButton
            // 
            this.duplexButton.CheckOnClick = true;
            this.duplexButton.Name = "duplexButton";
            this.duplexButton.Text = "Duplex";
            // 
            // colorButton
            // 
            this.colorButton.CheckOnClick = true;
            this.colorButton.Name = "colorButton";
            this.colorButton.Text = "Color";
            // 
            // scannerLabel
            // 
            this.scannerLabel.Name = "scannerLabel";
            // 
            // sizeDropDownButton
            // 
            this.sizeDropDownButton.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.smallSizeItem,
            this.normalSizeItem,
            this.largeSizeItem,
            this.extraLargeSizeItem,
            this.maxSizeItem});
            this.sizeDropDownButton.Name = "sizeDropDownButton";
            this.sizeDropDownButton.Text = "Size";
            // 
            // rotationToolStrip
            // 
            this.rotationToolStrip.Name = "rotationToolStrip";
            // 
            // thumbnailControl
            // 
            this.thumbnailControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.thumbnailControl.Name = "thumbnailControl";
            this.thumbnailControl.TabIndex = 0;
            // 
            // buttonPanel
            // 
            this.buttonPanel.AutoSize = true;
            this.buttonPanel.Controls.Add(this.cancelButton);
            this.buttonPanel.Controls.Add(this.saveButton);
            this.buttonPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.buttonPanel.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this.buttonPanel.Name = "buttonPanel";
            // 
            // saveButton
            // 
            this.saveButton.AutoSize = true;
            this.saveButton.Name = "saveButton";
            this.saveButton.Text = "Save";
            this.saveButton.Click += new System.EventHandler(this.saveButton_Click);
            // 
            // cancelButton
            // 
            this.cancelButton.AutoSize = true;
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Text = "Cancel";
            this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
            // 
            // ImageBatchForm
            // 
            this.ClientSize = new System.Drawing.Size(760, 600);
            this.Controls.Add(this.thumbnailControl);
            this.Controls.Add(this.rotationToolStrip);
            this.Controls.Add(this.batchToolStrip);
            this.Controls.Add(this.buttonPanel);
            this.Name = "ImageBatchForm";
            this.Text = "Batch";
            this.batchToolStrip.ResumeLayout(false);
            this.batchToolStrip.PerformLayout();
            this.buttonPanel.ResumeLayout(false);
            this.buttonPanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
