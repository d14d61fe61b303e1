namespace SoldeLin.Notes.Forms
{
    partial class NoteEditForm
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
            try
            {
                Common.DebugHelpers.DropDebugBreadcrumb("", "Dispose", "B:\\Development\\Projects\\NextVersion\\IMSLib\\Notes\\Forms\\NoteEditForm.Designer.cs", 18);

                for (int i = 0; i < _linkForms.Count; i++)
                {
                    _linkForms[i].Dispose();
                }

                this.saveButtonItem.ItemClick -= new DevExpress.XtraBars.ItemClickEventHandler(this.SaveClick);
                this.cancelButtonItem.ItemClick -= new DevExpress.XtraBars.ItemClickEventHandler(this.CancelClick);
                this.callDataEditControl1.EntityChanged -= new System.EventHandler(this.callDataEditControl1_EntityChanged);
                this.noteRTFEditControl1.RTFDragDrop -= new System.Windows.Forms.DragEventHandler(this.NoteEditForm_DragDrop);
                this.noteRTFEditControl1.RTFDragOver -= new System.Windows.Forms.DragEventHandler(this.NoteEditForm_DragOver);
                this.taskEditControl1.FocusingTabToNext -= new System.EventHandler(this.taskEditControl1_FocusingTabToNext);
                this.tabbedControlGroup1.SelectedPageChanged -= new DevExpress.XtraLayout.LayoutTabPageChangedEventHandler(this.tabbedControlGroup1_SelectedPageChanged);
                this.historyButtonItem.ItemClick -= new DevExpress.XtraBars.ItemClickEventHandler(this.HistoryClick);
                this.taskBarLargeButtonItem.ItemClick -= new DevExpress.XtraBars.ItemClickEventHandler(this.ToggleTaskClick);
                this.emailBarLargeButtonItem.ItemClick -= new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem3_ItemClick);
                this.linkButtonItem.ItemClick -= new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem1_ItemClick);
                this.transferCallButtonItem.ItemClick -= new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem2_ItemClick);
                this.appendCallButtonItem.ItemClick -= new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem2_ItemClick_1);
                this.callHistoryButtonItem.ItemClick -= new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem2_ItemClick_2);
                this.cancelAppendButtonItem.ItemClick -= new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem2_ItemClick_3);

                this.customLayoutControl1.Dispose();
                this.callDataEditControl1.Dispose();
                this.emailAttachmentsGridControl1.Dispose();
                this.noteDisplayControl1.Dispose();
                this.noteRTFEditControl1.Dispose();
                this.noteHeaderEditControl1.Dispose();
                this.taskEditControl1.Dispose();
                this.emailEditControl1.Dispose();
                this.layoutControlGroup1.Dispose();
                this.layoutControlItem1.Dispose();
                this.noteLayoutControlGroup.Dispose();
                this.layoutControlGroup2.Dispose();
                this.layoutControlItem2.Dispose();
                this.tabbedControlGroup1.Dispose();
                this.callCenterLayoutControlGroup.Dispose();
                this.callCenterLayoutControlItem.Dispose();
                this.emailAttachmentsControlGroup.Dispose();
                this.layoutControlItem3.Dispose();
                this.taskControlGroup.Dispose();
                this.taskControlItem.Dispose();
                this.emailControlGroup.Dispose();
                this.emailControlItem.Dispose();
                this.historyLayoutControlGroup.Dispose();
                this.historyControlItem.Dispose();
                this.historyButtonItem.Dispose();
                this.taskBarLargeButtonItem.Dispose();
                this.emailBarLargeButtonItem.Dispose();
                this.linkButtonItem.Dispose();
                this.transferCallButtonItem.Dispose();
                this.appendCallButtonItem.Dispose();
                this.callHistoryButtonItem.Dispose();
                this.cancelAppendButtonItem.Dispose();
                this.quickStampMenu.Dispose();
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NoteEditForm));
            DevExpress.Utils.SuperToolTip superToolTip1 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem1 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem1 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip2 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem2 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem2 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip3 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem3 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem3 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip4 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem4 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem4 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip5 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem5 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem5 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip6 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem6 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem6 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip7 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem7 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem7 = new DevExpress.Utils.ToolTipItem();
            this.customLayoutControl1 = new CustomControls.CustomLayoutControl();
            this.callDataEditControl1 = new SoldeLin.CallCenter.Controls.CallDataEditControl();
            this.emailAttachmentsGridControl1 = new SoldeLin.Email.Controls.EmailAttachmentsGridControl();
            this.noteDisplayControl1 = new SoldeLin.Notes.Controls.NoteDisplayControl();
            this.noteRTFEditControl1 = new SoldeLin.Notes.Controls.NoteRTFEditControl();
            this.noteHeaderEditControl1 = new SoldeLin.Notes.Controls.NoteHeaderEditControl();
            this.taskEditControl1 = new SoldeLin.Tasks.Controls.TaskEditControl();
            this.emailEditControl1 = new SoldeLin.Email.Controls.EmailEditControl();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.noteLayoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlGroup2 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.tabbedControlGroup1 = new DevExpress.XtraLayout.TabbedControlGroup();
            this.taskControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this.taskControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.callCenterLayoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this.callCenterLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.emailAttachmentsControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emailControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this.emailControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.historyLayoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this.historyControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.splitterItem1 = new DevExpress.XtraLayout.SplitterItem();
            this.historyButtonItem = new DevExpress.XtraBars.BarLargeButtonItem();
            this.taskBarLargeButtonItem = new DevExpress.XtraBars.BarLargeButtonItem();
            this.emailBarLargeButtonItem = new DevExpress.XtraBars.BarLargeButtonItem();
            this.linkButtonItem = new DevExpress.XtraBars.BarLargeButtonItem();
            this.transferCallButtonItem = new DevExpress.XtraBars.BarLargeButtonItem();
            this.appendCallButtonItem = new DevExpress.XtraBars.BarLargeButtonItem();
            this.callHistoryButtonItem = new DevExpress.XtraBars.BarLargeButtonItem();
            this.cancelAppendButtonItem = new DevExpress.XtraBars.BarLargeButtonItem();
            this.quickStampMenu = new DevExpress.XtraBars.PopupMenu();
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barAndDockingController1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.customLayoutControl1)).BeginInit();
            this.customLayoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.noteLayoutControlGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabbedControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.taskControlGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.taskControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.callCenterLayoutControlGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.callCenterLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emailAttachmentsControlGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emailControlGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emailControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.historyLayoutControlGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.historyControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitterItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.quickStampMenu)).BeginInit();
            this.SuspendLayout();
            // 
            // barManager
            // 
            this.barManager.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.historyButtonItem,
            this.taskBarLargeButtonItem,
            this.emailBarLargeButtonItem,
            this.linkButtonItem,
            this.transferCallButtonItem,
            this.appendCallButtonItem,
            this.callHistoryButtonItem,
            this.cancelAppendButtonItem});
            this.barManager.MaxItemId = 16;
            // 
            // mainToolbar
            // 
            this.mainToolbar.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.historyButtonItem, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.linkButtonItem, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.taskBarLargeButtonItem, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.emailBarLargeButtonItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.transferCallButtonItem, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.appendCallButtonItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.callHistoryButtonItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.cancelAppendButtonItem)});
            this.mainToolbar.OptionsBar.AllowQuickCustomization = false;
            this.mainToolbar.OptionsBar.DrawDragBorder = false;
            this.mainToolbar.OptionsBar.UseWholeRow = true;
            // 
            // saveButtonItem
            // 
            this.saveButtonItem.ImageOptions.ImageIndex = 0;
            this.saveButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.SaveClick);
            // 
            // cancelButtonItem
            // 
            this.cancelButtonItem.ImageOptions.ImageIndex = 1;
            this.cancelButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.CancelClick);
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
            // customLayoutControl1
            // 
            this.customLayoutControl1.AllowCustomization = false;
            this.customLayoutControl1.Controls.Add(this.callDataEditControl1);
            this.customLayoutControl1.Controls.Add(this.emailAttachmentsGridControl1);
            this.customLayoutControl1.Controls.Add(this.noteDisplayControl1);
            this.customLayoutControl1.Controls.Add(this.noteRTFEditControl1);
            this.customLayoutControl1.Controls.Add(this.noteHeaderEditControl1);
            this.customLayoutControl1.Controls.Add(this.taskEditControl1);
            this.customLayoutControl1.Controls.Add(this.emailEditControl1);
            this.customLayoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.customLayoutControl1.Location = new System.Drawing.Point(0, 31);
            this.customLayoutControl1.Name = "customLayoutControl1";
            this.customLayoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(1021, 316, 250, 494);
            this.customLayoutControl1.OptionsView.UseDefaultDragAndDropRendering = false;
            this.customLayoutControl1.Root = this.layoutControlGroup1;
            this.customLayoutControl1.Size = new System.Drawing.Size(618, 455);
            this.customLayoutControl1.TabIndex = 4;
            this.customLayoutControl1.Text = "customLayoutControl1";
            // 
            // callDataEditControl1
            // 
            this.callDataEditControl1.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this.callDataEditControl1.Location = new System.Drawing.Point(5, 134);
            this.callDataEditControl1.Name = "callDataEditControl1";
            this.callDataEditControl1.Size = new System.Drawing.Size(608, 201);
            this.callDataEditControl1.TabIndex = 11;
            this.callDataEditControl1.EntityChanged += new System.EventHandler(this.callDataEditControl1_EntityChanged);
            // 
            // emailAttachmentsGridControl1
            // 
            this.emailAttachmentsGridControl1.DataSource = typeof(Entities.FileHeader);
            this.emailAttachmentsGridControl1.DisableSaveLayout = true;
            this.emailAttachmentsGridControl1.Location = new System.Drawing.Point(3, 132);
            this.emailAttachmentsGridControl1.Name = "emailAttachmentsGridControl1";
            this.emailAttachmentsGridControl1.ParentName = null;
            this.emailAttachmentsGridControl1.Size = new System.Drawing.Size(612, 205);
            this.emailAttachmentsGridControl1.TabIndex = 10;
            // 
            // noteDisplayControl1
            // 
            this.noteDisplayControl1.Appearance.BackColor = System.Drawing.Color.White;
            this.noteDisplayControl1.Appearance.Options.UseBackColor = true;
            this.noteDisplayControl1.Location = new System.Drawing.Point(5, 134);
            this.noteDisplayControl1.Name = "noteDisplayControl1";
            this.noteDisplayControl1.ReverseSort = false;
            this.noteDisplayControl1.ShowLinks = false;
            this.noteDisplayControl1.Size = new System.Drawing.Size(608, 201);
            this.noteDisplayControl1.TabIndex = 9;
            // 
            // noteRTFEditControl1
            // 
            this.noteRTFEditControl1.AllowDrop = true;
            this.noteRTFEditControl1.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.noteRTFEditControl1.Appearance.Options.UseBackColor = true;
            this.noteRTFEditControl1.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this.noteRTFEditControl1.CallCenter = false;
            this.noteRTFEditControl1.DataSource = typeof(Entities.Note);
            this.noteRTFEditControl1.HtmlText = resources.GetString("noteRTFEditControl1.HtmlText");
            this.noteRTFEditControl1.Location = new System.Drawing.Point(3, 348);
            this.noteRTFEditControl1.MinimumSize = new System.Drawing.Size(0, 100);
            this.noteRTFEditControl1.Name = "noteRTFEditControl1";
            this.noteRTFEditControl1.ParentPresenter = null;
            this.noteRTFEditControl1.RTF = resources.GetString("noteRTFEditControl1.RTF");
            this.noteRTFEditControl1.Sections = null;
            this.noteRTFEditControl1.Size = new System.Drawing.Size(612, 104);
            this.noteRTFEditControl1.TabIndex = 5;
            this.noteRTFEditControl1.RTFDragDrop += new System.Windows.Forms.DragEventHandler(this.NoteEditForm_DragDrop);
            this.noteRTFEditControl1.RTFDragOver += new System.Windows.Forms.DragEventHandler(this.NoteEditForm_DragOver);
            // 
            // noteHeaderEditControl1
            // 
            this.noteHeaderEditControl1.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this.noteHeaderEditControl1.DataSource = typeof(Entities.NoteHeader);
            this.noteHeaderEditControl1.Location = new System.Drawing.Point(2, 2);
            this.noteHeaderEditControl1.Name = "noteHeaderEditControl1";
            this.noteHeaderEditControl1.Size = new System.Drawing.Size(614, 103);
            this.noteHeaderEditControl1.TabIndex = 4;
            // 
            // taskEditControl1
            // 
            this.taskEditControl1.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this.taskEditControl1.Location = new System.Drawing.Point(5, 134);
            this.taskEditControl1.Name = "taskEditControl1";
            this.taskEditControl1.Size = new System.Drawing.Size(608, 201);
            this.taskEditControl1.TabIndex = 7;
            this.taskEditControl1.FocusingTabToNext += new System.EventHandler(this.taskEditControl1_FocusingTabToNext);
            // 
            // emailEditControl1
            // 
            this.emailEditControl1.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this.emailEditControl1.DisableEmailAddressBoxes = false;
            this.emailEditControl1.Location = new System.Drawing.Point(3, 132);
            this.emailEditControl1.Name = "emailEditControl1";
            this.emailEditControl1.Size = new System.Drawing.Size(612, 205);
            this.emailEditControl1.TabIndex = 8;
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.CustomizationFormText = "Root";
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1,
            this.noteLayoutControlGroup,
            this.tabbedControlGroup1,
            this.splitterItem1});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup1.Size = new System.Drawing.Size(618, 455);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.noteHeaderEditControl1;
            this.layoutControlItem1.CustomizationFormText = "layoutControlItem1";
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.MaxSize = new System.Drawing.Size(0, 107);
            this.layoutControlItem1.MinSize = new System.Drawing.Size(104, 107);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(618, 107);
            this.layoutControlItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextVisible = false;
            // 
            // noteLayoutControlGroup
            // 
            this.noteLayoutControlGroup.CustomizationFormText = "layoutControlGroup3";
            this.noteLayoutControlGroup.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.noteLayoutControlGroup.GroupBordersVisible = false;
            this.noteLayoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlGroup2});
            this.noteLayoutControlGroup.Location = new System.Drawing.Point(0, 345);
            this.noteLayoutControlGroup.Name = "noteLayoutControlGroup";
            this.noteLayoutControlGroup.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.noteLayoutControlGroup.Size = new System.Drawing.Size(618, 110);
            // 
            // layoutControlGroup2
            // 
            this.layoutControlGroup2.CustomizationFormText = "layoutControlGroup2";
            this.layoutControlGroup2.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem2});
            this.layoutControlGroup2.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup2.Name = "layoutControlGroup2";
            this.layoutControlGroup2.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup2.Size = new System.Drawing.Size(614, 106);
            this.layoutControlGroup2.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup2.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.noteRTFEditControl1;
            this.layoutControlItem2.CustomizationFormText = "layoutControlItem2";
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem2.MinSize = new System.Drawing.Size(20, 100);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlItem2.Size = new System.Drawing.Size(612, 104);
            this.layoutControlItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextVisible = false;
            // 
            // tabbedControlGroup1
            // 
            this.tabbedControlGroup1.CustomizationFormText = "Note Tabs";
            this.tabbedControlGroup1.Location = new System.Drawing.Point(0, 107);
            this.tabbedControlGroup1.Name = "tabbedControlGroup1";
            this.tabbedControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.tabbedControlGroup1.SelectedTabPage = this.taskControlGroup;
            this.tabbedControlGroup1.SelectedTabPageIndex = 2;
            this.tabbedControlGroup1.Size = new System.Drawing.Size(618, 233);
            this.tabbedControlGroup1.TabPages.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.callCenterLayoutControlGroup,
            this.emailAttachmentsControlGroup,
            this.taskControlGroup,
            this.emailControlGroup,
            this.historyLayoutControlGroup});
            this.tabbedControlGroup1.Text = "Note Tabs";
            this.tabbedControlGroup1.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            this.tabbedControlGroup1.SelectedPageChanged += new DevExpress.XtraLayout.LayoutTabPageChangedEventHandler(this.tabbedControlGroup1_SelectedPageChanged);
            // 
            // taskControlGroup
            // 
            this.taskControlGroup.CustomizationFormText = "layoutControlGroup4";
            this.taskControlGroup.GroupBordersVisible = false;
            this.taskControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.taskControlItem});
            this.taskControlGroup.Location = new System.Drawing.Point(0, 0);
            this.taskControlGroup.Name = "taskControlGroup";
            this.taskControlGroup.Size = new System.Drawing.Size(612, 205);
            this.taskControlGroup.Text = "Task";
            this.taskControlGroup.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // taskControlItem
            // 
            this.taskControlItem.Control = this.taskEditControl1;
            this.taskControlItem.CustomizationFormText = "layoutControlItem3";
            this.taskControlItem.Location = new System.Drawing.Point(0, 0);
            this.taskControlItem.Name = "taskControlItem";
            this.taskControlItem.Size = new System.Drawing.Size(612, 205);
            this.taskControlItem.TextSize = new System.Drawing.Size(0, 0);
            this.taskControlItem.TextVisible = false;
            // 
            // callCenterLayoutControlGroup
            // 
            this.callCenterLayoutControlGroup.CustomizationFormText = "Call Center";
            this.callCenterLayoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.callCenterLayoutControlItem});
            this.callCenterLayoutControlGroup.Location = new System.Drawing.Point(0, 0);
            this.callCenterLayoutControlGroup.Name = "callCenterLayoutControlGroup";
            this.callCenterLayoutControlGroup.Size = new System.Drawing.Size(612, 205);
            this.callCenterLayoutControlGroup.Text = "Call Center";
            this.callCenterLayoutControlGroup.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // callCenterLayoutControlItem
            // 
            this.callCenterLayoutControlItem.Control = this.callDataEditControl1;
            this.callCenterLayoutControlItem.CustomizationFormText = "callCenterLayoutControlItem";
            this.callCenterLayoutControlItem.Location = new System.Drawing.Point(0, 0);
            this.callCenterLayoutControlItem.Name = "callCenterLayoutControlItem";
            this.callCenterLayoutControlItem.Size = new System.Drawing.Size(612, 205);
            this.callCenterLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this.callCenterLayoutControlItem.TextVisible = false;
            // 
            // emailAttachmentsControlGroup
            // 
            this.emailAttachmentsControlGroup.CustomizationFormText = "layoutControlGroup3";
            this.emailAttachmentsControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem3});
            this.emailAttachmentsControlGroup.Location = new System.Drawing.Point(0, 0);
            this.emailAttachmentsControlGroup.Name = "emailAttachmentsControlGroup";
            this.emailAttachmentsControlGroup.Size = new System.Drawing.Size(612, 205);
            this.emailAttachmentsControlGroup.Text = "Send to File Center";
            this.emailAttachmentsControlGroup.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.emailAttachmentsGridControl1;
            this.layoutControlItem3.CustomizationFormText = "layoutControlItem3";
            this.layoutControlItem3.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlItem3.Size = new System.Drawing.Size(612, 205);
            this.layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem3.TextVisible = false;
            // 
            // emailControlGroup
            // 
            this.emailControlGroup.CustomizationFormText = "layoutControlGroup2";
            this.emailControlGroup.GroupBordersVisible = false;
            this.emailControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.emailControlItem});
            this.emailControlGroup.Location = new System.Drawing.Point(0, 0);
            this.emailControlGroup.Name = "emailControlGroup";
            this.emailControlGroup.Size = new System.Drawing.Size(612, 205);
            this.emailControlGroup.Text = "Email";
            this.emailControlGroup.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // emailControlItem
            // 
            this.emailControlItem.Control = this.emailEditControl1;
            this.emailControlItem.CustomizationFormText = "layoutControlItem3";
            this.emailControlItem.Location = new System.Drawing.Point(0, 0);
            this.emailControlItem.Name = "emailControlItem";
            this.emailControlItem.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.emailControlItem.Size = new System.Drawing.Size(612, 205);
            this.emailControlItem.TextSize = new System.Drawing.Size(0, 0);
            this.emailControlItem.TextVisible = false;
            // 
            // historyLayoutControlGroup
            // 
            this.historyLayoutControlGroup.CustomizationFormText = "History";
            this.historyLayoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.historyControlItem});
            this.historyLayoutControlGroup.Location = new System.Drawing.Point(0, 0);
            this.historyLayoutControlGroup.Name = "historyLayoutControlGroup";
            this.historyLayoutControlGroup.Size = new System.Drawing.Size(612, 205);
            this.historyLayoutControlGroup.Text = "History";
            this.historyLayoutControlGroup.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // historyControlItem
            // 
            this.historyControlItem.Control = this.noteDisplayControl1;
            this.historyControlItem.CustomizationFormText = "History";
            this.historyControlItem.Location = new System.Drawing.Point(0, 0);
            this.historyControlItem.Name = "historyControlItem";
            this.historyControlItem.Size = new System.Drawing.Size(612, 205);
            this.historyControlItem.Text = "History";
            this.historyControlItem.TextSize = new System.Drawing.Size(0, 0);
            this.historyControlItem.TextVisible = false;
            // 
            // splitterItem1
            // 
            this.splitterItem1.AllowHotTrack = true;
            this.splitterItem1.Location = new System.Drawing.Point(0, 340);
            this.splitterItem1.Name = "splitterItem1";
            this.splitterItem1.Size = new System.Drawing.Size(618, 5);
            // 
            // historyButtonItem
            // 
            this.historyButtonItem.Caption = "Show History";
            this.historyButtonItem.Id = 6;
            this.historyButtonItem.Name = "historyButtonItem";
            toolTipTitleItem1.Text = "Toggle Note History";
            toolTipItem1.LeftIndent = 6;
            toolTipItem1.Text = "Click to show/hide all note entries for this note.";
            superToolTip1.Items.Add(toolTipTitleItem1);
            superToolTip1.Items.Add(toolTipItem1);
            this.historyButtonItem.SuperTip = superToolTip1;
            this.historyButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.HistoryClick);
            // 
            // taskBarLargeButtonItem
            // 
            this.taskBarLargeButtonItem.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            this.taskBarLargeButtonItem.Caption = "Mark as Task";
            this.taskBarLargeButtonItem.Id = 7;
            this.taskBarLargeButtonItem.Name = "taskBarLargeButtonItem";
            toolTipTitleItem2.Text = "Toggle Task";
            toolTipItem2.LeftIndent = 6;
            toolTipItem2.Text = "Click to make this note a task. Clicking again will revert it back to a normal note.";
            superToolTip2.Items.Add(toolTipTitleItem2);
            superToolTip2.Items.Add(toolTipItem2);
            this.taskBarLargeButtonItem.SuperTip = superToolTip2;
            this.taskBarLargeButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ToggleTaskClick);
            // 
            // emailBarLargeButtonItem
            // 
            this.emailBarLargeButtonItem.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            this.emailBarLargeButtonItem.Caption = "Mark as Email";
            this.emailBarLargeButtonItem.Id = 9;
            this.emailBarLargeButtonItem.Name = "emailBarLargeButtonItem";
            toolTipTitleItem3.Text = "Toggle Email";
            toolTipItem3.LeftIndent = 6;
            toolTipItem3.Text = "Click to make this note an email. Clicking again will revert it back to a normal note.";
            superToolTip3.Items.Add(toolTipTitleItem3);
            superToolTip3.Items.Add(toolTipItem3);
            this.emailBarLargeButtonItem.SuperTip = superToolTip3;
            this.emailBarLargeButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem3_ItemClick);
            // 
            // linkButtonItem
            // 
            this.linkButtonItem.Caption = "Attach Items";
            this.linkButtonItem.Id = 10;
            this.linkButtonItem.Name = "linkButtonItem";
            toolTipTitleItem4.Text = "Attach IMS Items";
            toolTipItem4.LeftIndent = 6;
            toolTipItem4.Text = "Select IMS items to attach to this note.";
            superToolTip4.Items.Add(toolTipTitleItem4);
            superToolTip4.Items.Add(toolTipItem4);
            this.linkButtonItem.SuperTip = superToolTip4;
            this.linkButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem1_ItemClick);
            // 
            // transferCallButtonItem
            // 
            this.transferCallButtonItem.Caption = "Transfer Call";
            this.transferCallButtonItem.Id = 11;
            this.transferCallButtonItem.Name = "transferCallButtonItem";
            toolTipTitleItem5.Text = "Transfer Call";
            toolTipItem5.LeftIndent = 6;
            toolTipItem5.Text = "Transfers a call to another user in IMS so that they can take over a customer/agency record conversation.";
            superToolTip5.Items.Add(toolTipTitleItem5);
            superToolTip5.Items.Add(toolTipItem5);
            this.transferCallButtonItem.SuperTip = superToolTip5;
            this.transferCallButtonItem.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.transferCallButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem2_ItemClick);
            // 
            // appendCallButtonItem
            // 
            this.appendCallButtonItem.Caption = "Append Call";
            this.appendCallButtonItem.Id = 12;
            this.appendCallButtonItem.Name = "appendCallButtonItem";
            toolTipTitleItem6.Text = "Append Call";
            toolTipItem6.LeftIndent = 6;
            toolTipItem6.Text = "Appends a call to an existing note for the selected customer/agency record.";
            superToolTip6.Items.Add(toolTipTitleItem6);
            superToolTip6.Items.Add(toolTipItem6);
            this.appendCallButtonItem.SuperTip = superToolTip6;
            this.appendCallButtonItem.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.appendCallButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem2_ItemClick_1);
            // 
            // callHistoryButtonItem
            // 
            this.callHistoryButtonItem.Caption = "Call History";
            this.callHistoryButtonItem.Id = 13;
            this.callHistoryButtonItem.Name = "callHistoryButtonItem";
            toolTipTitleItem7.Text = "Call History";
            toolTipItem7.LeftIndent = 6;
            toolTipItem7.Text = "Shows the call history for the selected customer/agency record";
            superToolTip7.Items.Add(toolTipTitleItem7);
            superToolTip7.Items.Add(toolTipItem7);
            this.callHistoryButtonItem.SuperTip = superToolTip7;
            this.callHistoryButtonItem.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.callHistoryButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem2_ItemClick_2);
            // 
            // cancelAppendButtonItem
            // 
            this.cancelAppendButtonItem.Caption = "Cancel Append";
            this.cancelAppendButtonItem.Hint = "Cancel Append";
            this.cancelAppendButtonItem.Id = 14;
            this.cancelAppendButtonItem.Name = "cancelAppendButtonItem";
            this.cancelAppendButtonItem.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.cancelAppendButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem2_ItemClick_3);
            // 
            // quickStampMenu
            // 
            this.quickStampMenu.Manager = this.barManager;
            this.quickStampMenu.Name = "quickStampMenu";
            // 
            // NoteEditForm
            // 
            this.AllowDrop = true;
            this.Appearance.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(618, 511);
            this.Controls.Add(this.customLayoutControl1);
            this.FirstToFocus = this.noteHeaderEditControl1;
            this.Location = new System.Drawing.Point(0, 0);
            this.Name = "NoteEditForm";
            this.Shown += new System.EventHandler(this.NoteEditForm_Shown);
            this.Controls.SetChildIndex(this.customLayoutControl1, 0);
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barAndDockingController1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.customLayoutControl1)).EndInit();
            this.customLayoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.noteLayoutControlGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabbedControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.taskControlGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.taskControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.callCenterLayoutControlGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.callCenterLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emailAttachmentsControlGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emailControlGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emailControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.historyLayoutControlGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.historyControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitterItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.quickStampMenu)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private CustomControls.CustomLayoutControl customLayoutControl1;
        private SoldeLin.Notes.Controls.NoteRTFEditControl noteRTFEditControl1;
        private SoldeLin.Notes.Controls.NoteHeaderEditControl noteHeaderEditControl1;
        private SoldeLin.Tasks.Controls.TaskEditControl taskEditControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlGroup noteLayoutControlGroup;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.LayoutControlGroup taskControlGroup;
        private DevExpress.XtraLayout.LayoutControlItem taskControlItem;
        private DevExpress.XtraBars.BarLargeButtonItem historyButtonItem;
        private DevExpress.XtraBars.BarLargeButtonItem taskBarLargeButtonItem;
        private SoldeLin.Email.Controls.EmailEditControl emailEditControl1;
        private DevExpress.XtraBars.BarLargeButtonItem emailBarLargeButtonItem;
        private DevExpress.XtraLayout.TabbedControlGroup tabbedControlGroup1;
        private DevExpress.XtraLayout.LayoutControlGroup emailControlGroup;
        private DevExpress.XtraLayout.LayoutControlItem emailControlItem;
        private SoldeLin.Notes.Controls.NoteDisplayControl noteDisplayControl1;
        private DevExpress.XtraLayout.LayoutControlGroup historyLayoutControlGroup;
        private DevExpress.XtraLayout.LayoutControlItem historyControlItem;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
        private SoldeLin.Email.Controls.EmailAttachmentsGridControl emailAttachmentsGridControl1;
        private DevExpress.XtraLayout.LayoutControlGroup emailAttachmentsControlGroup;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraBars.BarLargeButtonItem linkButtonItem;
        private SoldeLin.CallCenter.Controls.CallDataEditControl callDataEditControl1;
        private DevExpress.XtraLayout.LayoutControlGroup callCenterLayoutControlGroup;
        private DevExpress.XtraLayout.LayoutControlItem callCenterLayoutControlItem;
        private DevExpress.XtraBars.BarLargeButtonItem transferCallButtonItem;
        private DevExpress.XtraBars.BarLargeButtonItem appendCallButtonItem;
        private DevExpress.XtraBars.BarLargeButtonItem callHistoryButtonItem;
        private DevExpress.XtraBars.BarLargeButtonItem cancelAppendButtonItem;
        private DevExpress.XtraBars.PopupMenu quickStampMenu;
        private DevExpress.XtraLayout.SplitterItem splitterItem1;
    }
}
