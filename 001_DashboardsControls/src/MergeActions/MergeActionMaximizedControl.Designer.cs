namespace Dashboards.Controls.MergeActions
{
    partial class MergeActionMaximizedControl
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MergeActionMaximizedControl));
            this.mergeActionGridControl1 = new Dashboards.Controls.MergeActions.MergeActionGridControl();
            this.sendBarSubItem = new DevExpress.XtraBars.BarLargeButtonItem();
            this.removeBarButtonItem = new DevExpress.XtraBars.BarLargeButtonItem();
            this.includeBarCheckItem = new DevExpress.XtraBars.BarLargeButtonItem();
            ((System.ComponentModel.ISupportInitialize)(this.filterPopupMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.goToPopupMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).BeginInit();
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
            // goToRecordBarButtonItem
            // 
            this.goToRecordBarButtonItem.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            // 
            // toolBar
            // 
            this.toolBar.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.sendBarSubItem, true),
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
            this.sendBarSubItem,
            this.removeBarButtonItem,
            this.includeBarCheckItem});
            // 
            // mergeActionGridControl1
            // 
            this.mergeActionGridControl1.DataSource = typeof(Entities.Merge.MergeActionView);
            this.mergeActionGridControl1.DisableSaveLayout = false;
            this.mergeActionGridControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mergeActionGridControl1.Location = new System.Drawing.Point(0, 57);
            this.mergeActionGridControl1.Name = "mergeActionGridControl1";
            this.mergeActionGridControl1.ParentName = null;
            this.mergeActionGridControl1.Size = new System.Drawing.Size(749, 297);
            this.mergeActionGridControl1.TabIndex = 5;
            this.mergeActionGridControl1.CurrentChanged += new System.EventHandler(this.mergeActionGridControl1_CurrentChanged);
            this.mergeActionGridControl1.DataSourceEmpty += new System.EventHandler(this.mergeActionGridControl1_DataSourceEmpty);
            // 
            // sendBarSubItem
            // 
            this.sendBarSubItem.ActAsDropDown = true;
            this.sendBarSubItem.Caption = "Send";
            this.sendBarSubItem.Id = 18;
            this.sendBarSubItem.Name = "sendBarSubItem";
            this.sendBarSubItem.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.sendBarSubItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.sendBarSubItem_ItemClick);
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
            this.includeBarCheckItem.Caption = "Include Sent Actions";
            this.includeBarCheckItem.Id = 23;
            this.includeBarCheckItem.Name = "includeBarCheckItem";
            this.includeBarCheckItem.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.includeBarCheckItem.DownChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.includeBarCheckItem_DownChanged);
            this.includeBarCheckItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.includeBarCheckItem_ItemClick);
            // 
            // MergeActionMaximizedControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.mergeActionGridControl1);
            this.Name = "MergeActionMaximizedControl";
            this.Size = new System.Drawing.Size(749, 379);
            this.Controls.SetChildIndex(this.mergeActionGridControl1, 0);
            ((System.ComponentModel.ISupportInitialize)(this.filterPopupMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.goToPopupMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private MergeActionGridControl mergeActionGridControl1;
        private DevExpress.XtraBars.BarLargeButtonItem sendBarSubItem;
        private DevExpress.XtraBars.BarLargeButtonItem removeBarButtonItem;
        private DevExpress.XtraBars.BarLargeButtonItem includeBarCheckItem;
    }
}
