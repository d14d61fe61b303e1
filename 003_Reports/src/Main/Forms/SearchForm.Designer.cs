namespace Reports.Main.Forms
{
	partial class SearchForm
	{
		private System.ComponentModel.IContainer components;
		private CustomControls.CustomLayoutControl customLayoutControl1;
		private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
		private Reports.Filters.Controls.FilterControl2 filterControl1;
		private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
		private Reports.Shared.Controls.ReportGridControl reportGridControl1;
		private DevExpress.XtraLayout.LayoutControlGroup searchResultsLayoutControlGroup;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
		private DevExpress.XtraBars.BarManager barManager1;
		private DevExpress.XtraBars.BarDockControl barDockControlTop;
		private DevExpress.XtraBars.BarDockControl barDockControlBottom;
		private DevExpress.XtraBars.BarDockControl barDockControlLeft;
		private DevExpress.XtraBars.BarDockControl barDockControlRight;
		private DevExpress.XtraBars.Bar bar1;
		private DevExpress.XtraBars.BarLargeButtonItem SearchBarButtonItem;
		private DevExpress.XtraBars.BarLargeButtonItem CancelBarButtonItem;
		private DevExpress.XtraBars.BarLargeButtonItem PrintExportBarButtonItem;
		private System.Windows.Forms.BindingSource reportDatasetBindingSource;
		private DevExpress.XtraLayout.LayoutControlGroup searchOptionsLayoutControlGroup;
		private System.Windows.Forms.BindingSource reportBindingSource;
		private DevExpress.XtraBars.BarLargeButtonItem ClearButtonItem;
		private DevExpress.XtraBars.BarLargeButtonItem saveMenuBarSubItem;
		private DevExpress.XtraBars.BarButtonItem SaveMenuBarButtonItem;
		private DevExpress.XtraBars.BarButtonItem SaveAsMenuBarButtonItem;
		private DevExpress.XtraBars.BarSubItem barSubItem2;
		private DevExpress.XtraBars.BarCheckItem barCheckItem1;
		private DevExpress.XtraBars.BarCheckItem barCheckItem2;
		private DevExpress.XtraBars.BarCheckItem SelectedClientCheckItem;
		private DevExpress.XtraBars.BarCheckItem AllCheckItem;
		private DevExpress.XtraBars.BarLargeButtonItem GoToBarSubItem;
		private DevExpress.XtraBars.BarLargeButtonItem ExportBarSubItem;
		private DevExpress.XtraBars.BarButtonItem GoToEntityButtonItem;
		private DevExpress.XtraBars.BarButtonItem GoToCurrentButtonItem;
		private Reports.Shared.Controls.SearchOptionsControl searchOptionsControl1;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
		private System.Windows.Forms.ImageList largeImageList1;
		private DevExpress.XtraBars.BarButtonItem filterEntityListBarButtonItem;
		private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
		private System.Windows.Forms.ToolStripMenuItem goToEntityToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem goToCurrentItemToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem filterSearchListFromResultsToolStripMenuItem;
		private DevExpress.XtraBars.BarLargeButtonItem filterModeBarButtonItem;
		private DevExpress.XtraLayout.SplitterItem splitterItem1;
		private DevExpress.XtraBars.BarLargeButtonItem reportBarSubItem;
		private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit reportSelectionRepositoryItemLookUpEdit;
		private DevExpress.XtraBars.BarLargeButtonItem sendToBarSubItem;
		private DevExpress.XtraBars.BarButtonItem gridBarButtonItem;
		private DevExpress.XtraBars.BarLargeButtonItem deleteBarButtonItem;
		private DevExpress.XtraBars.BarSubItem layoutMenuBarSubItem;
		private DevExpress.XtraBars.BarButtonItem listLayoutBarButtonItem;
		private DevExpress.XtraBars.BarButtonItem dateLayoutBarButtonItem;
		private DevExpress.XtraBars.BarButtonItem carrierLayoutBarButtonItem;
		private DevExpress.XtraBars.BarButtonItem transactionLayoutBarButtonItem;
		private DevExpress.XtraBars.BarButtonItem changePremiumLayoutBarButtonItem;
		private DevExpress.XtraBars.BarLargeButtonItem summaryBarButtonItem;
		private DevExpress.XtraBars.PopupMenu savePopupMenu;
		private DevExpress.XtraBars.PopupMenu goToPopupMenu;
		private DevExpress.XtraBars.PopupMenu exportPopupMenu;
		private DevExpress.XtraBars.PopupMenu reportPopupMenu;
		private DevExpress.XtraBars.PopupMenu reportPopupMenu2;

		protected override void Dispose(bool disposing)
		{
			try
			{
				if (disposing && (components != null))
				{
					components.Dispose();
				}
				base.Dispose(disposing);
			}
			catch
			{
			}
		}

		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SearchForm));
			this.customLayoutControl1 = new CustomControls.CustomLayoutControl();
			this.searchOptionsControl1 = new Reports.Shared.Controls.SearchOptionsControl();
			this.reportGridControl1 = new Reports.Shared.Controls.ReportGridControl();
			this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.goToEntityToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.goToCurrentItemToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.filterSearchListFromResultsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.filterControl1 = new Reports.Filters.Controls.FilterControl2();
			this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
			this.layoutControlGroup2 = new DevExpress.XtraLayout.LayoutControlGroup();
			this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
			this.searchResultsLayoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
			this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
			this.searchOptionsLayoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
			this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
			this.splitterItem1 = new DevExpress.XtraLayout.SplitterItem();
			this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
			this.bar1 = new DevExpress.XtraBars.Bar();
			this.SearchBarButtonItem = new DevExpress.XtraBars.BarLargeButtonItem();
			this.ClearButtonItem = new DevExpress.XtraBars.BarLargeButtonItem();
			this.saveMenuBarSubItem = new DevExpress.XtraBars.BarLargeButtonItem();
			this.savePopupMenu = new DevExpress.XtraBars.PopupMenu(this.components);
			this.SaveMenuBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
			this.SaveAsMenuBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
			this.deleteBarButtonItem = new DevExpress.XtraBars.BarLargeButtonItem();
			this.CancelBarButtonItem = new DevExpress.XtraBars.BarLargeButtonItem();
			this.GoToBarSubItem = new DevExpress.XtraBars.BarLargeButtonItem();
			this.goToPopupMenu = new DevExpress.XtraBars.PopupMenu(this.components);
			this.GoToEntityButtonItem = new DevExpress.XtraBars.BarButtonItem();
			this.GoToCurrentButtonItem = new DevExpress.XtraBars.BarButtonItem();
			this.filterEntityListBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
			this.PrintExportBarButtonItem = new DevExpress.XtraBars.BarLargeButtonItem();
			this.ExportBarSubItem = new DevExpress.XtraBars.BarLargeButtonItem();
			this.exportPopupMenu = new DevExpress.XtraBars.PopupMenu(this.components);
			this.filterModeBarButtonItem = new DevExpress.XtraBars.BarLargeButtonItem();
			this.summaryBarButtonItem = new DevExpress.XtraBars.BarLargeButtonItem();
			this.reportBarSubItem = new DevExpress.XtraBars.BarLargeButtonItem();
			this.reportPopupMenu2 = new DevExpress.XtraBars.PopupMenu(this.components);
			this.sendToBarSubItem = new DevExpress.XtraBars.BarLargeButtonItem();
			this.reportPopupMenu = new DevExpress.XtraBars.PopupMenu(this.components);
			this.gridBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
			this.layoutMenuBarSubItem = new DevExpress.XtraBars.BarSubItem();
			this.listLayoutBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
			this.dateLayoutBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
			this.carrierLayoutBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
			this.transactionLayoutBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
			this.changePremiumLayoutBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
			this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
			this.largeImageList1 = new System.Windows.Forms.ImageList(this.components);
			this.SelectedClientCheckItem = new DevExpress.XtraBars.BarCheckItem();
			this.AllCheckItem = new DevExpress.XtraBars.BarCheckItem();
			this.reportSelectionRepositoryItemLookUpEdit = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
			this.reportBindingSource = new System.Windows.Forms.BindingSource(this.components);
			this.reportDatasetBindingSource = new System.Windows.Forms.BindingSource(this.components);
			this.barSubItem2 = new DevExpress.XtraBars.BarSubItem();
			((System.ComponentModel.ISupportInitialize)(this.customLayoutControl1)).BeginInit();
			this.customLayoutControl1.SuspendLayout();
			this.contextMenuStrip1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.searchResultsLayoutControlGroup)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.searchOptionsLayoutControlGroup)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.splitterItem1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.savePopupMenu)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.goToPopupMenu)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.exportPopupMenu)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.reportPopupMenu2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.reportPopupMenu)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.reportSelectionRepositoryItemLookUpEdit)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.reportBindingSource)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.reportDatasetBindingSource)).BeginInit();
			this.SuspendLayout();
			// 
			// customLayoutControl1
			// 
			this.customLayoutControl1.AllowCustomization = false;
			this.customLayoutControl1.Controls.Add(this.searchOptionsControl1);
			this.customLayoutControl1.Controls.Add(this.reportGridControl1);
			this.customLayoutControl1.Controls.Add(this.filterControl1);
			this.customLayoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.customLayoutControl1.Location = new System.Drawing.Point(0, 31);
			this.customLayoutControl1.Name = "customLayoutControl1";
			this.customLayoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(1080, 168, 250, 350);
			this.customLayoutControl1.OptionsView.UseDefaultDragAndDropRendering = false;
			this.customLayoutControl1.Root = this.layoutControlGroup1;
			this.customLayoutControl1.Size = new System.Drawing.Size(859, 555);
			this.customLayoutControl1.TabIndex = 0;
			this.customLayoutControl1.Text = "customLayoutControl1";
			// 
			// searchOptionsControl1
			// 
			this.searchOptionsControl1.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
			this.searchOptionsControl1.CurrentChecked = false;
			this.searchOptionsControl1.Location = new System.Drawing.Point(7, 7);
			this.searchOptionsControl1.Name = "searchOptionsControl1";
			this.searchOptionsControl1.SelectedCategory = null;
			this.searchOptionsControl1.SelectedSearch = null;
			this.searchOptionsControl1.Size = new System.Drawing.Size(845, 29);
			this.searchOptionsControl1.TabIndex = 6;
			this.searchOptionsControl1.CategorySelected += new System.EventHandler(this.DatasetSelected);
			this.searchOptionsControl1.SearchSelected += new System.EventHandler(this.SearchSelected);
			this.searchOptionsControl1.CurrentCheckedChanged += new System.EventHandler(this.CurrentCheckedChanged);
			this.searchOptionsControl1.Scroll += new System.Windows.Forms.ScrollEventHandler(this.searchOptionsControl1_Scroll);
			// 
			// reportGridControl1
			// 
			this.reportGridControl1.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F);
			this.reportGridControl1.Appearance.Options.UseFont = true;
			this.reportGridControl1.ColumnMenuShowing = false;
			this.reportGridControl1.ContextMenuStrip = this.contextMenuStrip1;
			this.reportGridControl1.DisableSaveLayout = true;
			this.reportGridControl1.Location = new System.Drawing.Point(10, 394);
			this.reportGridControl1.Name = "reportGridControl1";
			this.reportGridControl1.ParentName = null;
			this.reportGridControl1.Size = new System.Drawing.Size(839, 151);
			this.reportGridControl1.TabIndex = 5;
			this.reportGridControl1.GridDoubleClicked += new System.EventHandler(this.reportGridControl1_GridDoubleClicked);
			// 
			// contextMenuStrip1
			// 
			this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.goToEntityToolStripMenuItem,
			this.goToCurrentItemToolStripMenuItem,
			this.filterSearchListFromResultsToolStripMenuItem});
			this.contextMenuStrip1.Name = "contextMenuStrip1";
			this.contextMenuStrip1.Size = new System.Drawing.Size(231, 70);
			this.contextMenuStrip1.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip1_Opening);
			// 
			// goToEntityToolStripMenuItem
			// 
			this.goToEntityToolStripMenuItem.Name = "goToEntityToolStripMenuItem";
			this.goToEntityToolStripMenuItem.Size = new System.Drawing.Size(230, 22);
			this.goToEntityToolStripMenuItem.Text = "Go To Entity";
			this.goToEntityToolStripMenuItem.Click += new System.EventHandler(this.goToEntityToolStripMenuItem_Click);
			// 
			// goToCurrentItemToolStripMenuItem
			// 
			this.goToCurrentItemToolStripMenuItem.Name = "goToCurrentItemToolStripMenuItem";
			this.goToCurrentItemToolStripMenuItem.Size = new System.Drawing.Size(230, 22);
			this.goToCurrentItemToolStripMenuItem.Text = "Go To Current Item";
			this.goToCurrentItemToolStripMenuItem.Click += new System.EventHandler(this.goToCurrentItemToolStripMenuItem_Click);
			// 
			// filterSearchListFromResultsToolStripMenuItem
			// 
			this.filterSearchListFromResultsToolStripMenuItem.Enabled = false;
			this.filterSearchListFromResultsToolStripMenuItem.Name = "filterSearchListFromResultsToolStripMenuItem";
			this.filterSearchListFromResultsToolStripMenuItem.Size = new System.Drawing.Size(230, 22);
			this.filterSearchListFromResultsToolStripMenuItem.Text = "Filter Search List From Results";
			this.filterSearchListFromResultsToolStripMenuItem.Visible = false;
			this.filterSearchListFromResultsToolStripMenuItem.Click += new System.EventHandler(this.filterSearchListFromResultsToolStripMenuItem_Click);
			// 
			// filterControl1
			// 
			this.filterControl1.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.filterControl1.Appearance.Options.UseFont = true;
			this.filterControl1.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
			this.filterControl1.Distinct = false;
			this.filterControl1.IsValidated = false;
			this.filterControl1.Location = new System.Drawing.Point(8, 55);
			this.filterControl1.Name = "filterControl1";
			this.filterControl1.ShowFindButton = true;
			this.filterControl1.Size = new System.Drawing.Size(843, 308);
			this.filterControl1.TabIndex = 4;
			this.filterControl1.FindButtonClicked += new System.EventHandler(this.filterControl1_FindButtonClicked);
			// 
			// layoutControlGroup1
			// 
			this.layoutControlGroup1.CustomizationFormText = "Root";
			this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
			this.layoutControlGroup1.GroupBordersVisible = false;
			this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
			this.layoutControlGroup2,
			this.searchResultsLayoutControlGroup,
			this.searchOptionsLayoutControlGroup,
			this.splitterItem1});
			this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
			this.layoutControlGroup1.Name = "Root";
			this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 5, 5);
			this.layoutControlGroup1.Size = new System.Drawing.Size(859, 555);
			this.layoutControlGroup1.TextVisible = false;
			// 
			// layoutControlGroup2
			// 
			this.layoutControlGroup2.CustomizationFormText = "Search Parameters";
			this.layoutControlGroup2.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
			this.layoutControlItem1});
			this.layoutControlGroup2.Location = new System.Drawing.Point(0, 31);
			this.layoutControlGroup2.Name = "layoutControlGroup2";
			this.layoutControlGroup2.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
			this.layoutControlGroup2.Size = new System.Drawing.Size(849, 330);
			this.layoutControlGroup2.Spacing = new DevExpress.XtraLayout.Utils.Padding(2, 2, 0, 2);
			this.layoutControlGroup2.Text = "Search Parameters";
			// 
			// layoutControlItem1
			// 
			this.layoutControlItem1.Control = this.filterControl1;
			this.layoutControlItem1.CustomizationFormText = "layoutControlItem1";
			this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
			this.layoutControlItem1.MinSize = new System.Drawing.Size(102, 1);
			this.layoutControlItem1.Name = "layoutControlItem1";
			this.layoutControlItem1.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
			this.layoutControlItem1.Size = new System.Drawing.Size(843, 308);
			this.layoutControlItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItem1.TextVisible = false;
			// 
			// searchResultsLayoutControlGroup
			// 
			this.searchResultsLayoutControlGroup.CustomizationFormText = "layoutControlGroup3";
			this.searchResultsLayoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
			this.layoutControlItem2});
			this.searchResultsLayoutControlGroup.Location = new System.Drawing.Point(0, 366);
			this.searchResultsLayoutControlGroup.Name = "searchResultsLayoutControlGroup";
			this.searchResultsLayoutControlGroup.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
			this.searchResultsLayoutControlGroup.Size = new System.Drawing.Size(849, 179);
			this.searchResultsLayoutControlGroup.Text = "Search Results";
			// 
			// layoutControlItem2
			// 
			this.layoutControlItem2.Control = this.reportGridControl1;
			this.layoutControlItem2.CustomizationFormText = "layoutControlItem2";
			this.layoutControlItem2.Location = new System.Drawing.Point(0, 0);
			this.layoutControlItem2.Name = "layoutControlItem2";
			this.layoutControlItem2.Size = new System.Drawing.Size(843, 155);
			this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItem2.TextVisible = false;
			// 
			// searchOptionsLayoutControlGroup
			// 
			this.searchOptionsLayoutControlGroup.CustomizationFormText = "layoutControlGroup4";
			this.searchOptionsLayoutControlGroup.GroupBordersVisible = false;
			this.searchOptionsLayoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
			this.layoutControlItem3});
			this.searchOptionsLayoutControlGroup.Location = new System.Drawing.Point(0, 0);
			this.searchOptionsLayoutControlGroup.Name = "searchOptionsLayoutControlGroup";
			this.searchOptionsLayoutControlGroup.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
			this.searchOptionsLayoutControlGroup.Size = new System.Drawing.Size(849, 31);
			this.searchOptionsLayoutControlGroup.Spacing = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 0);
			this.searchOptionsLayoutControlGroup.TextVisible = false;
			// 
			// layoutControlItem3
			// 
			this.layoutControlItem3.Control = this.searchOptionsControl1;
			this.layoutControlItem3.CustomizationFormText = "layoutControlItem3";
			this.layoutControlItem3.Location = new System.Drawing.Point(0, 0);
			this.layoutControlItem3.MaxSize = new System.Drawing.Size(0, 31);
			this.layoutControlItem3.MinSize = new System.Drawing.Size(104, 31);
			this.layoutControlItem3.Name = "layoutControlItem3";
			this.layoutControlItem3.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 0);
			this.layoutControlItem3.Size = new System.Drawing.Size(849, 31);
			this.layoutControlItem3.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItem3.TextVisible = false;
			// 
			// splitterItem1
			// 
			this.splitterItem1.AllowHotTrack = true;
			this.splitterItem1.CustomizationFormText = "splitterItem1";
			this.splitterItem1.Location = new System.Drawing.Point(0, 361);
			this.splitterItem1.Name = "splitterItem1";
			this.splitterItem1.Size = new System.Drawing.Size(849, 5);
			// 
			// barManager1
			// 
			this.barManager1.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
			this.bar1});
			this.barManager1.DockControls.Add(this.barDockControlTop);
			this.barManager1.DockControls.Add(this.barDockControlBottom);
			this.barManager1.DockControls.Add(this.barDockControlLeft);
			this.barManager1.DockControls.Add(this.barDockControlRight);
			this.barManager1.Form = this;
			this.barManager1.Images = this.largeImageList1;
			this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
			this.SearchBarButtonItem,
			this.CancelBarButtonItem,
			this.PrintExportBarButtonItem,
			this.ClearButtonItem,
			this.saveMenuBarSubItem,
			this.SaveMenuBarButtonItem,
			this.SaveAsMenuBarButtonItem,
			this.SelectedClientCheckItem,
			this.AllCheckItem,
			this.ExportBarSubItem,
			this.GoToBarSubItem,
			this.GoToEntityButtonItem,
			this.GoToCurrentButtonItem,
			this.filterEntityListBarButtonItem,
			this.filterModeBarButtonItem,
			this.reportBarSubItem,
			this.sendToBarSubItem,
			this.gridBarButtonItem,
			this.deleteBarButtonItem,
			this.layoutMenuBarSubItem,
			this.listLayoutBarButtonItem,
			this.dateLayoutBarButtonItem,
			this.carrierLayoutBarButtonItem,
			this.transactionLayoutBarButtonItem,
			this.changePremiumLayoutBarButtonItem,
			this.summaryBarButtonItem});
			this.barManager1.LargeImages = this.largeImageList1;
			this.barManager1.MaxItemId = 35;
			this.barManager1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
			this.reportSelectionRepositoryItemLookUpEdit});
			// 
			// bar1
			// 
			this.bar1.BarName = "Custom 2";
			this.bar1.DockCol = 0;
			this.bar1.DockRow = 0;
			this.bar1.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
			this.bar1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
			new DevExpress.XtraBars.LinkPersistInfo(this.SearchBarButtonItem, true),
			new DevExpress.XtraBars.LinkPersistInfo(this.ClearButtonItem),
			new DevExpress.XtraBars.LinkPersistInfo(this.saveMenuBarSubItem, true),
			new DevExpress.XtraBars.LinkPersistInfo(this.deleteBarButtonItem),
			new DevExpress.XtraBars.LinkPersistInfo(this.CancelBarButtonItem, true),
			new DevExpress.XtraBars.LinkPersistInfo(this.GoToBarSubItem, true),
			new DevExpress.XtraBars.LinkPersistInfo(this.PrintExportBarButtonItem, true),
			new DevExpress.XtraBars.LinkPersistInfo(this.ExportBarSubItem),
			new DevExpress.XtraBars.LinkPersistInfo(this.filterModeBarButtonItem, true),
			new DevExpress.XtraBars.LinkPersistInfo(this.summaryBarButtonItem, true),
			new DevExpress.XtraBars.LinkPersistInfo(this.reportBarSubItem, true)});
			this.bar1.OptionsBar.AllowQuickCustomization = false;
			this.bar1.OptionsBar.DrawDragBorder = false;
			this.bar1.OptionsBar.UseWholeRow = true;
			this.bar1.Text = "Custom 2";
			// 
			// SearchBarButtonItem
			// 
			this.SearchBarButtonItem.Caption = "Search";
			this.SearchBarButtonItem.Id = 0;
			this.SearchBarButtonItem.Name = "SearchBarButtonItem";
			this.SearchBarButtonItem.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
			this.SearchBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.SearchBarButtonItem_ItemClick);
			// 
			// ClearButtonItem
			// 
			this.ClearButtonItem.Caption = "Clear";
			this.ClearButtonItem.Id = 6;
			this.ClearButtonItem.Name = "ClearButtonItem";
			this.ClearButtonItem.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
			this.ClearButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ClearButtonItem_ItemClick);
			// 
			// saveMenuBarSubItem
			// 
			this.saveMenuBarSubItem.ActAsDropDown = true;
			this.saveMenuBarSubItem.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
			this.saveMenuBarSubItem.Caption = "Save";
			this.saveMenuBarSubItem.DropDownControl = this.savePopupMenu;
			this.saveMenuBarSubItem.Id = 7;
			this.saveMenuBarSubItem.Name = "saveMenuBarSubItem";
			this.saveMenuBarSubItem.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
			// 
			// savePopupMenu
			// 
			this.savePopupMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
			new DevExpress.XtraBars.LinkPersistInfo(this.SaveMenuBarButtonItem),
			new DevExpress.XtraBars.LinkPersistInfo(this.SaveAsMenuBarButtonItem)});
			this.savePopupMenu.Manager = this.barManager1;
			this.savePopupMenu.Name = "savePopupMenu";
			// 
			// SaveMenuBarButtonItem
			// 
			this.SaveMenuBarButtonItem.Caption = "Save";
			this.SaveMenuBarButtonItem.Id = 8;
			this.SaveMenuBarButtonItem.Name = "SaveMenuBarButtonItem";
			this.SaveMenuBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.SaveMenuBarButtonItem_ItemClick);
			// 
			// SaveAsMenuBarButtonItem
			// 
			this.SaveAsMenuBarButtonItem.Caption = "Save As...";
			this.SaveAsMenuBarButtonItem.Id = 9;
			this.SaveAsMenuBarButtonItem.Name = "SaveAsMenuBarButtonItem";
			this.SaveAsMenuBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.SaveAsMenuBarButtonItem_ItemClick);
			// 
			// deleteBarButtonItem
			// 
			this.deleteBarButtonItem.Caption = "Delete";
			this.deleteBarButtonItem.Id = 27;
			this.deleteBarButtonItem.Name = "deleteBarButtonItem";
			this.deleteBarButtonItem.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
			this.deleteBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.deleteBarButtonItem_ItemClick);
			// 
			// CancelBarButtonItem
			// 
			this.CancelBarButtonItem.Caption = "Cancel";
			this.CancelBarButtonItem.Id = 1;
			this.CancelBarButtonItem.Name = "CancelBarButtonItem";
			this.CancelBarButtonItem.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
			this.CancelBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.CancelBarButtonItem_ItemClick);
			// 
			// GoToBarSubItem
			// 
			this.GoToBarSubItem.ActAsDropDown = true;
			this.GoToBarSubItem.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
			this.GoToBarSubItem.Caption = "Go To";
			this.GoToBarSubItem.DropDownControl = this.goToPopupMenu;
			this.GoToBarSubItem.Id = 17;
			this.GoToBarSubItem.Name = "GoToBarSubItem";
			this.GoToBarSubItem.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
			// 
			// goToPopupMenu
			// 
			this.goToPopupMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
			new DevExpress.XtraBars.LinkPersistInfo(this.GoToEntityButtonItem),
			new DevExpress.XtraBars.LinkPersistInfo(this.GoToCurrentButtonItem),
			new DevExpress.XtraBars.LinkPersistInfo(this.filterEntityListBarButtonItem)});
			this.goToPopupMenu.Manager = this.barManager1;
			this.goToPopupMenu.Name = "goToPopupMenu";
			// 
			// GoToEntityButtonItem
			// 
			this.GoToEntityButtonItem.Caption = "Entity";
			this.GoToEntityButtonItem.Id = 18;
			this.GoToEntityButtonItem.Name = "GoToEntityButtonItem";
			this.GoToEntityButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.GoToEntityButtonItem_ItemClick);
			// 
			// GoToCurrentButtonItem
			// 
			this.GoToCurrentButtonItem.Caption = "Current Item";
			this.GoToCurrentButtonItem.Id = 19;
			this.GoToCurrentButtonItem.Name = "GoToCurrentButtonItem";
			this.GoToCurrentButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.GoToCurrentButtonItem_ItemClick);
			// 
			// filterEntityListBarButtonItem
			// 
			this.filterEntityListBarButtonItem.Caption = "Filter Search List From Results";
			this.filterEntityListBarButtonItem.Enabled = false;
			this.filterEntityListBarButtonItem.Id = 20;
			this.filterEntityListBarButtonItem.Name = "filterEntityListBarButtonItem";
			this.filterEntityListBarButtonItem.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
			this.filterEntityListBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.filterEntityListBarButtonItem_ItemClick);
			// 
			// PrintExportBarButtonItem
			// 
			this.PrintExportBarButtonItem.Caption = "Print";
			this.PrintExportBarButtonItem.Id = 3;
			this.PrintExportBarButtonItem.Name = "PrintExportBarButtonItem";
			this.PrintExportBarButtonItem.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
			this.PrintExportBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.PrintExportBarButtonItem_ItemClick);
			// 
			// ExportBarSubItem
			// 
			this.ExportBarSubItem.ActAsDropDown = true;
			this.ExportBarSubItem.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
			this.ExportBarSubItem.Caption = "Export";
			this.ExportBarSubItem.DropDownControl = this.exportPopupMenu;
			this.ExportBarSubItem.Id = 16;
			this.ExportBarSubItem.Name = "ExportBarSubItem";
			this.ExportBarSubItem.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
			// 
			// exportPopupMenu
			// 
			this.exportPopupMenu.Manager = this.barManager1;
			this.exportPopupMenu.Name = "exportPopupMenu";
			// 
			// filterModeBarButtonItem
			// 
			this.filterModeBarButtonItem.Caption = "Advanced";
			this.filterModeBarButtonItem.Id = 21;
			this.filterModeBarButtonItem.Name = "filterModeBarButtonItem";
			this.filterModeBarButtonItem.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
			this.filterModeBarButtonItem.DownChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.filterModeBarButtonItem_DownChanged);
			this.filterModeBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.filterModeBarButtonItem_ItemClick);
			// 
			// summaryBarButtonItem
			// 
			this.summaryBarButtonItem.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
			this.summaryBarButtonItem.Caption = "Summary";
			this.summaryBarButtonItem.Id = 34;
			this.summaryBarButtonItem.Name = "summaryBarButtonItem";
			this.summaryBarButtonItem.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
			this.summaryBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.summaryBarButtonItem_ItemClick);
			// 
			// reportBarSubItem
			// 
			this.reportBarSubItem.ActAsDropDown = true;
			this.reportBarSubItem.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
			this.reportBarSubItem.Caption = "Report";
			this.reportBarSubItem.DropDownControl = this.reportPopupMenu2;
			this.reportBarSubItem.Id = 22;
			this.reportBarSubItem.Name = "reportBarSubItem";
			this.reportBarSubItem.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
			// 
			// reportPopupMenu2
			// 
			this.reportPopupMenu2.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
			new DevExpress.XtraBars.LinkPersistInfo(this.sendToBarSubItem)});
			this.reportPopupMenu2.Manager = this.barManager1;
			this.reportPopupMenu2.Name = "reportPopupMenu2";
			// 
			// sendToBarSubItem
			// 
			this.sendToBarSubItem.ActAsDropDown = true;
			this.sendToBarSubItem.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
			this.sendToBarSubItem.Caption = "Send To...";
			this.sendToBarSubItem.DropDownControl = this.reportPopupMenu;
			this.sendToBarSubItem.Id = 24;
			this.sendToBarSubItem.Name = "sendToBarSubItem";
			// 
			// reportPopupMenu
			// 
			this.reportPopupMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
			new DevExpress.XtraBars.LinkPersistInfo(this.gridBarButtonItem),
			new DevExpress.XtraBars.LinkPersistInfo(this.layoutMenuBarSubItem)});
			this.reportPopupMenu.Manager = this.barManager1;
			this.reportPopupMenu.Name = "reportPopupMenu";
			// 
			// gridBarButtonItem
			// 
			this.gridBarButtonItem.Caption = "Grid...";
			this.gridBarButtonItem.Id = 25;
			this.gridBarButtonItem.Name = "gridBarButtonItem";
			this.gridBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.gridBarButtonItem_ItemClick);
			// 
			// layoutMenuBarSubItem
			// 
			this.layoutMenuBarSubItem.Caption = "Layout";
			this.layoutMenuBarSubItem.Id = 28;
			this.layoutMenuBarSubItem.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
			new DevExpress.XtraBars.LinkPersistInfo(this.listLayoutBarButtonItem),
			new DevExpress.XtraBars.LinkPersistInfo(this.dateLayoutBarButtonItem),
			new DevExpress.XtraBars.LinkPersistInfo(this.carrierLayoutBarButtonItem),
			new DevExpress.XtraBars.LinkPersistInfo(this.transactionLayoutBarButtonItem),
			new DevExpress.XtraBars.LinkPersistInfo(this.changePremiumLayoutBarButtonItem)});
			this.layoutMenuBarSubItem.Name = "layoutMenuBarSubItem";
			// 
			// listLayoutBarButtonItem
			// 
			this.listLayoutBarButtonItem.Caption = "Downloads List";
			this.listLayoutBarButtonItem.Id = 29;
			this.listLayoutBarButtonItem.Name = "listLayoutBarButtonItem";
			this.listLayoutBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.listLayoutBarButtonItem_ItemClick);
			// 
			// dateLayoutBarButtonItem
			// 
			this.dateLayoutBarButtonItem.Caption = "Downloads by Date";
			this.dateLayoutBarButtonItem.Id = 30;
			this.dateLayoutBarButtonItem.Name = "dateLayoutBarButtonItem";
			this.dateLayoutBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.dateLayoutBarButtonItem_ItemClick);
			// 
			// carrierLayoutBarButtonItem
			// 
			this.carrierLayoutBarButtonItem.Caption = "Downloads by Carrier";
			this.carrierLayoutBarButtonItem.Id = 31;
			this.carrierLayoutBarButtonItem.Name = "carrierLayoutBarButtonItem";
			this.carrierLayoutBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.carrierLayoutBarButtonItem_ItemClick);
			// 
			// transactionLayoutBarButtonItem
			// 
			this.transactionLayoutBarButtonItem.Caption = "Downloads by Transaction";
			this.transactionLayoutBarButtonItem.Id = 32;
			this.transactionLayoutBarButtonItem.Name = "transactionLayoutBarButtonItem";
			this.transactionLayoutBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.transactionLayoutBarButtonItem_ItemClick);
			// 
			// changePremiumLayoutBarButtonItem
			// 
			this.changePremiumLayoutBarButtonItem.Caption = "Downloads with Change in Premium";
			this.changePremiumLayoutBarButtonItem.Id = 33;
			this.changePremiumLayoutBarButtonItem.Name = "changePremiumLayoutBarButtonItem";
			this.changePremiumLayoutBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.changePremiumLayoutBarButtonItem_ItemClick);
			// 
			// barDockControlTop
			// 
			this.barDockControlTop.CausesValidation = false;
			this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
			this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
			this.barDockControlTop.Manager = this.barManager1;
			this.barDockControlTop.Size = new System.Drawing.Size(859, 31);
			// 
			// barDockControlBottom
			// 
			this.barDockControlBottom.CausesValidation = false;
			this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.barDockControlBottom.Location = new System.Drawing.Point(0, 586);
			this.barDockControlBottom.Manager = this.barManager1;
			this.barDockControlBottom.Size = new System.Drawing.Size(859, 0);
			// 
			// barDockControlLeft
			// 
			this.barDockControlLeft.CausesValidation = false;
			this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
			this.barDockControlLeft.Location = new System.Drawing.Point(0, 31);
			this.barDockControlLeft.Manager = this.barManager1;
			this.barDockControlLeft.Size = new System.Drawing.Size(0, 555);
			// 
			// barDockControlRight
			// 
			this.barDockControlRight.CausesValidation = false;
			this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
			this.barDockControlRight.Location = new System.Drawing.Point(859, 31);
			this.barDockControlRight.Manager = this.barManager1;
			this.barDockControlRight.Size = new System.Drawing.Size(0, 555);
			// 
			// largeImageList1
			// 
			this.largeImageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("largeImageList1.ImageStream")));
			this.largeImageList1.TransparentColor = System.Drawing.Color.Transparent;
			this.largeImageList1.Images.SetKeyName(0, "Find.png");
			this.largeImageList1.Images.SetKeyName(1, "Print.png");
			this.largeImageList1.Images.SetKeyName(2, "Export.png");
			this.largeImageList1.Images.SetKeyName(3, "Save.png");
			this.largeImageList1.Images.SetKeyName(4, "Recycle.png");
			this.largeImageList1.Images.SetKeyName(5, "Cancel.png");
			this.largeImageList1.Images.SetKeyName(6, "Out.png");
			this.largeImageList1.Images.SetKeyName(7, "Export.png");
			this.largeImageList1.Images.SetKeyName(8, "Print.png");
			this.largeImageList1.Images.SetKeyName(9, "Summation.png");
			// 
			// SelectedClientCheckItem
			// 
			this.SelectedClientCheckItem.Caption = "Selected Entities";
			this.SelectedClientCheckItem.Id = 14;
			this.SelectedClientCheckItem.Name = "SelectedClientCheckItem";
			// 
			// AllCheckItem
			// 
			this.AllCheckItem.Caption = "All Entities";
			this.AllCheckItem.Id = 15;
			this.AllCheckItem.Name = "AllCheckItem";
			// 
			// reportSelectionRepositoryItemLookUpEdit
			// 
			this.reportSelectionRepositoryItemLookUpEdit.AutoHeight = false;
			this.reportSelectionRepositoryItemLookUpEdit.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.reportSelectionRepositoryItemLookUpEdit.Name = "reportSelectionRepositoryItemLookUpEdit";
			// 
			// reportBindingSource
			// 
			this.reportBindingSource.DataSource = typeof(ReportEntities.Reports.Report);
			// 
			// reportDatasetBindingSource
			// 
			this.reportDatasetBindingSource.DataSource = typeof(ReportEntities.Reports.ReportDataset);
			// 
			// barSubItem2
			// 
			this.barSubItem2.Id = -1;
			this.barSubItem2.Name = "barSubItem2";
			// 
			// SearchForm
			// 
			this.Appearance.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
			this.Appearance.Options.UseBackColor = true;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(859, 586);
			this.Controls.Add(this.customLayoutControl1);
			this.Controls.Add(this.barDockControlLeft);
			this.Controls.Add(this.barDockControlRight);
			this.Controls.Add(this.barDockControlBottom);
			this.Controls.Add(this.barDockControlTop);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Location = new System.Drawing.Point(0, 0);
			this.MaximizeBox = false;
			this.Name = "SearchForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "SearchForm";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SearchForm_FormClosing);
			((System.ComponentModel.ISupportInitialize)(this.customLayoutControl1)).EndInit();
			this.customLayoutControl1.ResumeLayout(false);
			this.contextMenuStrip1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.searchResultsLayoutControlGroup)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.searchOptionsLayoutControlGroup)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.splitterItem1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.savePopupMenu)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.goToPopupMenu)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.exportPopupMenu)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.reportPopupMenu2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.reportPopupMenu)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.reportSelectionRepositoryItemLookUpEdit)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.reportBindingSource)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.reportDatasetBindingSource)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion
	}
}
