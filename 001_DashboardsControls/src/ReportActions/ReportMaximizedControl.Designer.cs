using Quartz;

namespace Dashboards.Controls.ReportActions
{
    partial class ReportMaximizedControl
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReportMaximizedControl));
            this.reportFromActionGridControl1 = new Dashboards.Controls.ReportActions.ReportFromActionGridControl();
            this.viewBarSubItem = new DevExpress.XtraBars.BarLargeButtonItem();
            this.removeBarButtonItem = new DevExpress.XtraBars.BarLargeButtonItem();
            this.includeBarCheckItem = new DevExpress.XtraBars.BarLargeButtonItem();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.pinToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.markAsReadToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            ((System.ComponentModel.ISupportInitialize)(this.filterPopupMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.goToPopupMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // filterBarSubItem
            // 
            this.filterBarSubItem.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("filterBarSubItem.ImageOptions.Image")));
            // 
            // goToBarSubItem
            // 
            this.goToBarSubItem.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("goToBarSubItem.ImageOptions.Image")));
            // 
            // toolBar
            // 
            this.toolBar.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.viewBarSubItem, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.removeBarButtonItem, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.includeBarCheckItem, true)});
            this.toolBar.OptionsBar.AllowQuickCustomization = false;
            this.toolBar.OptionsBar.DrawDragBorder = false;
            this.toolBar.OptionsBar.UseWholeRow = true;
            // 
            // statusBar
            // 
            this.statusBar.OptionsBar.AllowQuickCustomization = false;
            this.statusBar.OptionsBar.DrawDragBorder = false;
            this.statusBar.OptionsBar.UseWholeRow = true;
            // 
            // barManager
            // 
            this.barManager.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.viewBarSubItem,
            this.removeBarButtonItem,
            this.includeBarCheckItem});
            // 
            // reportFromActionGridControl1
            // 
            this.reportFromActionGridControl1.DataSource = typeof(ReportEntities.Classes.ReportActionForViewing);
            this.reportFromActionGridControl1.DisableSaveLayout = false;
            this.reportFromActionGridControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.reportFromActionGridControl1.Location = new System.Drawing.Point(0, 57);
            this.reportFromActionGridControl1.Name = "reportFromActionGridControl1";
            this.reportFromActionGridControl1.ParentName = null;
            this.reportFromActionGridControl1.Size = new System.Drawing.Size(746, 310);
            this.reportFromActionGridControl1.TabIndex = 5;
            this.reportFromActionGridControl1.CurrentChanged += new System.EventHandler(this.reportFromActionGridControl1_CurrentChanged);
            this.reportFromActionGridControl1.DataSourceEmpty += new System.EventHandler(this.reportFromActionGridControl1_DataSourceEmpty);
            this.reportFromActionGridControl1.DataSourceAssigned += new System.EventHandler(this.reportFromActionGridControl1_DataSourceAssigned);
            // 
            // viewBarSubItem
            // 
            this.viewBarSubItem.ActAsDropDown = true;
            this.viewBarSubItem.Caption = "View";
            this.viewBarSubItem.Id = 18;
            this.viewBarSubItem.Name = "viewBarSubItem";
            this.viewBarSubItem.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.viewBarSubItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.viewBarSubItem_ItemClick);
            // 
            // removeBarButtonItem
            // 
            this.removeBarButtonItem.Caption = "Remove";
            this.removeBarButtonItem.Id = 21;
            this.removeBarButtonItem.Name = "removeBarButtonItem";
            this.removeBarButtonItem.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.removeBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.removeBarButtonItem_ItemClick);
            // 
            // includeBarCheckItem
            // 
            this.includeBarCheckItem.Caption = "Include Viewed Reports";
            this.includeBarCheckItem.Id = 23;
            this.includeBarCheckItem.Name = "includeBarCheckItem";
            this.includeBarCheckItem.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.includeBarCheckItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.includeBarCheckItem_ItemClick);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripSeparator2,
            this.pinToolStripMenuItem,
            this.markAsReadToolStripMenuItem,
            this.toolStripSeparator1});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(100, 60);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(177, 6);
            // 
            // pinToolStripMenuItem
            // 
            this.pinToolStripMenuItem.Name = "pinToolStripMenuItem";
            this.pinToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.pinToolStripMenuItem.Text = "Pin";
            this.pinToolStripMenuItem.Click += new System.EventHandler(this.pinToolStripMenuItem_Click);
            // 
            // markAsReadToolStripMenuItem
            // 
            this.markAsReadToolStripMenuItem.Name = "markAsReadToolStripMenuItem";
            this.markAsReadToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.markAsReadToolStripMenuItem.Text = "Hide";
            this.markAsReadToolStripMenuItem.Click += new System.EventHandler(this.markAsReadToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(177, 6);
            // 
            // ReportMaximizedControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.reportFromActionGridControl1);
            this.Name = "ReportMaximizedControl";
            this.Size = new System.Drawing.Size(746, 392);
            this.Controls.SetChildIndex(this.reportFromActionGridControl1, 0);
            ((System.ComponentModel.ISupportInitialize)(this.filterPopupMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.goToPopupMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private ReportFromActionGridControl reportFromActionGridControl1;
        private DevExpress.XtraBars.BarLargeButtonItem viewBarSubItem;
        private DevExpress.XtraBars.BarLargeButtonItem removeBarButtonItem;
        private DevExpress.XtraBars.BarLargeButtonItem includeBarCheckItem;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem pinToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem markAsReadToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
    }
}
