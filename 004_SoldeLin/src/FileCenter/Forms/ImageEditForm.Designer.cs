namespace SoldeLin.FileCenter.Forms
{
    partial class ImageEditForm
    {
        private System.Windows.Forms.Panel mainPanel;
        private System.Windows.Forms.TableLayoutPanel layoutPanel;
        private System.Windows.Forms.Label descriptionLabel;
        private DevExpress.XtraEditors.TextEdit descriptionTextEdit;
        private System.Windows.Forms.Label summaryLabel;
        private DevExpress.XtraEditors.MemoEdit summaryMemoEdit;
        private System.Windows.Forms.Button tagsButton;
        private System.Windows.Forms.Label tagsLabel;
        private System.Windows.Forms.Label entityLabel;
        private DevExpress.XtraEditors.LookUpEdit entityLookUpEdit;
        private System.Windows.Forms.Label folderLabel;
        private DevExpress.XtraEditors.LookUpEdit folderLookUpEdit;
        private System.Windows.Forms.ToolStrip actionToolStrip;
        private System.Windows.Forms.ToolStripButton printButton;
        private System.Windows.Forms.ToolStripButton exportAllButton;
        private System.Windows.Forms.ToolStripButton exportSelectedButton;
        private System.Windows.Forms.ToolStripButton emailAllButton;
        private System.Windows.Forms.ToolStripButton emailSelectedButton;
        private System.Windows.Forms.ToolStripButton addNoteButton;
        private System.Windows.Forms.ToolStripButton addTaskButton;
        private SoldeLin.FileCenter.Controls.ImageViewerControl imageViewerControl;
        private System.Windows.Forms.Panel filePanel;
        private System.Windows.Forms.PictureBox fileIconPictureBox;
        private System.Windows.Forms.Label fileNameLabel;
        private System.Windows.Forms.Button openFileButton;

        private void InitializeComponent()
        {
            this.mainPanel = new System.Windows.Forms.Panel();
            this.layoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.descriptionLabel = new System.Windows.Forms.Label();
            this.descriptionTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.summaryLabel = new System.Windows.Forms.Label();
            this.summaryMemoEdit = new DevExpress.XtraEditors.MemoEdit();
            this.tagsButton = new System.Windows.Forms.Button();
            this.tagsLabel = new System.Windows.Forms.Label();
            this.entityLabel = new System.Windows.Forms.Label();
            this.entityLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
            this.folderLabel = new System.Windows.Forms.Label();
            this.folderLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
            this.actionToolStrip = new System.Windows.Forms.ToolStrip();
            this.printButton = new System.Windows.Forms.ToolStripButton();
            this.exportAllButton = new System.Windows.Forms.ToolStripButton();
            this.exportSelectedButton = new System.Windows.Forms.ToolStripButton();
            this.emailAllButton = new System.Windows.Forms.ToolStripButton();
            this.emailSelectedButton = new System.Windows.Forms.ToolStripButton();
            this.addNoteButton = new System.Windows.Forms.ToolStripButton();
            this.addTaskButton = new System.Windows.Forms.ToolStripButton();
            this.imageViewerControl = new SoldeLin.FileCenter.Controls.ImageViewerControl();
            this.filePanel = new System.Windows.Forms.Panel();
            this.fileIconPictureBox = new System.Windows.Forms.PictureBox();
            this.fileNameLabel = new System.Windows.Forms.Label();
            this.openFileButton = new System.Windows.Forms.Button();
            this.mainPanel.SuspendLayout();
            this.layoutPanel.SuspendLayout();
            this.actionToolStrip.SuspendLayout();
            this.filePanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // mainPanel
            // 
            this.mainPanel.Controls.Add(this.imageViewerControl);
            this.mainPanel.Controls.Add(this.filePanel);
            this.mainPanel.Controls.Add(this.actionToolStrip);
            this.mainPanel.Controls.Add(this.layoutPanel);
            this.mainPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mainPanel.Name = "mainPanel";
            // 
            // layoutPanel
            // 
            this.layoutPanel.AutoSize = true;
            this.layoutPanel.ColumnCount = 2;
            this.layoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.layoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.layoutPanel.Controls.Add(this.descriptionLabel, 0, 0);
            this.layoutPanel.Controls.Add(this.descriptionTextEdit, 1, 0);
            this.layoutPanel.Controls.Add(this.summaryLabel, 0, 1);
            this.layoutPanel.Controls.Add(this.summaryMemoEdit, 1, 1);
            this.layoutPanel.Controls.Add(this.tagsButton, 0, 2);
            this.layoutPanel.Controls.Add(this.tagsLabel, 1, 2);
            this.layoutPanel.Controls.Add(this.entityLabel, 0, 3);
            this.layoutPanel.Controls.Add(this.entityLookUpEdit, 1, 3);
            this.layoutPanel.Controls.Add(this.folderLabel, 0, 4);
            this.layoutPanel.Controls.Add(this.folderLookUpEdit, 1, 4);
            this.layoutPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.layoutPanel.Name = "layoutPanel";
            this.layoutPanel.Padding = new System.Windows.Forms.Padding(6);
            this.layoutPanel.RowCount = 5;
            this.layoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.layoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.layoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.layoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.layoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            // 
            // descriptionLabel
            // 
            this.descriptionLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.descriptionLabel.AutoSize = true;
            this.descriptionLabel.Name = "descriptionLabel";
            this.descriptionLabel.Text = "Description";
            // 
            // descriptionTextEdit
            // 
            this.descriptionTextEdit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.descriptionTextEdit.Name = "descriptionTextEdit";
            // 
            // summaryLabel
            // 
            this.summaryLabel.AutoSize = true;
            this.summaryLabel.Name = "summaryLabel";
            this.summaryLabel.Text = "Summary";
            // 
            // summaryMemoEdit
            // 
            this.summaryMemoEdit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.summaryMemoEdit.Name = "summaryMemoEdit";
            // 
            // tagsButton
            // 
            this.tagsButton.AutoSize = true;
            this.tagsButton.Name = "tagsButton";
            this.tagsButton.Text = "Tags...";
            this.tagsButton.Click += new System.EventHandler(this.tagsButton_Click);
            // 
            // tagsLabel
            // 
            this.tagsLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.tagsLabel.AutoSize = true;
            this.tagsLabel.Name = "tagsLabel";
            this.entityLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.entityLabel.AutoSize = true;
            this.entityLabel.Name = "entityLabel";
            this.entityLabel.Text = "Customer";
            this.entityLookUpEdit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.entityLookUpEdit.Name = "entityLookUpEdit";
            this.folderLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.folderLabel.AutoSize = true;
            this.folderLabel.Name = "folderLabel";
            this.folderLabel.Text = "Folder";
            this.folderLookUpEdit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.folderLookUpEdit.Name = "folderLookUpEdit";
            // 
            // actionToolStrip
            // 
            this.actionToolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.actionToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.printButton,
            this.exportAllButton,
            this.exportSelectedButton,
            this.emailAllButton,
            this.emailSelectedButton,
            this.addNoteButton,
            this.addTaskButton});
            this.actionToolStrip.Name = "actionToolStrip";
            this.actionToolStrip.Dock = System.Windows.Forms.DockStyle.Top;
            // 
            // printButton
            // 
            this.printButton.Name = "printButton";
            this.printButton.Text = "Print";
            this.printButton.Click += new System.EventHandler(this.printButton_Click);
            // 
            // exportAllButton
            // 
            this.exportAllButton.Name = "exportAllButton";
            this.exportAllButton.Text = "Export All";
            this.exportAllButton.Click += new System.EventHandler(this.exportAllButton_Click);
            // 
            // exportSelectedButton
            // 
            this.exportSelectedButton.Name = "exportSelectedButton";
            this.exportSelectedButton.Text = "Export Selected";
            this.exportSelectedButton.Click += new System.EventHandler(this.exportSelectedButton_Click);
            // 
            // emailAllButton
            // 
            this.emailAllButton.Name = "emailAllButton";
            this.emailAllButton.Text = "E-mail";
            this.emailAllButton.Click += new System.EventHandler(this.emailAllButton_Click);
            // 
            // emailSelectedButton
            // 
            this.emailSelectedButton.Name = "emailSelectedButton";
            this.emailSelectedButton.Text = "E-mail Selected";
            this.emailSelectedButton.Click += new System.EventHandler(this.emailSelectedButton_Click);
            // 
            // addNoteButton
            // 
            this.addNoteButton.Name = "addNoteButton";
            this.addNoteButton.Text = "Save Summary as Note";
            this.addNoteButton.Click += new System.EventHandler(this.addNoteButton_Click);
            // 
            // addTaskButton
            // 
            this.addTaskButton.Name = "addTaskButton";
            this.addTaskButton.Text = "Save Summary as Task";
            this.addTaskButton.Click += new System.EventHandler(this.addTaskButton_Click);
            // 
            // imageViewerControl
            // 
            this.imageViewerControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.imageViewerControl.Name = "imageViewerControl";
            // 
            // filePanel
            // 
            this.filePanel.Controls.Add(this.openFileButton);
            this.filePanel.Controls.Add(this.fileNameLabel);
            this.filePanel.Controls.Add(this.fileIconPictureBox);
            this.filePanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.filePanel.Name = "filePanel";
            this.filePanel.Visible = false;
            // 
            // fileIconPictureBox
            // 
            this.fileIconPictureBox.Location = new System.Drawing.Point(12, 12);
            this.fileIconPictureBox.Name = "fileIconPictureBox";
            this.fileIconPictureBox.Size = new System.Drawing.Size(32, 32);
            this.fileIconPictureBox.TabStop = false;
            // 
            // fileNameLabel
            // 
            this.fileNameLabel.AutoSize = true;
            this.fileNameLabel.Location = new System.Drawing.Point(52, 20);
            this.fileNameLabel.Name = "fileNameLabel";
            // 
            // openFileButton
            // 
            this.openFileButton.AutoSize = true;
            this.openFileButton.Location = new System.Drawing.Point(12, 56);
            this.openFileButton.Name = "openFileButton";
            this.openFileButton.Text = "Open";
            this.openFileButton.Click += new System.EventHandler(this.openFileButton_Click);
            // 
            // ImageEditForm
            // 
            this.ClientSize = new System.Drawing.Size(800, 640);
            this.Controls.Add(this.mainPanel);
            this.mainPanel.BringToFront();
            this.Name = "ImageEditForm";
            this.Text = "File";
            this.filePanel.ResumeLayout(false);
            this.filePanel.PerformLayout();
            this.actionToolStrip.ResumeLayout(false);
            this.actionToolStrip.PerformLayout();
            this.layoutPanel.ResumeLayout(false);
            this.layoutPanel.PerformLayout();
            this.mainPanel.ResumeLayout(false);
            this.mainPanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
