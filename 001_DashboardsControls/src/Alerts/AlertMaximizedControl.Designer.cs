namespace Dashboards.Controls.Alerts
{
    partial class AlertMaximizedControl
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
            alertGridControl1.CurrentChanged -= alertGridControl1_CurrentChanged;
            alertGridControl1.DataSourceAssigned -= alertGridControl1_DataSourceAssigned;
            assignAllBarButtonItem.ItemClick -= assignAllBarButtonItem_ItemClick;
            assignCurrentBarButtonItem.ItemClick -= assignCurrentBarButtonItem_ItemClick;
            clearBarButtonItem.ItemClick -= clearBarButtonItem_ItemClick;
            includeBarCheckItem.DownChanged -= includeBarCheckItem_DownChanged;
            includeBarCheckItem.ItemClick -= includeBarCheckItem_ItemClick;
            goToPolicyBarButtonItem.ItemClick -= goToPolicyBarButtonItem_ItemClick;

            alertGridControl1.PopOutAlert -= SoldeLin.PolicyAlerts.Classes.AlertMethods.GoToAlert;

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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Dashboards.Controls.Alerts.AlertMaximizedControl));
            this.alertGridControl1 = new SoldeLin.PolicyAlerts.Controls.AlertGridControl();
            this.assignBarSubItem = new DevExpress.XtraBars.BarLargeButtonItem();
            this.assignPopupMenu = new DevExpress.XtraBars.PopupMenu(this.components);
            this.assignAllBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.assignCurrentBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.clearBarButtonItem = new DevExpress.XtraBars.BarLargeButtonItem();
            this.includeBarCheckItem = new DevExpress.XtraBars.BarLargeButtonItem();
            this.goToPolicyBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            ((System.ComponentModel.ISupportInitialize)(this.filterPopupMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.goToPopupMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.assignPopupMenu)).BeginInit();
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
            // goToPopupMenu
            // 
            this.goToPopupMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.goToPolicyBarButtonItem)});
            // 
            // toolBar
            // 
            this.toolBar.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.assignBarSubItem, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.clearBarButtonItem, true),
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
            this.assignBarSubItem,
            this.assignAllBarButtonItem,
            this.assignCurrentBarButtonItem,
            this.clearBarButtonItem,
            this.includeBarCheckItem,
            this.goToPolicyBarButtonItem});
            // 
            // alertGridControl1
            // 
            this.alertGridControl1.DataSource = typeof(Entities.PolicyAlerts.AlertHeadersView);
            this.alertGridControl1.DisableSaveLayout = false;
            this.alertGridControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.alertGridControl1.Location = new System.Drawing.Point(0, 57);
            this.alertGridControl1.Name = "alertGridControl1";
            this.alertGridControl1.ParentName = null;
            this.alertGridControl1.PopOutAlert = null;
            this.alertGridControl1.PopOutEntity = null;
            this.alertGridControl1.PopOutPolicy = null;
            this.alertGridControl1.Size = new System.Drawing.Size(806, 275);
            this.alertGridControl1.TabIndex = 4;
            this.alertGridControl1.CurrentChanged += new System.EventHandler(this.alertGridControl1_CurrentChanged);
            this.alertGridControl1.DataSourceAssigned += new System.EventHandler(this.alertGridControl1_DataSourceAssigned);
            // 
            // assignBarSubItem
            // 
            this.assignBarSubItem.ActAsDropDown = true;
            this.assignBarSubItem.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
            this.assignBarSubItem.Caption = "Assign";
            this.assignBarSubItem.DropDownControl = this.assignPopupMenu;
            this.assignBarSubItem.Id = 18;
            this.assignBarSubItem.Name = "assignBarSubItem";
            this.assignBarSubItem.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            // 
            // assignPopupMenu
            // 
            this.assignPopupMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.assignAllBarButtonItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.assignCurrentBarButtonItem)});
            this.assignPopupMenu.Manager = this.barManager;
            this.assignPopupMenu.Name = "assignPopupMenu";
            // 
            // assignAllBarButtonItem
            // 
            this.assignAllBarButtonItem.Caption = "All Unassigned";
            this.assignAllBarButtonItem.Id = 19;
            this.assignAllBarButtonItem.Name = "assignAllBarButtonItem";
            this.assignAllBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.assignAllBarButtonItem_ItemClick);
            // 
            // assignCurrentBarButtonItem
            // 
            this.assignCurrentBarButtonItem.Caption = "Selected";
            this.assignCurrentBarButtonItem.Id = 20;
            this.assignCurrentBarButtonItem.Name = "assignCurrentBarButtonItem";
            this.assignCurrentBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.assignCurrentBarButtonItem_ItemClick);
            // 
            // clearBarButtonItem
            // 
            this.clearBarButtonItem.Caption = "Clear All";
            this.clearBarButtonItem.Id = 21;
            this.clearBarButtonItem.Name = "clearBarButtonItem";
            this.clearBarButtonItem.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.clearBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.clearBarButtonItem_ItemClick);
            // 
            // includeBarCheckItem
            // 
            this.includeBarCheckItem.Caption = "Include Hidden Alerts";
            this.includeBarCheckItem.Id = 23;
            this.includeBarCheckItem.Name = "includeBarCheckItem";
            this.includeBarCheckItem.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.includeBarCheckItem.DownChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.includeBarCheckItem_DownChanged);
            this.includeBarCheckItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.includeBarCheckItem_ItemClick);
            // 
            // goToPolicyBarButtonItem
            // 
            this.goToPolicyBarButtonItem.Caption = "Policy";
            this.goToPolicyBarButtonItem.Id = 24;
            this.goToPolicyBarButtonItem.Name = "goToPolicyBarButtonItem";
            this.goToPolicyBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.goToPolicyBarButtonItem_ItemClick);
            // 
            // AlertMaximizedControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.alertGridControl1);
            this.Name = "AlertMaximizedControl";
            this.Size = new System.Drawing.Size(806, 357);
            this.Controls.SetChildIndex(this.alertGridControl1, 0);
            ((System.ComponentModel.ISupportInitialize)(this.filterPopupMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.goToPopupMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.assignPopupMenu)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private SoldeLin.PolicyAlerts.Controls.AlertGridControl alertGridControl1;
        private DevExpress.XtraBars.BarLargeButtonItem assignBarSubItem;
        private DevExpress.XtraBars.BarButtonItem assignAllBarButtonItem;
        private DevExpress.XtraBars.BarButtonItem assignCurrentBarButtonItem;
        private DevExpress.XtraBars.BarLargeButtonItem clearBarButtonItem;
        private DevExpress.XtraBars.PopupMenu assignPopupMenu;
        private DevExpress.XtraBars.BarLargeButtonItem includeBarCheckItem;
        private DevExpress.XtraBars.BarButtonItem goToPolicyBarButtonItem;

    }
}
