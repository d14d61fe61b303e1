namespace SoldeLin.Quotes.Forms {
    partial class QuoteEditForm {
        private System.ComponentModel.IContainer components;
        private SoldeLin.Quotes.Controls.QuoteEditControl quoteEditControl1;
        private DevExpress.XtraBars.BarButtonItem barButtonItem1;
        private DevExpress.XtraBars.BarSubItem barSubItem1;
        private DevExpress.XtraBars.BarButtonItem barButtonItem2;
        private DevExpress.XtraBars.BarSubItem raterSubItem;
        private DevExpress.XtraBars.BarButtonItem barButtonItem3;
        private DevExpress.XtraBars.PopupMenu saveMenu;

        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.quoteEditControl1 = new SoldeLin.Quotes.Controls.QuoteEditControl();
            this.barButtonItem1 = new DevExpress.XtraBars.BarButtonItem();
            this.barSubItem1 = new DevExpress.XtraBars.BarSubItem();
            this.barButtonItem2 = new DevExpress.XtraBars.BarButtonItem();
            this.raterSubItem = new DevExpress.XtraBars.BarSubItem();
            this.barButtonItem3 = new DevExpress.XtraBars.BarButtonItem();
            this.saveMenu = new DevExpress.XtraBars.PopupMenu(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barAndDockingController1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.saveMenu)).BeginInit();
            this.SuspendLayout();
            // 
            // barManager
            // 
            this.barManager.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.barButtonItem1,
            this.barSubItem1,
            this.barButtonItem2,
            this.raterSubItem,
            this.barButtonItem3});
            this.barManager.MaxItemId = 12;
            // 
            // mainToolbar
            // 
            this.mainToolbar.OptionsBar.AllowQuickCustomization = false;
            this.mainToolbar.OptionsBar.DrawDragBorder = false;
            this.mainToolbar.OptionsBar.UseWholeRow = true;
            // 
            // saveButtonItem
            // 
            this.saveButtonItem.ActAsDropDown = true;
            this.saveButtonItem.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
            this.saveButtonItem.DropDownControl = this.saveMenu;
            this.saveButtonItem.ImageOptions.ImageIndex = 0;
            this.saveButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.saveButtonItem_ItemClick);
            // 
            // cancelButtonItem
            // 
            this.cancelButtonItem.ImageOptions.ImageIndex = 1;
            this.cancelButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.cancelButtonItem_ItemClick);
            // 
            // statusToolbar
            // 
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
            // quoteEditControl1
            // 
            this.quoteEditControl1.AutoValidate = System.Windows.Forms.AutoValidate.EnablePreventFocusChange;
            this.quoteEditControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.quoteEditControl1.EditPresenter = null;
            this.quoteEditControl1.Location = new System.Drawing.Point(0, 31);
            this.quoteEditControl1.Name = "quoteEditControl1";
            this.quoteEditControl1.Size = new System.Drawing.Size(577, 330);
            this.quoteEditControl1.TabIndex = 4;
            // 
            // barButtonItem1
            // 
            this.barButtonItem1.Caption = "Save";
            this.barButtonItem1.Id = 7;
            this.barButtonItem1.Name = "barButtonItem1";
            // 
            // barSubItem1
            // 
            this.barSubItem1.Caption = "Save";
            this.barSubItem1.Id = 8;
            this.barSubItem1.ImageOptions.Image = global::SoldeLin.Properties.Resources.Save_White_16;
            this.barSubItem1.Name = "barSubItem1";
            this.barSubItem1.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            // 
            // barButtonItem2
            // 
            this.barButtonItem2.Caption = "Save and Close";
            this.barButtonItem2.Id = 9;
            this.barButtonItem2.Name = "barButtonItem2";
            this.barButtonItem2.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem2_ItemClick);
            // 
            // raterSubItem
            // 
            this.raterSubItem.Caption = "Save and Rate";
            this.raterSubItem.Id = 10;
            this.raterSubItem.Name = "raterSubItem";
            // 
            // barButtonItem3
            // 
            this.barButtonItem3.Caption = "Cancel";
            this.barButtonItem3.Id = 11;
            this.barButtonItem3.ImageOptions.Image = global::SoldeLin.Properties.Resources.Cancel_White_16;
            this.barButtonItem3.Name = "barButtonItem3";
            this.barButtonItem3.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.barButtonItem3.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem3_ItemClick);
            // 
            // saveMenu
            // 
            this.saveMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem2),
            new DevExpress.XtraBars.LinkPersistInfo(this.raterSubItem)});
            this.saveMenu.Manager = this.barManager;
            this.saveMenu.Name = "saveMenu";
            // 
            // QuoteEditForm
            // 
            this.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(577, 386);
            this.Controls.Add(this.quoteEditControl1);
            this.Location = new System.Drawing.Point(0, 0);
            this.Name = "QuoteEditForm";
            this.Controls.SetChildIndex(this.quoteEditControl1, 0);
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barAndDockingController1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.saveMenu)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
