namespace SoldeLin.Customers.Forms
{
    partial class LinkCustomerForm
    {
        private System.ComponentModel.IContainer components = null;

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
            this.barManager = new DevExpress.XtraBars.BarManager(this.components);
            this.bar1 = new DevExpress.XtraBars.Bar();
            this.newBarButtonItem = new DevExpress.XtraBars.BarLargeButtonItem();
            this.editBarButtonItem = new DevExpress.XtraBars.BarLargeButtonItem();
            this.deleteBarButtonItem = new DevExpress.XtraBars.BarLargeButtonItem();
            this.linkBarButtonItem = new DevExpress.XtraBars.BarLargeButtonItem();
            this.expandBarButtonItem = new DevExpress.XtraBars.BarLargeButtonItem();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.customLayoutControl1 = new CustomControls.CustomLayoutControl();
            this.customPanel1 = new CustomControls.CustomPanel();
            this.customLabel1 = new CustomControls.CustomLabel();
            this.linkGroupEditControl1 = new SoldeLin.Customers.Controls.LinkGroupEditControl();
            this.groupTreeListControl1 = new SoldeLin.Customers.Controls.GroupTreeListControl();
            this.customerSearchControl1 = new SoldeLin.Customers.Controls.CustomerSearchControl();
            this.okCancelControl1 = new CustomControls.OkCancelControl();
            this.linkLayoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this.clientLayoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.simpleSeparator2 = new DevExpress.XtraLayout.SimpleSeparator();
            this.layoutControlGroup3 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.nameLayoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.simpleSeparator1 = new DevExpress.XtraLayout.SimpleSeparator();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.customLayoutControl1)).BeginInit();
            this.customLayoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.customPanel1)).BeginInit();
            this.customPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.linkLayoutControlGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.clientLayoutControlGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleSeparator2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nameLayoutControlGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleSeparator1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            this.SuspendLayout();
            // 
            // barManager
            // 
            this.barManager.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.bar1});
            this.barManager.DockControls.Add(this.barDockControlTop);
            this.barManager.DockControls.Add(this.barDockControlBottom);
            this.barManager.DockControls.Add(this.barDockControlLeft);
            this.barManager.DockControls.Add(this.barDockControlRight);
            this.barManager.Form = this;
            this.barManager.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.newBarButtonItem,
            this.editBarButtonItem,
            this.linkBarButtonItem,
            this.deleteBarButtonItem,
            this.expandBarButtonItem});
            this.barManager.MaxItemId = 5;
            // 
            // bar1
            // 
            this.bar1.BarName = "Tools";
            this.bar1.DockCol = 0;
            this.bar1.DockRow = 0;
            this.bar1.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.bar1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.newBarButtonItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.editBarButtonItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.deleteBarButtonItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.linkBarButtonItem, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.expandBarButtonItem, true)});
            this.bar1.OptionsBar.AllowQuickCustomization = false;
            this.bar1.OptionsBar.DisableClose = true;
            this.bar1.OptionsBar.DisableCustomization = true;
            this.bar1.OptionsBar.DrawDragBorder = false;
            this.bar1.OptionsBar.UseWholeRow = true;
            this.bar1.Text = "Tools";
            // 
            // newBarButtonItem
            // 
            this.newBarButtonItem.Caption = "New";
            this.newBarButtonItem.Id = 0;
            this.newBarButtonItem.Name = "newBarButtonItem";
            this.newBarButtonItem.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.newBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.newBarButtonItem_ItemClick);
            // 
            // editBarButtonItem
            // 
            this.editBarButtonItem.Caption = "Edit";
            this.editBarButtonItem.Id = 1;
            this.editBarButtonItem.Name = "editBarButtonItem";
            this.editBarButtonItem.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.editBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.editBarButtonItem_ItemClick);
            // 
            // deleteBarButtonItem
            // 
            this.deleteBarButtonItem.Caption = "Delete";
            this.deleteBarButtonItem.Id = 3;
            this.deleteBarButtonItem.Name = "deleteBarButtonItem";
            this.deleteBarButtonItem.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.deleteBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.deleteBarButtonItem_ItemClick);
            // 
            // linkBarButtonItem
            // 
            this.linkBarButtonItem.Caption = "Add Link";
            this.linkBarButtonItem.Id = 2;
            this.linkBarButtonItem.Name = "linkBarButtonItem";
            this.linkBarButtonItem.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.linkBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.linkBarButtonItem_ItemClick);
            // 
            // expandBarButtonItem
            // 
            this.expandBarButtonItem.Caption = "Expand All";
            this.expandBarButtonItem.Id = 4;
            this.expandBarButtonItem.Name = "expandBarButtonItem";
            this.expandBarButtonItem.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.expandBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.expandBarButtonItem_ItemClick);
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Manager = this.barManager;
            this.barDockControlTop.Size = new System.Drawing.Size(604, 31);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 504);
            this.barDockControlBottom.Manager = this.barManager;
            this.barDockControlBottom.Size = new System.Drawing.Size(604, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 31);
            this.barDockControlLeft.Manager = this.barManager;
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 473);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(604, 31);
            this.barDockControlRight.Manager = this.barManager;
            this.barDockControlRight.Size = new System.Drawing.Size(0, 473);
            // 
            // customLayoutControl1
            // 
            this.customLayoutControl1.AllowCustomization = false;
            this.customLayoutControl1.Controls.Add(this.customPanel1);
            this.customLayoutControl1.Controls.Add(this.linkGroupEditControl1);
            this.customLayoutControl1.Controls.Add(this.groupTreeListControl1);
            this.customLayoutControl1.Controls.Add(this.customerSearchControl1);
            this.customLayoutControl1.Controls.Add(this.okCancelControl1);
            this.customLayoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.customLayoutControl1.Location = new System.Drawing.Point(0, 31);
            this.customLayoutControl1.Name = "customLayoutControl1";
            this.customLayoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(573, 351, 250, 350);
            this.customLayoutControl1.OptionsView.UseDefaultDragAndDropRendering = false;
            this.customLayoutControl1.Root = this.linkLayoutControlGroup;
            this.customLayoutControl1.Size = new System.Drawing.Size(604, 473);
            this.customLayoutControl1.TabIndex = 4;
            this.customLayoutControl1.Text = "customLayoutControl1";
            // 
            // customPanel1
            // 
            this.customPanel1.Appearance.BackColor = System.Drawing.Color.WhiteSmoke;
            this.customPanel1.Appearance.Options.UseBackColor = true;
            this.customPanel1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.customPanel1.Controls.Add(this.customLabel1);
            this.customPanel1.Location = new System.Drawing.Point(2, 85);
            this.customPanel1.Name = "customPanel1";
            this.customPanel1.Padding = new System.Windows.Forms.Padding(10, 3, 0, 0);
            this.customPanel1.Size = new System.Drawing.Size(348, 20);
            this.customPanel1.TabIndex = 11;
            // 
            // customLabel1
            // 
            this.customLabel1.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.customLabel1.Appearance.ForeColor = System.Drawing.Color.Blue;
            this.customLabel1.Appearance.Options.UseBackColor = true;
            this.customLabel1.Appearance.Options.UseForeColor = true;
            this.customLabel1.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.customLabel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.customLabel1.Location = new System.Drawing.Point(10, 3);
            this.customLabel1.Name = "customLabel1";
            this.customLabel1.Size = new System.Drawing.Size(338, 13);
            this.customLabel1.TabIndex = 0;
            this.customLabel1.Text = "Double-click Customer to Pop-out";
            // 
            // linkGroupEditControl1
            // 
            this.linkGroupEditControl1.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this.linkGroupEditControl1.Location = new System.Drawing.Point(2, 2);
            this.linkGroupEditControl1.Name = "linkGroupEditControl1";
            this.linkGroupEditControl1.Size = new System.Drawing.Size(348, 77);
            this.linkGroupEditControl1.TabIndex = 9;
            this.linkGroupEditControl1.OnCancelClick += new System.EventHandler(this.CancelClick);
            // 
            // groupTreeListControl1
            // 
            this.groupTreeListControl1.AllCollapsed = false;
            this.groupTreeListControl1.AllExpanded = false;
            this.groupTreeListControl1.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this.groupTreeListControl1.Location = new System.Drawing.Point(2, 109);
            this.groupTreeListControl1.Name = "groupTreeListControl1";
            this.groupTreeListControl1.Size = new System.Drawing.Size(348, 362);
            this.groupTreeListControl1.TabIndex = 6;
            this.groupTreeListControl1.OnGroupSelected += new System.EventHandler(this.GroupSelected);
            this.groupTreeListControl1.OnEntitySelected += new System.EventHandler(this.EntitySelected);
            this.groupTreeListControl1.OnNodeCollapse += new System.EventHandler(this.NodeCollapsed);
            this.groupTreeListControl1.OnNodeExpand += new System.EventHandler(this.NodeExpanded);
            // 
            // customerSearchControl1
            // 
            this.customerSearchControl1.Location = new System.Drawing.Point(356, 2);
            this.customerSearchControl1.Name = "customerSearchControl1";
            this.customerSearchControl1.Size = new System.Drawing.Size(246, 431);
            this.customerSearchControl1.TabIndex = 4;
            this.customerSearchControl1.CurrentChanged += new System.EventHandler(this.customerSearchControl1_CurrentChanged);
            // 
            // okCancelControl1
            // 
            this.okCancelControl1.CancelButtonText = "Close";
            this.okCancelControl1.Location = new System.Drawing.Point(354, 435);
            this.okCancelControl1.Name = "okCancelControl1";
            this.okCancelControl1.OkButtonText = "Add";
            this.okCancelControl1.Size = new System.Drawing.Size(250, 38);
            this.okCancelControl1.TabIndex = 10;
            this.okCancelControl1.OkClick += new System.EventHandler(this.okButton_Click);
            this.okCancelControl1.CancelClick += new System.EventHandler(this.cancelButton_Click);
            // 
            // linkLayoutControlGroup
            // 
            this.linkLayoutControlGroup.CustomizationFormText = "layoutControlGroup1";
            this.linkLayoutControlGroup.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.linkLayoutControlGroup.GroupBordersVisible = false;
            this.linkLayoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.clientLayoutControlGroup,
            this.layoutControlGroup3});
            this.linkLayoutControlGroup.Location = new System.Drawing.Point(0, 0);
            this.linkLayoutControlGroup.Name = "Root";
            this.linkLayoutControlGroup.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.linkLayoutControlGroup.Size = new System.Drawing.Size(604, 473);
            this.linkLayoutControlGroup.TextVisible = false;
            // 
            // clientLayoutControlGroup
            // 
            this.clientLayoutControlGroup.CustomizationFormText = "layoutControlGroup2";
            this.clientLayoutControlGroup.GroupBordersVisible = false;
            this.clientLayoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1,
            this.layoutControlItem6,
            this.simpleSeparator2});
            this.clientLayoutControlGroup.Location = new System.Drawing.Point(352, 0);
            this.clientLayoutControlGroup.Name = "clientLayoutControlGroup";
            this.clientLayoutControlGroup.Size = new System.Drawing.Size(252, 473);
            this.clientLayoutControlGroup.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            this.clientLayoutControlGroup.Hidden += new System.EventHandler(this.clientLayoutControlGroup_Hidden);
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.customerSearchControl1;
            this.layoutControlItem1.CustomizationFormText = "layoutControlItem1";
            this.layoutControlItem1.Location = new System.Drawing.Point(2, 0);
            this.layoutControlItem1.MaxSize = new System.Drawing.Size(250, 0);
            this.layoutControlItem1.MinSize = new System.Drawing.Size(250, 24);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(250, 435);
            this.layoutControlItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextVisible = false;
            // 
            // layoutControlItem6
            // 
            this.layoutControlItem6.Control = this.okCancelControl1;
            this.layoutControlItem6.CustomizationFormText = "layoutControlItem6";
            this.layoutControlItem6.Location = new System.Drawing.Point(2, 435);
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlItem6.Size = new System.Drawing.Size(250, 38);
            this.layoutControlItem6.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem6.TextVisible = false;
            // 
            // simpleSeparator2
            // 
            this.simpleSeparator2.AllowHotTrack = false;
            this.simpleSeparator2.AppearanceItemCaption.BackColor = System.Drawing.Color.DarkGray;
            this.simpleSeparator2.AppearanceItemCaption.ForeColor = System.Drawing.Color.DarkGray;
            this.simpleSeparator2.AppearanceItemCaption.Options.UseBackColor = true;
            this.simpleSeparator2.AppearanceItemCaption.Options.UseForeColor = true;
            this.simpleSeparator2.CustomizationFormText = "simpleSeparator2";
            this.simpleSeparator2.Location = new System.Drawing.Point(0, 0);
            this.simpleSeparator2.Name = "simpleSeparator2";
            this.simpleSeparator2.Size = new System.Drawing.Size(2, 473);
            // 
            // layoutControlGroup3
            // 
            this.layoutControlGroup3.CustomizationFormText = "layoutControlGroup3";
            this.layoutControlGroup3.GroupBordersVisible = false;
            this.layoutControlGroup3.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem3,
            this.nameLayoutControlGroup,
            this.layoutControlItem2});
            this.layoutControlGroup3.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup3.Name = "layoutControlGroup3";
            this.layoutControlGroup3.Size = new System.Drawing.Size(352, 473);
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.groupTreeListControl1;
            this.layoutControlItem3.CustomizationFormText = "layoutControlItem3";
            this.layoutControlItem3.Location = new System.Drawing.Point(0, 107);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(352, 366);
            this.layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem3.TextVisible = false;
            // 
            // nameLayoutControlGroup
            // 
            this.nameLayoutControlGroup.CustomizationFormText = "layoutControlGroup1";
            this.nameLayoutControlGroup.GroupBordersVisible = false;
            this.nameLayoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem5,
            this.simpleSeparator1});
            this.nameLayoutControlGroup.Location = new System.Drawing.Point(0, 0);
            this.nameLayoutControlGroup.Name = "nameLayoutControlGroup";
            this.nameLayoutControlGroup.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.nameLayoutControlGroup.Size = new System.Drawing.Size(352, 83);
            this.nameLayoutControlGroup.TextVisible = false;
            this.nameLayoutControlGroup.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.linkGroupEditControl1;
            this.layoutControlItem5.CustomizationFormText = "layoutControlItem5";
            this.layoutControlItem5.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem5.MaxSize = new System.Drawing.Size(0, 81);
            this.layoutControlItem5.MinSize = new System.Drawing.Size(104, 81);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new System.Drawing.Size(352, 81);
            this.layoutControlItem5.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem5.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem5.TextVisible = false;
            // 
            // simpleSeparator1
            // 
            this.simpleSeparator1.AllowHotTrack = false;
            this.simpleSeparator1.AppearanceItemCaption.BackColor = System.Drawing.Color.DarkGray;
            this.simpleSeparator1.AppearanceItemCaption.ForeColor = System.Drawing.Color.DarkGray;
            this.simpleSeparator1.AppearanceItemCaption.Options.UseBackColor = true;
            this.simpleSeparator1.AppearanceItemCaption.Options.UseForeColor = true;
            this.simpleSeparator1.CustomizationFormText = "simpleSeparator1";
            this.simpleSeparator1.Location = new System.Drawing.Point(0, 81);
            this.simpleSeparator1.Name = "simpleSeparator1";
            this.simpleSeparator1.Size = new System.Drawing.Size(352, 2);
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.customPanel1;
            this.layoutControlItem2.CustomizationFormText = "layoutControlItem2";
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 83);
            this.layoutControlItem2.MaxSize = new System.Drawing.Size(0, 24);
            this.layoutControlItem2.MinSize = new System.Drawing.Size(104, 24);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(352, 24);
            this.layoutControlItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextVisible = false;
            // 
            // LinkCustomerForm
            // 
            this.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(604, 504);
            this.Controls.Add(this.customLayoutControl1);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Location = new System.Drawing.Point(0, 0);
            this.MaximizeBox = false;
            this.Name = "LinkCustomerForm";
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.customLayoutControl1)).EndInit();
            this.customLayoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.customPanel1)).EndInit();
            this.customPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.linkLayoutControlGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.clientLayoutControlGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleSeparator2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nameLayoutControlGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleSeparator1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private DevExpress.XtraBars.BarManager barManager;
        private DevExpress.XtraBars.Bar bar1;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarLargeButtonItem newBarButtonItem;
        private DevExpress.XtraBars.BarLargeButtonItem editBarButtonItem;
        private DevExpress.XtraBars.BarLargeButtonItem linkBarButtonItem;
        private DevExpress.XtraBars.BarLargeButtonItem deleteBarButtonItem;
        private CustomControls.CustomLayoutControl customLayoutControl1;
        private SoldeLin.Customers.Controls.CustomerSearchControl customerSearchControl1;
        private DevExpress.XtraLayout.LayoutControlGroup linkLayoutControlGroup;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlGroup clientLayoutControlGroup;
        private SoldeLin.Customers.Controls.GroupTreeListControl groupTreeListControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraBars.BarLargeButtonItem expandBarButtonItem;
        private SoldeLin.Customers.Controls.LinkGroupEditControl linkGroupEditControl1;
        private DevExpress.XtraLayout.SimpleSeparator simpleSeparator2;
        private DevExpress.XtraLayout.LayoutControlGroup nameLayoutControlGroup;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraLayout.SimpleSeparator simpleSeparator1;
        private CustomControls.OkCancelControl okCancelControl1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private CustomControls.CustomPanel customPanel1;
        private CustomControls.CustomLabel customLabel1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
    }
}
