namespace Dashboards.Controls.Sales {
    partial class SalesMaximizedControl {
        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SalesMaximizedControl));
            this.documentViewer1 = new DevExpress.XtraPrinting.Preview.DocumentViewer();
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
            // toolBar
            // 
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
            // documentViewer1
            // 
            this.documentViewer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.documentViewer1.IsMetric = false;
            this.documentViewer1.Location = new System.Drawing.Point(0, 57);
            this.documentViewer1.Name = "documentViewer1";
            this.documentViewer1.Size = new System.Drawing.Size(851, 433);
            this.documentViewer1.TabIndex = 0;
            // 
            // SalesMaximizedControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.documentViewer1);
            this.Name = "SalesMaximizedControl";
            this.Size = new System.Drawing.Size(851, 515);
            this.Controls.SetChildIndex(this.documentViewer1, 0);
            ((System.ComponentModel.ISupportInitialize)(this.filterPopupMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.goToPopupMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private DevExpress.XtraPrinting.Preview.DocumentViewer documentViewer1;
    }
}
