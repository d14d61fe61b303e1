namespace SoldeLin.FileCenter.Controls
{
    partial class FileDesktopControl
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.SplitContainer splitContainer;
        private SoldeLin.FileCenter.Controls.FileFolderControl fileFolderControl;
        private System.Windows.Forms.ListView filesListView;
        private System.Windows.Forms.ColumnHeader descriptionColumn;
        private System.Windows.Forms.ColumnHeader typeColumn;
        private System.Windows.Forms.ColumnHeader sizeColumn;
        private System.Windows.Forms.ColumnHeader enteredColumn;
        private System.Windows.Forms.ContextMenuStrip filesContextMenu;
        private System.Windows.Forms.ToolStripMenuItem openMenuItem;
        private System.Windows.Forms.ToolStripMenuItem editPagesMenuItem;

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
            this.components = new System.ComponentModel.Container();
            this.splitContainer = new System.Windows.Forms.SplitContainer();
            this.fileFolderControl = new SoldeLin.FileCenter.Controls.FileFolderControl();
            this.filesListView = new System.Windows.Forms.ListView();
            this.descriptionColumn = new System.Windows.Forms.ColumnHeader();
            this.typeColumn = new System.Windows.Forms.ColumnHeader();
            this.sizeColumn = new System.Windows.Forms.ColumnHeader();
            this.enteredColumn = new System.Windows.Forms.ColumnHeader();
            this.filesContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.openMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.editPagesMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.splitContainer.Panel1.SuspendLayout();
            this.splitContainer.Panel2.SuspendLayout();
            this.splitContainer.SuspendLayout();
            this.filesContextMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer
            // 
            this.splitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer.Name = "splitContainer";
            this.splitContainer.Panel1.Controls.Add(this.fileFolderControl);
            this.splitContainer.Panel2.Controls.Add(this.filesListView);
            this.splitContainer.Size = new System.Drawing.Size(691, 484);
            this.splitContainer.SplitterDistance = 230;
            // 
            // fileFolderControl
            // 
            this.fileFolderControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fileFolderControl.Name = "fileFolderControl";
            this.fileFolderControl.FocusedNodeChanged += new System.EventHandler(this.fileFolderControl_FocusedNodeChanged);
            // 
            // filesListView
            // 
            this.filesListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.descriptionColumn,
            this.typeColumn,
            this.sizeColumn,
            this.enteredColumn});
            this.filesListView.ContextMenuStrip = this.filesContextMenu;
            this.filesListView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.filesListView.FullRowSelect = true;
            this.filesListView.MultiSelect = false;
            this.filesListView.Name = "filesListView";
            this.filesListView.View = System.Windows.Forms.View.Details;
            this.filesListView.DoubleClick += new System.EventHandler(this.filesListView_DoubleClick);
            // 
            // descriptionColumn
            // 
            this.descriptionColumn.Text = "Description";
            this.descriptionColumn.Width = 200;
            // 
            // typeColumn
            // 
            this.typeColumn.Text = "Type";
            this.typeColumn.Width = 80;
            // 
            // sizeColumn
            // 
            this.sizeColumn.Text = "Size";
            this.sizeColumn.Width = 70;
            // 
            // enteredColumn
            // 
            this.enteredColumn.Text = "Entered";
            this.enteredColumn.Width = 90;
            // 
            // filesContextMenu
            // 
            this.filesContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.openMenuItem,
            this.editPagesMenuItem});
            this.filesContextMenu.Name = "filesContextMenu";
            // 
            // openMenuItem
            // 
            this.openMenuItem.Name = "openMenuItem";
            this.openMenuItem.Text = "Open";
            this.openMenuItem.Click += new System.EventHandler(this.openMenuItem_Click);
            // 
            // editPagesMenuItem
            // 
            this.editPagesMenuItem.Name = "editPagesMenuItem";
            this.editPagesMenuItem.Text = "Edit Pages";
            this.editPagesMenuItem.Click += new System.EventHandler(this.editPagesMenuItem_Click);
            // 
            // FileDesktopControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainer);
            this.Name = "FileDesktopControl";
            this.Size = new System.Drawing.Size(691, 484);
            this.splitContainer.Panel1.ResumeLayout(false);
            this.splitContainer.Panel2.ResumeLayout(false);
            this.splitContainer.ResumeLayout(false);
            this.filesContextMenu.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
