namespace SoldeLin.Schedules.Controls
{
    partial class ScheduleDesktopControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private DevExpress.XtraBars.BarLargeButtonItem newBarLargeButtonItem;
        private DevExpress.XtraBars.PopupMenu exportMenu;
        private DevExpress.XtraBars.PopupMenu printMenu;
        private DevExpress.XtraBars.PopupMenu sendToMenu;
        private DevExpress.XtraBars.PopupMenu newMenu;
        private DevExpress.XtraBars.BarButtonItem newVehicleBarButtonItem;
        private DevExpress.XtraBars.BarButtonItem newDriverFromContactBarButtonItem;
        private DevExpress.XtraBars.BarButtonItem newDriverBarButtonItem;
        private DevExpress.XtraBars.BarLargeButtonItem editBarLargeButtonItem;
        private DevExpress.XtraBars.BarLargeButtonItem deleteBarLargeButtonItem;
        private DevExpress.XtraBars.BarLargeButtonItem printBarLargeButtonItem;
        private DevExpress.XtraBars.BarLargeButtonItem exportBarLargeButtonItem;
        private DevExpress.XtraBars.BarEditItem optionsBarEditItem;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBox1;
        private DriverScheduleGridControl driverScheduleGridControl1;
        private VehicleScheduleGridControl vehicleScheduleGridControl1;
        private DevExpress.XtraBars.BarButtonItem barButtonItem1;
        private DevExpress.XtraBars.BarButtonItem barButtonItem3;
        private DevExpress.XtraBars.BarButtonItem barButtonItem2;
        private DevExpress.XtraBars.BarButtonItem printGridBarButtonItem;
        private DevExpress.XtraBars.BarLargeButtonItem sendToBarLargeButtonItem;
        private DevExpress.XtraBars.BarButtonItem printScheduleBarButtonItem;
        private DevExpress.XtraBars.BarButtonItem printSchedulePolicyBarButtonItem;
        private DevExpress.XtraBars.BarButtonItem barButtonItem4;
        private DevExpress.XtraBars.BarButtonItem barButtonItem5;
        private DevExpress.XtraBars.BarButtonItem barButtonItem6;
        private DevExpress.XtraBars.BarButtonItem barButtonItem7;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem editToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem deleteToolStripMenuItem;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            try
            {
                this.newBarLargeButtonItem.Dispose();
                this.newVehicleBarButtonItem.Dispose();
                this.newDriverFromContactBarButtonItem.Dispose();
                this.newDriverBarButtonItem.Dispose();
                this.barButtonItem1.Dispose();
                this.barButtonItem3.Dispose();
                this.printGridBarButtonItem.Dispose();
                this.printScheduleBarButtonItem.Dispose();
                this.printSchedulePolicyBarButtonItem.Dispose();
                this.barButtonItem5.Dispose();
                this.barButtonItem7.Dispose();
                this.barButtonItem6.Dispose();
                this.editBarLargeButtonItem.Dispose();
                this.deleteBarLargeButtonItem.Dispose();
                this.printBarLargeButtonItem.Dispose();
                this.exportBarLargeButtonItem.Dispose();
                this.optionsBarEditItem.Dispose();
                this.repositoryItemComboBox1.Dispose();
                this.driverScheduleGridControl1.Dispose();
                this.editToolStripMenuItem.Dispose();
                this.deleteToolStripMenuItem.Dispose();
                this.vehicleScheduleGridControl1.Dispose();
                this.barButtonItem2.Dispose();
                this.sendToBarLargeButtonItem.Dispose();
                this.barButtonItem4.Dispose();
            }
            catch (System.Exception)
            {
            }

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
            this.newBarLargeButtonItem = new DevExpress.XtraBars.BarLargeButtonItem();
            this.newMenu = new DevExpress.XtraBars.PopupMenu(this.components);
            this.newVehicleBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.newDriverFromContactBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.newDriverBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem1 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem3 = new DevExpress.XtraBars.BarButtonItem();
            this.exportMenu = new DevExpress.XtraBars.PopupMenu(this.components);
            this.printMenu = new DevExpress.XtraBars.PopupMenu(this.components);
            this.printGridBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.printScheduleBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.printSchedulePolicyBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.sendToMenu = new DevExpress.XtraBars.PopupMenu(this.components);
            this.barButtonItem5 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem7 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem6 = new DevExpress.XtraBars.BarButtonItem();
            this.editBarLargeButtonItem = new DevExpress.XtraBars.BarLargeButtonItem();
            this.deleteBarLargeButtonItem = new DevExpress.XtraBars.BarLargeButtonItem();
            this.printBarLargeButtonItem = new DevExpress.XtraBars.BarLargeButtonItem();
            this.exportBarLargeButtonItem = new DevExpress.XtraBars.BarLargeButtonItem();
            this.optionsBarEditItem = new DevExpress.XtraBars.BarEditItem();
            this.repositoryItemComboBox1 = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.driverScheduleGridControl1 = new SoldeLin.Schedules.Controls.DriverScheduleGridControl();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.editToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.vehicleScheduleGridControl1 = new SoldeLin.Schedules.Controls.VehicleScheduleGridControl();
            this.barButtonItem2 = new DevExpress.XtraBars.BarButtonItem();
            this.sendToBarLargeButtonItem = new DevExpress.XtraBars.BarLargeButtonItem();
            this.barButtonItem4 = new DevExpress.XtraBars.BarButtonItem();
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.newMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.exportMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.printMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sendToMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox1)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolBar
            // 
            this.toolBar.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.newBarLargeButtonItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.editBarLargeButtonItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.deleteBarLargeButtonItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.printBarLargeButtonItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.exportBarLargeButtonItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.sendToBarLargeButtonItem),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.Width, this.optionsBarEditItem, "", false, true, true, 128)});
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
            this.newBarLargeButtonItem,
            this.editBarLargeButtonItem,
            this.deleteBarLargeButtonItem,
            this.printBarLargeButtonItem,
            this.exportBarLargeButtonItem,
            this.optionsBarEditItem,
            this.newVehicleBarButtonItem,
            this.newDriverFromContactBarButtonItem,
            this.newDriverBarButtonItem,
            this.barButtonItem1,
            this.barButtonItem3,
            this.barButtonItem2,
            this.printGridBarButtonItem,
            this.sendToBarLargeButtonItem,
            this.printScheduleBarButtonItem,
            this.printSchedulePolicyBarButtonItem,
            this.barButtonItem4,
            this.barButtonItem5,
            this.barButtonItem6,
            this.barButtonItem7});
            this.barManager.MaxItemId = 24;
            this.barManager.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemComboBox1});
            // 
            // newBarLargeButtonItem
            // 
            this.newBarLargeButtonItem.ActAsDropDown = true;
            this.newBarLargeButtonItem.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
            this.newBarLargeButtonItem.Caption = "New";
            this.newBarLargeButtonItem.DropDownControl = this.newMenu;
            this.newBarLargeButtonItem.Id = 4;
            this.newBarLargeButtonItem.Name = "newBarLargeButtonItem";
            this.newBarLargeButtonItem.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            // 
            // newMenu
            // 
            this.newMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.newVehicleBarButtonItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.newDriverFromContactBarButtonItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.newDriverBarButtonItem)});
            this.newMenu.Manager = this.barManager;
            this.newMenu.Name = "newMenu";
            // 
            // newVehicleBarButtonItem
            // 
            this.newVehicleBarButtonItem.Caption = "Vehicle";
            this.newVehicleBarButtonItem.Id = 10;
            this.newVehicleBarButtonItem.Name = "newVehicleBarButtonItem";
            this.newVehicleBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.newVehicleBarButtonItem_ItemClick);
            // 
            // newDriverFromContactBarButtonItem
            // 
            this.newDriverFromContactBarButtonItem.Caption = "Convert Contact to Driver";
            this.newDriverFromContactBarButtonItem.Id = 11;
            this.newDriverFromContactBarButtonItem.Name = "newDriverFromContactBarButtonItem";
            this.newDriverFromContactBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.newDriverFromContactBarButtonItem_ItemClick);
            // 
            // newDriverBarButtonItem
            // 
            this.newDriverBarButtonItem.Caption = "Create New Driver";
            this.newDriverBarButtonItem.Id = 12;
            this.newDriverBarButtonItem.Name = "newDriverBarButtonItem";
            this.newDriverBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.newDriverBarButtonItem_ItemClick);
            //
            // barButtonItem1
            // 
            this.barButtonItem1.Caption = "To XLSX..";
            this.barButtonItem1.Id = 13;
            this.barButtonItem1.Name = "barButtonItem1";
            this.barButtonItem1.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem1_ItemClick);
            // 
            // barButtonItem3
            // 
            this.barButtonItem3.Caption = "Print";
            this.barButtonItem3.Id = 14;
            this.barButtonItem3.Name = "barButtonItem3";
            // 
            // exportMenu
            // 
            this.exportMenu.Manager = this.barManager;
            this.exportMenu.Name = "exportMenu";
            // 
            // printMenu
            // 
            this.printMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.printGridBarButtonItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.printScheduleBarButtonItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.printSchedulePolicyBarButtonItem)});
            this.printMenu.Manager = this.barManager;
            this.printMenu.Name = "printMenu";
            // 
            // printGridBarButtonItem
            // 
            this.printGridBarButtonItem.Caption = "Print Grid";
            this.printGridBarButtonItem.Id = 16;
            this.printGridBarButtonItem.Name = "printGridBarButtonItem";
            this.printGridBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.printGridBarButtonItem_ItemClick);
            // 
            // printScheduleBarButtonItem
            // 
            this.printScheduleBarButtonItem.Caption = "Print Schedule";
            this.printScheduleBarButtonItem.Id = 18;
            this.printScheduleBarButtonItem.Name = "printScheduleBarButtonItem";
            this.printScheduleBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.printScheduleBarButtonItem_ItemClick);
            // 
            // printSchedulePolicyBarButtonItem
            // 
            this.printSchedulePolicyBarButtonItem.Caption = "Print Schedule by Policy";
            this.printSchedulePolicyBarButtonItem.Id = 19;
            this.printSchedulePolicyBarButtonItem.Name = "printSchedulePolicyBarButtonItem";
            this.printSchedulePolicyBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.printSchedulePolicyBarButtonItem_ItemClick);
            // 
            // sendToMenu
            // 
            this.sendToMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem5),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem7),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem6)});
            this.sendToMenu.Manager = this.barManager;
            this.sendToMenu.Name = "sendToMenu";
            // 
            // barButtonItem5
            // 
            this.barButtonItem5.Caption = "ACORD Vehicle Schedule";
            this.barButtonItem5.Id = 21;
            this.barButtonItem5.Name = "barButtonItem5";
            this.barButtonItem5.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem5_ItemClick);
            // 
            // barButtonItem7
            // 
            this.barButtonItem7.Caption = "ACORD Insurance Card";
            this.barButtonItem7.Id = 23;
            this.barButtonItem7.Name = "barButtonItem7";
            this.barButtonItem7.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem7_ItemClick);
            // 
            // barButtonItem6
            // 
            this.barButtonItem6.Caption = "ACORD Driver Schedule";
            this.barButtonItem6.Id = 22;
            this.barButtonItem6.Name = "barButtonItem6";
            this.barButtonItem6.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem6_ItemClick);
            // 
            // editBarLargeButtonItem
            // 
            this.editBarLargeButtonItem.Caption = "Edit";
            this.editBarLargeButtonItem.Id = 5;
            this.editBarLargeButtonItem.Name = "editBarLargeButtonItem";
            this.editBarLargeButtonItem.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.editBarLargeButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.editBarLargeButtonItem_ItemClick);
            // 
            // deleteBarLargeButtonItem
            // 
            this.deleteBarLargeButtonItem.Caption = "Delete";
            this.deleteBarLargeButtonItem.Id = 6;
            this.deleteBarLargeButtonItem.Name = "deleteBarLargeButtonItem";
            this.deleteBarLargeButtonItem.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.deleteBarLargeButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.deleteBarLargeButtonItem_ItemClick);
            // 
            // printBarLargeButtonItem
            // 
            this.printBarLargeButtonItem.ActAsDropDown = true;
            this.printBarLargeButtonItem.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
            this.printBarLargeButtonItem.Caption = "Print";
            this.printBarLargeButtonItem.DropDownControl = this.printMenu;
            this.printBarLargeButtonItem.Id = 7;
            this.printBarLargeButtonItem.Name = "printBarLargeButtonItem";
            this.printBarLargeButtonItem.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.printBarLargeButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.printBarLargeButtonItem_ItemClick);
            // 
            // exportBarLargeButtonItem
            // 
            this.exportBarLargeButtonItem.ActAsDropDown = true;
            this.exportBarLargeButtonItem.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
            this.exportBarLargeButtonItem.Caption = "Export";
            this.exportBarLargeButtonItem.DropDownControl = this.exportMenu;
            this.exportBarLargeButtonItem.Id = 8;
            this.exportBarLargeButtonItem.Name = "exportBarLargeButtonItem";
            this.exportBarLargeButtonItem.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            // 
            // optionsBarEditItem
            // 
            this.optionsBarEditItem.Caption = "Options";
            this.optionsBarEditItem.Edit = this.repositoryItemComboBox1;
            this.optionsBarEditItem.Id = 9;
            this.optionsBarEditItem.Name = "optionsBarEditItem";
            this.optionsBarEditItem.EditValueChanged += new System.EventHandler(this.optionsBarEditItem_EditValueChanged);
            // 
            // repositoryItemComboBox1
            // 
            this.repositoryItemComboBox1.AutoHeight = false;
            this.repositoryItemComboBox1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemComboBox1.Items.AddRange(new object[] {
            "Vehicles",
            "Drivers"});
            this.repositoryItemComboBox1.Name = "repositoryItemComboBox1";
            this.repositoryItemComboBox1.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.repositoryItemComboBox1.SelectedIndexChanged += new System.EventHandler(this.repositoryItemComboBox1_SelectedIndexChanged);
            // 
            // driverScheduleGridControl1
            // 
            this.driverScheduleGridControl1.DataSource = typeof(Entities.Risks.Views.DriverSchedule);
            this.driverScheduleGridControl1.DisableSaveLayout = false;
            this.driverScheduleGridControl1.Dock = System.Windows.Forms.DockStyle.Left;
            this.driverScheduleGridControl1.Location = new System.Drawing.Point(0, 31);
            this.driverScheduleGridControl1.Name = "driverScheduleGridControl1";
            this.driverScheduleGridControl1.ParentName = null;
            this.driverScheduleGridControl1.Size = new System.Drawing.Size(245, 415);
            this.driverScheduleGridControl1.TabIndex = 4;
            this.driverScheduleGridControl1.CurrentChanged += new System.EventHandler(this.driverScheduleGridControl1_CurrentChanged);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.editToolStripMenuItem,
            this.deleteToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(108, 48);
            this.contextMenuStrip1.Opened += new System.EventHandler(this.contextMenuStrip1_Opened);
            // 
            // editToolStripMenuItem
            // 
            this.editToolStripMenuItem.Name = "editToolStripMenuItem";
            this.editToolStripMenuItem.Size = new System.Drawing.Size(107, 22);
            this.editToolStripMenuItem.Text = "Edit";
            this.editToolStripMenuItem.Click += new System.EventHandler(this.editToolStripMenuItem_Click);
            // 
            // deleteToolStripMenuItem
            // 
            this.deleteToolStripMenuItem.Name = "deleteToolStripMenuItem";
            this.deleteToolStripMenuItem.Size = new System.Drawing.Size(107, 22);
            this.deleteToolStripMenuItem.Text = "Delete";
            this.deleteToolStripMenuItem.Click += new System.EventHandler(this.deleteToolStripMenuItem_Click);
            // 
            // vehicleScheduleGridControl1
            // 
            this.vehicleScheduleGridControl1.DataSource = typeof(Entities.Risks.Views.VehicleSchedule);
            this.vehicleScheduleGridControl1.DisableSaveLayout = false;
            this.vehicleScheduleGridControl1.Dock = System.Windows.Forms.DockStyle.Left;
            this.vehicleScheduleGridControl1.Location = new System.Drawing.Point(245, 31);
            this.vehicleScheduleGridControl1.Name = "vehicleScheduleGridControl1";
            this.vehicleScheduleGridControl1.ParentName = null;
            this.vehicleScheduleGridControl1.Size = new System.Drawing.Size(453, 415);
            this.vehicleScheduleGridControl1.TabIndex = 5;
            this.vehicleScheduleGridControl1.CurrentChanged += new System.EventHandler(this.vehicleScheduleGridControl1_CurrentChanged);
            this.vehicleScheduleGridControl1.RunClick += new SoldeLin.Schedules.Controls.VehicleScheduleGridControl.RunClickDelegate(this.RunVehicleClick);
            // 
            // barButtonItem2
            // 
            this.barButtonItem2.Caption = "To PDF...";
            this.barButtonItem2.Id = 15;
            this.barButtonItem2.Name = "barButtonItem2";
            this.barButtonItem2.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem2_ItemClick);
            // 
            // sendToBarLargeButtonItem
            // 
            this.sendToBarLargeButtonItem.ActAsDropDown = true;
            this.sendToBarLargeButtonItem.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
            this.sendToBarLargeButtonItem.Caption = "Send To";
            this.sendToBarLargeButtonItem.DropDownControl = this.sendToMenu;
            this.sendToBarLargeButtonItem.Id = 17;
            this.sendToBarLargeButtonItem.Name = "sendToBarLargeButtonItem";
            this.sendToBarLargeButtonItem.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            // 
            // barButtonItem4
            // 
            this.barButtonItem4.Caption = "Print Schedule";
            this.barButtonItem4.Id = 20;
            this.barButtonItem4.Name = "barButtonItem4";
            // 
            // ScheduleDesktopControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.vehicleScheduleGridControl1);
            this.Controls.Add(this.driverScheduleGridControl1);
            this.Name = "ScheduleDesktopControl";
            this.Size = new System.Drawing.Size(761, 471);
            this.Controls.SetChildIndex(this.driverScheduleGridControl1, 0);
            this.Controls.SetChildIndex(this.vehicleScheduleGridControl1, 0);
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.newMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.exportMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.printMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sendToMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox1)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
