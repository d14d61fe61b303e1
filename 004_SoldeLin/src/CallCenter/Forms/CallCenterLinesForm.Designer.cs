namespace SoldeLin.CallCenter.Forms
{
    partial class CallCenterLinesForm
    {
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CallCenterLinesForm));
            this.callCenterLinesDataRepeaterContainer = new CustomControls.DataRepeaterContainer();
            this.emptyScreenControl1 = new SoldeLin.Core.Controls.EmptyScreenControl();
            this.barSubItem1 = new DevExpress.XtraBars.BarSubItem();
            this.closeBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.barSubItem2 = new DevExpress.XtraBars.BarSubItem();
            this.historyBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.alertControl1 = new DevExpress.XtraBars.Alerter.AlertControl(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barAndDockingController1)).BeginInit();
            this.SuspendLayout();
            // 
            // barManager
            // 
            this.barManager.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.barSubItem1,
            this.barSubItem2,
            this.closeBarButtonItem,
            this.historyBarButtonItem});
            this.barManager.MaxItemId = 11;
            // 
            // mainToolbar
            // 
            this.mainToolbar.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barSubItem1),
            new DevExpress.XtraBars.LinkPersistInfo(this.barSubItem2)});
            this.mainToolbar.OptionsBar.AllowQuickCustomization = false;
            this.mainToolbar.OptionsBar.DrawDragBorder = false;
            this.mainToolbar.OptionsBar.UseWholeRow = true;
            // 
            // saveButtonItem
            // 
            this.saveButtonItem.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("saveButtonItem.ImageOptions.Image")));
            this.saveButtonItem.ImageOptions.ImageIndex = 0;
            this.saveButtonItem.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            // 
            // cancelButtonItem
            // 
            this.cancelButtonItem.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("cancelButtonItem.ImageOptions.Image")));
            this.cancelButtonItem.ImageOptions.ImageIndex = 1;
            this.cancelButtonItem.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            // 
            // statusToolbar
            // 
            this.statusToolbar.OptionsBar.AllowQuickCustomization = false;
            this.statusToolbar.OptionsBar.DrawDragBorder = false;
            this.statusToolbar.OptionsBar.UseWholeRow = true;
            this.statusToolbar.Visible = false;
            // 
            // barAndDockingController1
            // 
            this.barAndDockingController1.LookAndFeel.SkinName = "TelneniaMetroBase";
            this.barAndDockingController1.LookAndFeel.UseDefaultLookAndFeel = false;
            this.barAndDockingController1.PropertiesBar.AllowLinkLighting = false;
            this.barAndDockingController1.PropertiesBar.DefaultGlyphSize = new System.Drawing.Size(16, 16);
            this.barAndDockingController1.PropertiesBar.DefaultLargeGlyphSize = new System.Drawing.Size(32, 32);
            // 
            // callCenterLinesDataRepeaterContainer
            // 
            this.callCenterLinesDataRepeaterContainer.AllowItemSelection = false;
            this.callCenterLinesDataRepeaterContainer.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this.callCenterLinesDataRepeaterContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.callCenterLinesDataRepeaterContainer.ItemColorEven = System.Drawing.Color.WhiteSmoke;
            this.callCenterLinesDataRepeaterContainer.ItemColorOdd = System.Drawing.Color.White;
            this.callCenterLinesDataRepeaterContainer.ItemHeight = 0;
            this.callCenterLinesDataRepeaterContainer.ItemTextColor = System.Drawing.Color.Black;
            this.callCenterLinesDataRepeaterContainer.ItemTextColorSelected = System.Drawing.Color.White;
            this.callCenterLinesDataRepeaterContainer.ItemType = null;
            this.callCenterLinesDataRepeaterContainer.Location = new System.Drawing.Point(0, 31);
            this.callCenterLinesDataRepeaterContainer.Name = "callCenterLinesDataRepeaterContainer";
            this.callCenterLinesDataRepeaterContainer.OverrideItemColor = true;
            this.callCenterLinesDataRepeaterContainer.SequenceFieldName = "LineNumber";
            this.callCenterLinesDataRepeaterContainer.Size = new System.Drawing.Size(563, 269);
            this.callCenterLinesDataRepeaterContainer.TabIndex = 0;
            this.callCenterLinesDataRepeaterContainer.OnItemSubmit += new System.EventHandler(this.callCenterLinesDataRepeaterContainer_OnItemSubmit);
            // 
            // emptyScreenControl1
            // 
            this.emptyScreenControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Default;
            this.emptyScreenControl1.Caption = "No Active Calls";
            this.emptyScreenControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.emptyScreenControl1.Location = new System.Drawing.Point(0, 31);
            this.emptyScreenControl1.Name = "emptyScreenControl1";
            this.emptyScreenControl1.Size = new System.Drawing.Size(563, 269);
            this.emptyScreenControl1.SubCaption = "Active phone lines will appear here as calls come in";
            this.emptyScreenControl1.TabIndex = 5;
            // 
            // barSubItem1
            // 
            this.barSubItem1.Caption = "File";
            this.barSubItem1.Id = 7;
            this.barSubItem1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.closeBarButtonItem)});
            this.barSubItem1.Name = "barSubItem1";
            // 
            // closeBarButtonItem
            // 
            this.closeBarButtonItem.Caption = "Close";
            this.closeBarButtonItem.Id = 9;
            this.closeBarButtonItem.Name = "closeBarButtonItem";
            this.closeBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.closeBarButtonItem_ItemClick);
            // 
            // barSubItem2
            // 
            this.barSubItem2.Caption = "View";
            this.barSubItem2.Id = 8;
            this.barSubItem2.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.historyBarButtonItem)});
            this.barSubItem2.Name = "barSubItem2";
            // 
            // historyBarButtonItem
            // 
            this.historyBarButtonItem.Caption = "Call History";
            this.historyBarButtonItem.Id = 10;
            this.historyBarButtonItem.Name = "historyBarButtonItem";
            this.historyBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.historyBarButtonItem_ItemClick);
            // 
            // alertControl1
            // 
            this.alertControl1.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.alertControl1.AppearanceCaption.Options.UseFont = true;
            this.alertControl1.AppearanceText.Options.UseFont = true;
            this.alertControl1.FormShowingEffect = DevExpress.XtraBars.Alerter.AlertFormShowingEffect.SlideVertical;
            this.alertControl1.ShowPinButton = false;
            this.alertControl1.ShowToolTips = false;
            this.alertControl1.AlertClick += new DevExpress.XtraBars.Alerter.AlertClickEventHandler(this.alertControl1_AlertClick);
            this.alertControl1.BeforeFormShow += new DevExpress.XtraBars.Alerter.AlertFormEventHandler(this.alertControl1_BeforeFormShow);
            // 
            // CallCenterLinesForm
            // 
            this.Appearance.BackColor = System.Drawing.Color.White;
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(563, 325);
            this.Controls.Add(this.emptyScreenControl1);
            this.Controls.Add(this.callCenterLinesDataRepeaterContainer);
            this.Location = new System.Drawing.Point(0, 0);
            this.Name = "CallCenterLinesForm";
            this.Text = "Monitoring Phone Lines";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.CallCenterLinesForm_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.CallCenterLinesForm_FormClosed);
            this.Controls.SetChildIndex(this.callCenterLinesDataRepeaterContainer, 0);
            this.Controls.SetChildIndex(this.emptyScreenControl1, 0);
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barAndDockingController1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private CustomControls.DataRepeaterContainer callCenterLinesDataRepeaterContainer;
        private SoldeLin.Core.Controls.EmptyScreenControl emptyScreenControl1;
        private DevExpress.XtraBars.BarSubItem barSubItem1;
        private DevExpress.XtraBars.BarButtonItem closeBarButtonItem;
        private DevExpress.XtraBars.BarSubItem barSubItem2;
        private DevExpress.XtraBars.BarButtonItem historyBarButtonItem;
        private DevExpress.XtraBars.Alerter.AlertControl alertControl1;
    }
}
