namespace Dashboards.Controls.Pending
{
    partial class PendingMaximizedControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private DevExpress.XtraBars.PopupMenu popupMenu1;
        private DevExpress.XtraBars.BarLargeButtonItem advanceBarLargeButtonItem;
        private DevExpress.XtraBars.BarButtonItem barButtonItem1;
        private DevExpress.XtraBars.BarButtonItem barButtonItem2;

        private PendingTransactionGridControl pendingTransactionGridControl1;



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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PendingMaximizedControl));
            this.popupMenu1 = new DevExpress.XtraBars.PopupMenu(this.components);
            this.pendingTransactionGridControl1 = new Dashboards.Controls.Pending.PendingTransactionGridControl();
            this.advanceBarLargeButtonItem = new DevExpress.XtraBars.BarLargeButtonItem();
            this.barButtonItem1 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem2 = new DevExpress.XtraBars.BarButtonItem();
            ((System.ComponentModel.ISupportInitialize)(this.filterPopupMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.goToPopupMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu1)).BeginInit();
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
            new DevExpress.XtraBars.LinkPersistInfo(this.advanceBarLargeButtonItem)});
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
            this.advanceBarLargeButtonItem,
            this.barButtonItem1,
            this.barButtonItem2});
            this.barManager.MaxItemId = 32;
            // 
            // popupMenu1
            // 
            this.popupMenu1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem1),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem2)});
            this.popupMenu1.Manager = this.barManager;
            this.popupMenu1.Name = "popupMenu1";
            // 
            // pendingTransactionGridControl1
            // 
            this.pendingTransactionGridControl1.DataSource = typeof(ReportEntities.Classes.PendingTransaction);
            this.pendingTransactionGridControl1.DisableSaveLayout = false;
            this.pendingTransactionGridControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pendingTransactionGridControl1.Location = new System.Drawing.Point(0, 57);
            this.pendingTransactionGridControl1.Name = "pendingTransactionGridControl1";
            this.pendingTransactionGridControl1.Size = new System.Drawing.Size(640, 232);
            this.pendingTransactionGridControl1.TabIndex = 5;
            // 
            // advanceBarLargeButtonItem
            // 
            this.advanceBarLargeButtonItem.ActAsDropDown = true;
            this.advanceBarLargeButtonItem.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
            this.advanceBarLargeButtonItem.Caption = "Advance";
            this.advanceBarLargeButtonItem.DropDownControl = this.popupMenu1;
            this.advanceBarLargeButtonItem.Id = 29;
            this.advanceBarLargeButtonItem.Name = "advanceBarLargeButtonItem";
            this.advanceBarLargeButtonItem.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionInMenu;
            // 
            // barButtonItem1
            // 
            this.barButtonItem1.Caption = "Advance All";
            this.barButtonItem1.Id = 30;
            this.barButtonItem1.Name = "barButtonItem1";
            this.barButtonItem1.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem1_ItemClick);
            // 
            // barButtonItem2
            // 
            this.barButtonItem2.Caption = "Advance Selected";
            this.barButtonItem2.Id = 31;
            this.barButtonItem2.Name = "barButtonItem2";
            this.barButtonItem2.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem2_ItemClick);
            // 
            // PendingMaximizedControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pendingTransactionGridControl1);
            this.Name = "PendingMaximizedControl";
            this.Size = new System.Drawing.Size(640, 314);
            this.Controls.SetChildIndex(this.pendingTransactionGridControl1, 0);
            ((System.ComponentModel.ISupportInitialize)(this.filterPopupMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.goToPopupMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

    }
}
