namespace Dashboards.Controls.Hidden
{
    partial class HiddenPolicyMaximizedControl
    {
        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            this.hidePopupMenu.BeforePopup -= new System.ComponentModel.CancelEventHandler(this.hidePopupMenu_BeforePopup);
            this.unhideCurrentBarButtonItem.ItemClick -= new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem1_ItemClick);
            this.unhideAllBarButtonItem.ItemClick -= new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem2_ItemClick);
            this.policyGridControl1.CurrentChanged -= new System.EventHandler(this.policyGridControl1_CurrentChanged);
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HiddenPolicyMaximizedControl));
            this.policyGridControl1 = new Dashboards.Controls.Shared.PolicyGridControl();
            this.hidePopupMenu = new DevExpress.XtraBars.PopupMenu(this.components);
            this.unhideCurrentBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.unhideAllBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            ((System.ComponentModel.ISupportInitialize)(this.filterPopupMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.goToPopupMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.hidePopupMenu)).BeginInit();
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
            // barManager
            // 
            this.barManager.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.unhideCurrentBarButtonItem,
            this.unhideAllBarButtonItem});
            // 
            // policyGridControl1
            // 
            this.policyGridControl1.DataSource = typeof(Entities.PoliciesView);
            this.policyGridControl1.DisableSaveLayout = false;
            this.policyGridControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.policyGridControl1.Location = new System.Drawing.Point(0, 57);
            this.policyGridControl1.Name = "policyGridControl1";
            this.barManager.SetPopupContextMenu(this.policyGridControl1, this.hidePopupMenu);
            this.policyGridControl1.Size = new System.Drawing.Size(596, 232);
            this.policyGridControl1.TabIndex = 5;
            // 
            // hidePopupMenu
            // 
            this.hidePopupMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.unhideCurrentBarButtonItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.unhideAllBarButtonItem)});
            this.hidePopupMenu.Manager = this.barManager;
            this.hidePopupMenu.Name = "hidePopupMenu";
            this.hidePopupMenu.BeforePopup += new System.ComponentModel.CancelEventHandler(this.hidePopupMenu_BeforePopup);
            // 
            // unhideCurrentBarButtonItem
            // 
            this.unhideCurrentBarButtonItem.Caption = "Unhide Current";
            this.unhideCurrentBarButtonItem.Id = 27;
            this.unhideCurrentBarButtonItem.Name = "unhideCurrentBarButtonItem";
            this.unhideCurrentBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem1_ItemClick);
            // 
            // unhideAllBarButtonItem
            // 
            this.unhideAllBarButtonItem.Caption = "Unhide All";
            this.unhideAllBarButtonItem.Id = 28;
            this.unhideAllBarButtonItem.Name = "unhideAllBarButtonItem";
            this.unhideAllBarButtonItem.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.unhideAllBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem2_ItemClick);
            // 
            // HiddenPolicyMaximizedControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.policyGridControl1);
            this.Name = "HiddenPolicyMaximizedControl";
            this.Controls.SetChildIndex(this.policyGridControl1, 0);
            ((System.ComponentModel.ISupportInitialize)(this.filterPopupMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.goToPopupMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.hidePopupMenu)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private Dashboards.Controls.Shared.PolicyGridControl policyGridControl1;
        private DevExpress.XtraBars.BarButtonItem unhideCurrentBarButtonItem;
        private DevExpress.XtraBars.PopupMenu hidePopupMenu;
        private DevExpress.XtraBars.BarButtonItem unhideAllBarButtonItem;
    }
}
