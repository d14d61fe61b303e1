namespace Reports.Main.Forms
{
	partial class ReportMainForm
	{
		private System.ComponentModel.IContainer components;

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.customLayoutControl1 = new CustomControls.CustomLayoutControl();
			this.filterControl21 = new Reports.Filters.Controls.FilterControl2();
			this.reportSelectionControl1 = new Reports.Shared.Controls.ReportSelectionControl();
			this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
			this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
			this.optionsMenuBarSubItem = new DevExpress.XtraBars.BarLargeButtonItem();
			this.optionsPopupMenu = new DevExpress.XtraBars.PopupMenu(this.components);
			this.coverPageBarCheckItem = new DevExpress.XtraBars.BarCheckItem();
			this.customizeTitleBarCheckItem = new DevExpress.XtraBars.BarCheckItem();
			this.nameTitleBarButtonItem = new DevExpress.XtraBars.BarCheckItem();
			this.orderByBarCheckItem = new DevExpress.XtraBars.BarCheckItem();
			this.inactiveBarCheckItem = new DevExpress.XtraBars.BarCheckItem();
			this.findBarCheckItem = new DevExpress.XtraBars.BarCheckItem();
			this.clearBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
			this.refreshFilterBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
			this.queryViewerBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
			this.summaryViewerBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
			this.displayMenuBarSubItem = new DevExpress.XtraBars.BarLargeButtonItem();
			this.displayPopupMenu = new DevExpress.XtraBars.PopupMenu(this.components);
			this.gridBarCheckItem = new DevExpress.XtraBars.BarCheckItem();
			this.layoutBarCheckItem = new DevExpress.XtraBars.BarCheckItem();
			this.letterBarCheckItem = new DevExpress.XtraBars.BarCheckItem();
			this.modeMenuBarSubItem = new DevExpress.XtraBars.BarLargeButtonItem();
			this.modePopupMenu = new DevExpress.XtraBars.PopupMenu(this.components);
			this.advancedBarCheckItem = new DevExpress.XtraBars.BarCheckItem();
			this.simpleBarCheckItem = new DevExpress.XtraBars.BarCheckItem();
			this.barButtonItem1 = new DevExpress.XtraBars.BarButtonItem();
			this.saveMenuBarSubItem = new DevExpress.XtraBars.BarLargeButtonItem();
			this.savePopupMenu = new DevExpress.XtraBars.PopupMenu(this.components);
			this.saveBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
			this.saveAsBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
			this.cancelBarButtonItem = new DevExpress.XtraBars.BarLargeButtonItem();
			this.nameBarStaticItem = new DevExpress.XtraBars.BarStaticItem();
			this.displayBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
			this.filterBarStaticItem = new DevExpress.XtraBars.BarStaticItem();
			this.coverPageBarStaticItem = new DevExpress.XtraBars.BarStaticItem();
			this.titleBarStaticItem = new DevExpress.XtraBars.BarStaticItem();
			this.orderByBarStaticItem = new DevExpress.XtraBars.BarStaticItem();
			this.nameTitleBarStaticItem = new DevExpress.XtraBars.BarStaticItem();
			this.editBarButtonItem = new DevExpress.XtraBars.BarLargeButtonItem();
			this.deleteBarButtonItem = new DevExpress.XtraBars.BarLargeButtonItem();
			((System.ComponentModel.ISupportInitialize)(this.barManager)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.barAndDockingController1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.customLayoutControl1)).BeginInit();
			this.customLayoutControl1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.optionsPopupMenu)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.displayPopupMenu)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.modePopupMenu)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.savePopupMenu)).BeginInit();
			this.SuspendLayout();
			// 
			// barManager
			// 
			this.barManager.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
			this.optionsMenuBarSubItem,
			this.displayMenuBarSubItem,
			this.modeMenuBarSubItem,
			this.advancedBarCheckItem,
			this.barButtonItem1,
			this.simpleBarCheckItem,
			this.gridBarCheckItem,
			this.layoutBarCheckItem,
			this.letterBarCheckItem,
			this.saveMenuBarSubItem,
			this.saveBarButtonItem,
			this.saveAsBarButtonItem,
			this.cancelBarButtonItem,
			this.coverPageBarCheckItem,
			this.customizeTitleBarCheckItem,
			this.orderByBarCheckItem,
			this.inactiveBarCheckItem,
			this.nameBarStaticItem,
			this.displayBarButtonItem,
			this.filterBarStaticItem,
			this.coverPageBarStaticItem,
			this.titleBarStaticItem,
			this.orderByBarStaticItem,
			this.queryViewerBarButtonItem,
			this.nameTitleBarButtonItem,
			this.nameTitleBarStaticItem,
			this.findBarCheckItem,
			this.summaryViewerBarButtonItem,
			this.editBarButtonItem,
			this.deleteBarButtonItem,
			this.clearBarButtonItem,
			this.refreshFilterBarButtonItem});
			this.barManager.MaxItemId = 44;
			this.barManager.ShowScreenTipsInMenus = true;
			// 
			// mainToolbar
			// 
			this.mainToolbar.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
			new DevExpress.XtraBars.LinkPersistInfo(this.saveMenuBarSubItem),
			new DevExpress.XtraBars.LinkPersistInfo(this.cancelBarButtonItem),
			new DevExpress.XtraBars.LinkPersistInfo(this.editBarButtonItem, true),
			new DevExpress.XtraBars.LinkPersistInfo(this.deleteBarButtonItem),
			new DevExpress.XtraBars.LinkPersistInfo(this.optionsMenuBarSubItem, true),
			new DevExpress.XtraBars.LinkPersistInfo(this.displayMenuBarSubItem),
			new DevExpress.XtraBars.LinkPersistInfo(this.modeMenuBarSubItem, true)});
			this.mainToolbar.OptionsBar.AllowQuickCustomization = false;
			this.mainToolbar.OptionsBar.DrawDragBorder = false;
			this.mainToolbar.OptionsBar.UseWholeRow = true;
			// 
			// saveButtonItem
			// 
			this.saveButtonItem.ImageOptions.ImageIndex = 0;
			// 
			// cancelButtonItem
			// 
			this.cancelButtonItem.ImageOptions.ImageIndex = 1;
			// 
			// statusToolbar
			// 
			this.statusToolbar.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
			new DevExpress.XtraBars.LinkPersistInfo(this.nameBarStaticItem, true),
			new DevExpress.XtraBars.LinkPersistInfo(this.displayBarButtonItem),
			new DevExpress.XtraBars.LinkPersistInfo(this.filterBarStaticItem, true),
			new DevExpress.XtraBars.LinkPersistInfo(this.coverPageBarStaticItem),
			new DevExpress.XtraBars.LinkPersistInfo(this.nameTitleBarStaticItem),
			new DevExpress.XtraBars.LinkPersistInfo(this.titleBarStaticItem),
			new DevExpress.XtraBars.LinkPersistInfo(this.orderByBarStaticItem)});
			this.statusToolbar.OptionsBar.AllowQuickCustomization = false;
			this.statusToolbar.OptionsBar.DrawDragBorder = false;
			this.statusToolbar.OptionsBar.UseWholeRow = true;
			// 
			// barAndDockingController1
			// 
			this.barAndDockingController1.LookAndFeel.SkinName = "TelneniaMetroBase";
			this.barAndDockingController1.LookAndFeel.UseDefaultLookAndFeel = false;
			this.barAndDockingController1.PropertiesBar.AllowLinkLighting = false;
			this.barAndDockingController1.PropertiesBar.DefaultGlyphSize = new System.Drawing.Size(16, 16);
			this.barAndDockingController1.PropertiesBar.DefaultLargeGlyphSize = new System.Drawing.Size(32, 32);
			// 
			// customLayoutControl1
			// 
			this.customLayoutControl1.AllowCustomization = false;
			this.customLayoutControl1.Controls.Add(this.filterControl21);
			this.customLayoutControl1.Controls.Add(this.reportSelectionControl1);
			this.customLayoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.customLayoutControl1.Location = new System.Drawing.Point(0, 31);
			this.customLayoutControl1.Name = "customLayoutControl1";
			this.customLayoutControl1.OptionsView.UseDefaultDragAndDropRendering = false;
			this.customLayoutControl1.Root = this.layoutControlGroup1;
			this.customLayoutControl1.Size = new System.Drawing.Size(931, 405);
			this.customLayoutControl1.TabIndex = 4;
			this.customLayoutControl1.Text = "customLayoutControl1";
			// 
			// filterControl21
			// 
			this.filterControl21.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.filterControl21.Appearance.Options.UseFont = true;
			this.filterControl21.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
			this.filterControl21.Distinct = false;
			this.filterControl21.IsValidated = false;
			this.filterControl21.Location = new System.Drawing.Point(274, 12);
			this.filterControl21.Name = "filterControl21";
			this.filterControl21.ShowFindButton = true;
			this.filterControl21.Size = new System.Drawing.Size(645, 381);
			this.filterControl21.TabIndex = 5;
			this.filterControl21.FindButtonClicked += new System.EventHandler(this.filterControl21_FindButtonClicked);
			this.filterControl21.FindButtonBarItemClicked += new System.EventHandler(this.filterControl21_FindButtonBarItemClicked);
			this.filterControl21.FilterPageChanged += new System.EventHandler(this.filterControl21_FilterPageChanged);
			this.filterControl21.MemoTextChanged += new System.EventHandler(this.filterControl21_MemoTextChanged);
			this.filterControl21.DisplayTypeChanged += new System.EventHandler(this.filterControl21_DisplayTypeChanged);
			// 
			// reportSelectionControl1
			// 
			this.reportSelectionControl1.FindEnabled = false;
			this.reportSelectionControl1.Location = new System.Drawing.Point(12, 12);
			this.reportSelectionControl1.Name = "reportSelectionControl1";
			this.reportSelectionControl1.Size = new System.Drawing.Size(258, 381);
			this.reportSelectionControl1.TabIndex = 4;
			this.reportSelectionControl1.CategorySelected += new System.EventHandler(this.reportSelectionControl1_CategorySelected);
			this.reportSelectionControl1.ReportSelected += new System.EventHandler(this.reportSelectionControl1_ReportSelected);
			this.reportSelectionControl1.FindToggled += new System.EventHandler(this.ToggleFind);
			// 
			// layoutControlGroup1
			// 
			this.layoutControlGroup1.CustomizationFormText = "layoutControlGroup1";
			this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
			this.layoutControlGroup1.GroupBordersVisible = false;
			this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
			this.layoutControlItem1,
			this.layoutControlItem2});
			this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
			this.layoutControlGroup1.Name = "layoutControlGroup1";
			this.layoutControlGroup1.Size = new System.Drawing.Size(931, 405);
			this.layoutControlGroup1.TextVisible = false;
			// 
			// layoutControlItem1
			// 
			this.layoutControlItem1.Control = this.reportSelectionControl1;
			this.layoutControlItem1.CustomizationFormText = "layoutControlItem1";
			this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
			this.layoutControlItem1.Name = "layoutControlItem1";
			this.layoutControlItem1.Size = new System.Drawing.Size(262, 385);
			this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItem1.TextVisible = false;
			// 
			// layoutControlItem2
			// 
			this.layoutControlItem2.Control = this.filterControl21;
			this.layoutControlItem2.CustomizationFormText = "layoutControlItem2";
			this.layoutControlItem2.Location = new System.Drawing.Point(262, 0);
			this.layoutControlItem2.Name = "layoutControlItem2";
			this.layoutControlItem2.Size = new System.Drawing.Size(649, 385);
			this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItem2.TextVisible = false;
			// 
			// optionsMenuBarSubItem
			// 
			this.optionsMenuBarSubItem.ActAsDropDown = true;
			this.optionsMenuBarSubItem.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
			this.optionsMenuBarSubItem.Caption = "Options";
			this.optionsMenuBarSubItem.DropDownControl = this.optionsPopupMenu;
			this.optionsMenuBarSubItem.Hint = "Options for Building and Display Report";
			this.optionsMenuBarSubItem.Id = 8;
			this.optionsMenuBarSubItem.Name = "optionsMenuBarSubItem";
			this.optionsMenuBarSubItem.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
			// 
			// optionsPopupMenu
			// 
			this.optionsPopupMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
			new DevExpress.XtraBars.LinkPersistInfo(this.coverPageBarCheckItem),
			new DevExpress.XtraBars.LinkPersistInfo(this.customizeTitleBarCheckItem),
			new DevExpress.XtraBars.LinkPersistInfo(this.nameTitleBarButtonItem),
			new DevExpress.XtraBars.LinkPersistInfo(this.orderByBarCheckItem),
			new DevExpress.XtraBars.LinkPersistInfo(this.inactiveBarCheckItem),
			new DevExpress.XtraBars.LinkPersistInfo(this.findBarCheckItem, true),
			new DevExpress.XtraBars.LinkPersistInfo(this.clearBarButtonItem),
			new DevExpress.XtraBars.LinkPersistInfo(this.refreshFilterBarButtonItem),
			new DevExpress.XtraBars.LinkPersistInfo(this.queryViewerBarButtonItem, true),
			new DevExpress.XtraBars.LinkPersistInfo(this.summaryViewerBarButtonItem)});
			this.optionsPopupMenu.Manager = this.barManager;
			this.optionsPopupMenu.Name = "optionsPopupMenu";
			// 
			// coverPageBarCheckItem
			// 
			this.coverPageBarCheckItem.Caption = "Include Cover Page";
			this.coverPageBarCheckItem.Hint = "Include a cover page (only available with layout display)";
			this.coverPageBarCheckItem.Id = 23;
			this.coverPageBarCheckItem.Name = "coverPageBarCheckItem";
			this.coverPageBarCheckItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.coverPageBarCheckItem_ItemClick);
			// 
			// customizeTitleBarCheckItem
			// 
			this.customizeTitleBarCheckItem.Caption = "Customize Title";
			this.customizeTitleBarCheckItem.Hint = "Customize the title of report for display (only available with layout display)";
			this.customizeTitleBarCheckItem.Id = 24;
			this.customizeTitleBarCheckItem.Name = "customizeTitleBarCheckItem";
			this.customizeTitleBarCheckItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.customizeTitleBarCheckItem_ItemClick);
			// 
			// nameTitleBarButtonItem
			// 
			this.nameTitleBarButtonItem.Caption = "Use Report Name as Title";
			this.nameTitleBarButtonItem.Hint = "Use the report name as the title on Report Layout displays";
			this.nameTitleBarButtonItem.Id = 34;
			this.nameTitleBarButtonItem.Name = "nameTitleBarButtonItem";
			this.nameTitleBarButtonItem.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.nameTitleBarButtonItem_CheckedChanged);
			// 
			// orderByBarCheckItem
			// 
			this.orderByBarCheckItem.Caption = "Choose Sort Order...";
			this.orderByBarCheckItem.Hint = "Choose the fields to customize the order of report results. Primarily used with the grid display option.";
			this.orderByBarCheckItem.Id = 25;
			this.orderByBarCheckItem.Name = "orderByBarCheckItem";
			this.orderByBarCheckItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.orderByBarCheckItem_ItemClick);
			// 
			// inactiveBarCheckItem
			// 
			this.inactiveBarCheckItem.Caption = "Include Inactive Filters";
			this.inactiveBarCheckItem.Hint = "Include inactive choices for filters";
			this.inactiveBarCheckItem.Id = 26;
			this.inactiveBarCheckItem.Name = "inactiveBarCheckItem";
			this.inactiveBarCheckItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.inactiveBarCheckItem_ItemClick);
			// 
			// findBarCheckItem
			// 
			this.findBarCheckItem.Caption = "Search Reports";
			this.findBarCheckItem.Hint = "Enable the find box in the report selection grid";
			this.findBarCheckItem.Id = 37;
			this.findBarCheckItem.Name = "findBarCheckItem";
			this.findBarCheckItem.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.findBarCheckItem_CheckedChanged);
			// 
			// clearBarButtonItem
			// 
			this.clearBarButtonItem.Caption = "Clear Filters";
			this.clearBarButtonItem.Hint = "Clear All the Values from All Filters for Current Report";
			this.clearBarButtonItem.Id = 42;
			this.clearBarButtonItem.Name = "clearBarButtonItem";
			this.clearBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.clearBarButtonItem_ItemClick);
			// 
			// refreshFilterBarButtonItem
			// 
			this.refreshFilterBarButtonItem.Caption = "Refresh Filters";
			this.refreshFilterBarButtonItem.Id = 43;
			this.refreshFilterBarButtonItem.Name = "refreshFilterBarButtonItem";
			this.refreshFilterBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.refreshFilterBarButtonItem_ItemClick);
			// 
			// queryViewerBarButtonItem
			// 
			this.queryViewerBarButtonItem.Caption = "Open Query Viewer";
			this.queryViewerBarButtonItem.Id = 33;
			this.queryViewerBarButtonItem.Name = "queryViewerBarButtonItem";
			this.queryViewerBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.queryViewerBarButtonItem_ItemClick);
			// 
			// summaryViewerBarButtonItem
			// 
			this.summaryViewerBarButtonItem.Caption = "Open Filter Summary Viewer";
			this.summaryViewerBarButtonItem.Id = 38;
			this.summaryViewerBarButtonItem.Name = "summaryViewerBarButtonItem";
			this.summaryViewerBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.summaryViewerBarButtonItem_ItemClick);
			// 
			// displayMenuBarSubItem
			// 
			this.displayMenuBarSubItem.ActAsDropDown = true;
			this.displayMenuBarSubItem.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
			this.displayMenuBarSubItem.Caption = "Display";
			this.displayMenuBarSubItem.DropDownControl = this.displayPopupMenu;
			this.displayMenuBarSubItem.Hint = "How do you want to display the report results?";
			this.displayMenuBarSubItem.Id = 9;
			this.displayMenuBarSubItem.Name = "displayMenuBarSubItem";
			this.displayMenuBarSubItem.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
			// 
			// displayPopupMenu
			// 
			this.displayPopupMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
			new DevExpress.XtraBars.LinkPersistInfo(this.gridBarCheckItem),
			new DevExpress.XtraBars.LinkPersistInfo(this.layoutBarCheckItem),
			new DevExpress.XtraBars.LinkPersistInfo(this.letterBarCheckItem)});
			this.displayPopupMenu.Manager = this.barManager;
			this.displayPopupMenu.Name = "displayPopupMenu";
			// 
			// gridBarCheckItem
			// 
			this.gridBarCheckItem.BindableChecked = true;
			this.gridBarCheckItem.Caption = "Grid";
			this.gridBarCheckItem.Checked = true;
			this.gridBarCheckItem.Hint = "Display Report Results in a Grid";
			this.gridBarCheckItem.Id = 16;
			this.gridBarCheckItem.Name = "gridBarCheckItem";
			this.gridBarCheckItem.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.gridBarCheckItem_CheckedChanged);
			this.gridBarCheckItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.gridBarCheckItem_ItemClick);
			// 
			// layoutBarCheckItem
			// 
			this.layoutBarCheckItem.Caption = "Report Layout";
			this.layoutBarCheckItem.Hint = "Display Report Results in a Layout";
			this.layoutBarCheckItem.Id = 17;
			this.layoutBarCheckItem.Name = "layoutBarCheckItem";
			this.layoutBarCheckItem.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.layoutBarCheckItem_CheckedChanged);
			this.layoutBarCheckItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.layoutBarCheckItem_ItemClick);
			// 
			// letterBarCheckItem
			// 
			this.letterBarCheckItem.Caption = "Letter";
			this.letterBarCheckItem.Hint = "Send Report Results to Perform a Letter Merge";
			this.letterBarCheckItem.Id = 18;
			this.letterBarCheckItem.Name = "letterBarCheckItem";
			this.letterBarCheckItem.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.letterBarCheckItem_CheckedChanged);
			this.letterBarCheckItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.letterBarCheckItem_ItemClick);
			// 
			// modeMenuBarSubItem
			// 
			this.modeMenuBarSubItem.ActAsDropDown = true;
			this.modeMenuBarSubItem.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
			this.modeMenuBarSubItem.Caption = "Mode";
			this.modeMenuBarSubItem.DropDownControl = this.modePopupMenu;
			this.modeMenuBarSubItem.Hint = "Choose the filter mode for selected section";
			this.modeMenuBarSubItem.Id = 10;
			this.modeMenuBarSubItem.Name = "modeMenuBarSubItem";
			this.modeMenuBarSubItem.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
			// 
			// modePopupMenu
			// 
			this.modePopupMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
			new DevExpress.XtraBars.LinkPersistInfo(this.advancedBarCheckItem),
			new DevExpress.XtraBars.LinkPersistInfo(this.simpleBarCheckItem)});
			this.modePopupMenu.Manager = this.barManager;
			this.modePopupMenu.Name = "modePopupMenu";
			// 
			// advancedBarCheckItem
			// 
			this.advancedBarCheckItem.Caption = "Advanced View";
			this.advancedBarCheckItem.Hint = "Create a set o filters in the tree view";
			this.advancedBarCheckItem.Id = 13;
			this.advancedBarCheckItem.Name = "advancedBarCheckItem";
			this.advancedBarCheckItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.advancedBarCheckItem_ItemClick);
			// 
			// simpleBarCheckItem
			// 
			this.simpleBarCheckItem.Caption = "Simple View";
			this.simpleBarCheckItem.Hint = "Create a set of filters on selected fields";
			this.simpleBarCheckItem.Id = 15;
			this.simpleBarCheckItem.Name = "simpleBarCheckItem";
			this.simpleBarCheckItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.simpleBarCheckItem_ItemClick);
			// 
			// barButtonItem1
			// 
			this.barButtonItem1.Caption = "barButtonItem1";
			this.barButtonItem1.Id = 14;
			this.barButtonItem1.Name = "barButtonItem1";
			// 
			// saveMenuBarSubItem
			// 
			this.saveMenuBarSubItem.ActAsDropDown = true;
			this.saveMenuBarSubItem.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
			this.saveMenuBarSubItem.Caption = "Save";
			this.saveMenuBarSubItem.DropDownControl = this.savePopupMenu;
			this.saveMenuBarSubItem.Id = 19;
			this.saveMenuBarSubItem.Name = "saveMenuBarSubItem";
			this.saveMenuBarSubItem.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
			// 
			// savePopupMenu
			// 
			this.savePopupMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
			new DevExpress.XtraBars.LinkPersistInfo(this.saveBarButtonItem),
			new DevExpress.XtraBars.LinkPersistInfo(this.saveAsBarButtonItem)});
			this.savePopupMenu.Manager = this.barManager;
			this.savePopupMenu.Name = "savePopupMenu";
			// 
			// saveBarButtonItem
			// 
			this.saveBarButtonItem.Caption = "Save...";
			this.saveBarButtonItem.Hint = "Save the Currently Selected Report";
			this.saveBarButtonItem.Id = 20;
			this.saveBarButtonItem.Name = "saveBarButtonItem";
			this.saveBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.saveBarButtonItem_ItemClick);
			// 
			// saveAsBarButtonItem
			// 
			this.saveAsBarButtonItem.Caption = "Save As...";
			this.saveAsBarButtonItem.Hint = "Create a New Report with the Current Setup";
			this.saveAsBarButtonItem.Id = 21;
			this.saveAsBarButtonItem.Name = "saveAsBarButtonItem";
			this.saveAsBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.saveAsBarButtonItem_ItemClick);
			// 
			// cancelBarButtonItem
			// 
			this.cancelBarButtonItem.Caption = "Cancel";
			this.cancelBarButtonItem.Hint = "Exit out of Reports";
			this.cancelBarButtonItem.Id = 22;
			this.cancelBarButtonItem.Name = "cancelBarButtonItem";
			this.cancelBarButtonItem.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
			this.cancelBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.cancelBarButtonItem_ItemClick);
			// 
			// nameBarStaticItem
			// 
			this.nameBarStaticItem.Caption = "ReportName";
			this.nameBarStaticItem.Id = 27;
			this.nameBarStaticItem.Name = "nameBarStaticItem";
			// 
			// displayBarButtonItem
			// 
			this.displayBarButtonItem.Caption = "Report Display: Grid";
			this.displayBarButtonItem.Id = 28;
			this.displayBarButtonItem.Name = "displayBarButtonItem";
			// 
			// filterBarStaticItem
			// 
			this.filterBarStaticItem.Caption = "Active Filters Only";
			this.filterBarStaticItem.Id = 29;
			this.filterBarStaticItem.Name = "filterBarStaticItem";
			// 
			// coverPageBarStaticItem
			// 
			this.coverPageBarStaticItem.Caption = "Cover Page";
			this.coverPageBarStaticItem.Id = 30;
			this.coverPageBarStaticItem.Name = "coverPageBarStaticItem";
			this.coverPageBarStaticItem.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
			// 
			// titleBarStaticItem
			// 
			this.titleBarStaticItem.Caption = "Customize Title";
			this.titleBarStaticItem.Id = 31;
			this.titleBarStaticItem.Name = "titleBarStaticItem";
			this.titleBarStaticItem.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
			// 
			// orderByBarStaticItem
			// 
			this.orderByBarStaticItem.Caption = "Choose Sort Order";
			this.orderByBarStaticItem.Id = 32;
			this.orderByBarStaticItem.Name = "orderByBarStaticItem";
			this.orderByBarStaticItem.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
			// 
			// nameTitleBarStaticItem
			// 
			this.nameTitleBarStaticItem.Caption = "Name as Title";
			this.nameTitleBarStaticItem.Id = 35;
			this.nameTitleBarStaticItem.Name = "nameTitleBarStaticItem";
			this.nameTitleBarStaticItem.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
			// 
			// editBarButtonItem
			// 
			this.editBarButtonItem.Caption = "Edit";
			this.editBarButtonItem.Hint = "Edit the Current Report's name, description, and default display";
			this.editBarButtonItem.Id = 39;
			this.editBarButtonItem.Name = "editBarButtonItem";
			this.editBarButtonItem.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
			this.editBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.editBarButtonItem_ItemClick);
			// 
			// deleteBarButtonItem
			// 
			this.deleteBarButtonItem.Caption = "Delete";
			this.deleteBarButtonItem.Hint = "Delete the current report.";
			this.deleteBarButtonItem.Id = 40;
			this.deleteBarButtonItem.Name = "deleteBarButtonItem";
			this.deleteBarButtonItem.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
			this.deleteBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.deleteBarButtonItem_ItemClick);
			// 
			// ReportMainForm
			// 
			this.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
			this.Appearance.Options.UseBackColor = true;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.ClientSize = new System.Drawing.Size(931, 461);
			this.Controls.Add(this.customLayoutControl1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Location = new System.Drawing.Point(0, 0);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ReportMainForm";
			this.Text = "Reports";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ReportMainForm_FormClosing);
			this.Shown += new System.EventHandler(this.ReportMainForm_Shown);
			this.Controls.SetChildIndex(this.customLayoutControl1, 0);
			((System.ComponentModel.ISupportInitialize)(this.barManager)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.barAndDockingController1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.customLayoutControl1)).EndInit();
			this.customLayoutControl1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.optionsPopupMenu)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.displayPopupMenu)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.modePopupMenu)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.savePopupMenu)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion

		private DevExpress.XtraBars.BarLargeButtonItem optionsMenuBarSubItem;
		private CustomControls.CustomLayoutControl customLayoutControl1;
		private Reports.Filters.Controls.FilterControl2 filterControl21;
		private Reports.Shared.Controls.ReportSelectionControl reportSelectionControl1;
		private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
		private DevExpress.XtraBars.BarLargeButtonItem displayMenuBarSubItem;
		private DevExpress.XtraBars.BarLargeButtonItem modeMenuBarSubItem;
		private DevExpress.XtraBars.BarCheckItem gridBarCheckItem;
		private DevExpress.XtraBars.BarCheckItem layoutBarCheckItem;
		private DevExpress.XtraBars.BarCheckItem letterBarCheckItem;
		private DevExpress.XtraBars.BarCheckItem advancedBarCheckItem;
		private DevExpress.XtraBars.BarCheckItem simpleBarCheckItem;
		private DevExpress.XtraBars.BarButtonItem barButtonItem1;
		private DevExpress.XtraBars.BarLargeButtonItem saveMenuBarSubItem;
		private DevExpress.XtraBars.BarButtonItem saveBarButtonItem;
		private DevExpress.XtraBars.BarButtonItem saveAsBarButtonItem;
		private DevExpress.XtraBars.BarLargeButtonItem cancelBarButtonItem;
		private DevExpress.XtraBars.BarCheckItem coverPageBarCheckItem;
		private DevExpress.XtraBars.BarCheckItem customizeTitleBarCheckItem;
		private DevExpress.XtraBars.BarCheckItem orderByBarCheckItem;
		private DevExpress.XtraBars.BarCheckItem inactiveBarCheckItem;
		private DevExpress.XtraBars.BarStaticItem nameBarStaticItem;
		private DevExpress.XtraBars.BarButtonItem displayBarButtonItem;
		private DevExpress.XtraBars.BarStaticItem filterBarStaticItem;
		private DevExpress.XtraBars.BarStaticItem coverPageBarStaticItem;
		private DevExpress.XtraBars.BarStaticItem titleBarStaticItem;
		private DevExpress.XtraBars.BarStaticItem orderByBarStaticItem;
		private DevExpress.XtraBars.BarButtonItem queryViewerBarButtonItem;
		private DevExpress.XtraBars.BarCheckItem nameTitleBarButtonItem;
		private DevExpress.XtraBars.BarStaticItem nameTitleBarStaticItem;
		private DevExpress.XtraBars.BarCheckItem findBarCheckItem;
		private DevExpress.XtraBars.BarButtonItem summaryViewerBarButtonItem;
		private DevExpress.XtraBars.BarLargeButtonItem editBarButtonItem;
		private DevExpress.XtraBars.BarLargeButtonItem deleteBarButtonItem;
		private DevExpress.XtraBars.BarButtonItem clearBarButtonItem;
		private DevExpress.XtraBars.BarButtonItem refreshFilterBarButtonItem;
		private DevExpress.XtraBars.PopupMenu savePopupMenu;
		private DevExpress.XtraBars.PopupMenu optionsPopupMenu;
		private DevExpress.XtraBars.PopupMenu displayPopupMenu;
		private DevExpress.XtraBars.PopupMenu modePopupMenu;
	}
}
