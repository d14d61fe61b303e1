namespace Reports.Filters.Controls
{
    partial class FilterControl2
    {
        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            this.findButton.Click -= new System.EventHandler(this.flatButton1_Click);
            this.gridBarCheckItem.ItemClick -= new DevExpress.XtraBars.ItemClickEventHandler(this.gridBarCheckItem_ItemClick);
            this.layoutBarCheckItem.ItemClick -= new DevExpress.XtraBars.ItemClickEventHandler(this.layoutBarCheckItem_ItemClick);
            this.letterBarCheckItem.ItemClick -= new DevExpress.XtraBars.ItemClickEventHandler(this.letterBarCheckItem_ItemClick);
            this.tabbedControlGroup1.SelectedPageChanged -= new DevExpress.XtraLayout.LayoutTabPageChangedEventHandler(this.tabbedControlGroup1_SelectedPageChanged);

            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.customLayoutControl1 = new CustomControls.CustomLayoutControl();
            this.policyAlertPageControl1 = new Reports.Filters.Controls.Page.PolicyAlertPageControl();
            this.exDateFilterPageControl1 = new Reports.Filters.Controls.Page.ExDateFilterPageControl();
            this.callCenterFilterPageControl1 = new Reports.Filters.Controls.Page.CallCenterFilterPageControl();
            this.orphanFilterPageControl1 = new Reports.Filters.Controls.Page.OrphanFilterPageControl();
            this.conversationFilterPageControl1 = new Reports.Filters.Controls.Page.ConversationFilterPageControl();
            this.vehicleFilterPageControl1 = new Reports.Filters.Controls.Page.VehicleFilterPageControl();
            this.acordFilterPageControl1 = new Reports.Filters.Controls.Page.AcordFilterPageControl();
            this.aL3FilterPageControl1 = new Reports.Filters.Controls.Page.AL3FilterPageControl();
            this.claimFilterPageControl1 = new Reports.Filters.Controls.Page.ClaimFilterPageControl();
            this.commissionFilterPageControl1 = new Reports.Filters.Controls.Page.CommissionFilterPageControl();
            this.activityFilterPageControl1 = new Reports.Filters.Controls.Page.ActivityFilterPageControl();
            this.fileFilterPageControl1 = new Reports.Filters.Controls.Page.FileFilterPageControl();
            this.taskFilterPageControl1 = new Reports.Filters.Controls.Page.TaskFilterPageControl();
            this.noteFilterPageControl1 = new Reports.Filters.Controls.Page.NoteFilterPageControl();
            this.policyFilterPageControl1 = new Reports.Filters.Controls.Page.PolicyFilterPageControl();
            this.contactFilterPageControl1 = new Reports.Filters.Controls.Page.ContactFilterPageControl();
            this.customerFilterPageControl1 = new Reports.Filters.Controls.Page.CustomerFilterPageControl();
            this.agencyRecordContactPageControl1 = new Reports.Filters.Controls.Page.AgencyRecordContactPageControl();
            this.agencyRecordFilterPageControl1 = new Reports.Filters.Controls.Page.AgencyRecordFilterPageControl();
            this.findButton = new CustomControls.FlatDropDownButton();
            this.popupMenu1 = new DevExpress.XtraBars.PopupMenu(this.components);
            this.gridBarCheckItem = new DevExpress.XtraBars.BarCheckItem();
            this.layoutBarCheckItem = new DevExpress.XtraBars.BarCheckItem();
            this.letterBarCheckItem = new DevExpress.XtraBars.BarCheckItem();
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.TextMemoEdit = new DevExpress.XtraEditors.MemoEdit();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlGroup2 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.findControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.tabbedControlGroup1 = new DevExpress.XtraLayout.TabbedControlGroup();
            this.policiesLayoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            this.agencyRecordsLayoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.agencyRecordsContactsLayoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.customerLayoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.contactLayoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.orphanLayoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem18 = new DevExpress.XtraLayout.LayoutControlItem();
            this.notesLayoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            this.tasksLayoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
            this.filesLayoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem10 = new DevExpress.XtraLayout.LayoutControlItem();
            this.activityLayoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem11 = new DevExpress.XtraLayout.LayoutControlItem();
            this.commissionLayoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem12 = new DevExpress.XtraLayout.LayoutControlItem();
            this.claimLayoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem13 = new DevExpress.XtraLayout.LayoutControlItem();
            this.vehicleLayoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem16 = new DevExpress.XtraLayout.LayoutControlItem();
            this.al3LayoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem14 = new DevExpress.XtraLayout.LayoutControlItem();
            this.acordLayoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem15 = new DevExpress.XtraLayout.LayoutControlItem();
            this.conversationLayoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem17 = new DevExpress.XtraLayout.LayoutControlItem();
            this.callcenterLayoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem19 = new DevExpress.XtraLayout.LayoutControlItem();
            this.exDatesLayoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem20 = new DevExpress.XtraLayout.LayoutControlItem();
            this.alertLayoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem21 = new DevExpress.XtraLayout.LayoutControlItem();
            this.splitterItem1 = new DevExpress.XtraLayout.SplitterItem();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.styleController)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.customLayoutControl1)).BeginInit();
            this.customLayoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TextMemoEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.findControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabbedControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.policiesLayoutControlGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.agencyRecordsLayoutControlGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.agencyRecordsContactsLayoutControlGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.customerLayoutControlGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.contactLayoutControlGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.orphanLayoutControlGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem18)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.notesLayoutControlGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tasksLayoutControlGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.filesLayoutControlGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.activityLayoutControlGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.commissionLayoutControlGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.claimLayoutControlGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.vehicleLayoutControlGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem16)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.al3LayoutControlGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.acordLayoutControlGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.conversationLayoutControlGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem17)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.callcenterLayoutControlGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem19)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.exDatesLayoutControlGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem20)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.alertLayoutControlGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem21)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitterItem1)).BeginInit();
            this.SuspendLayout();
            // 
            // styleController
            // 
            this.styleController.Appearance.BackColor = System.Drawing.Color.White;
            this.styleController.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.styleController.Appearance.ForeColor = System.Drawing.Color.Black;
            this.styleController.Appearance.Options.UseBackColor = true;
            this.styleController.Appearance.Options.UseFont = true;
            this.styleController.Appearance.Options.UseForeColor = true;
            this.styleController.AppearanceFocused.BackColor = System.Drawing.Color.GhostWhite;
            this.styleController.AppearanceFocused.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.styleController.AppearanceFocused.ForeColor = System.Drawing.Color.Blue;
            this.styleController.AppearanceFocused.Options.UseBackColor = true;
            this.styleController.AppearanceFocused.Options.UseFont = true;
            this.styleController.AppearanceFocused.Options.UseForeColor = true;
            this.styleController.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(250, 250, 250);
            this.styleController.AppearanceReadOnly.ForeColor = System.Drawing.Color.Black;
            this.styleController.AppearanceReadOnly.Options.UseBackColor = true;
            this.styleController.AppearanceReadOnly.Options.UseForeColor = true;
            // 
            // customLayoutControl1
            // 
            this.customLayoutControl1.AllowCustomization = false;
            this.customLayoutControl1.Controls.Add(this.policyAlertPageControl1);
            this.customLayoutControl1.Controls.Add(this.exDateFilterPageControl1);
            this.customLayoutControl1.Controls.Add(this.callCenterFilterPageControl1);
            this.customLayoutControl1.Controls.Add(this.orphanFilterPageControl1);
            this.customLayoutControl1.Controls.Add(this.conversationFilterPageControl1);
            this.customLayoutControl1.Controls.Add(this.vehicleFilterPageControl1);
            this.customLayoutControl1.Controls.Add(this.acordFilterPageControl1);
            this.customLayoutControl1.Controls.Add(this.aL3FilterPageControl1);
            this.customLayoutControl1.Controls.Add(this.claimFilterPageControl1);
            this.customLayoutControl1.Controls.Add(this.commissionFilterPageControl1);
            this.customLayoutControl1.Controls.Add(this.activityFilterPageControl1);
            this.customLayoutControl1.Controls.Add(this.fileFilterPageControl1);
            this.customLayoutControl1.Controls.Add(this.taskFilterPageControl1);
            this.customLayoutControl1.Controls.Add(this.noteFilterPageControl1);
            this.customLayoutControl1.Controls.Add(this.policyFilterPageControl1);
            this.customLayoutControl1.Controls.Add(this.contactFilterPageControl1);
            this.customLayoutControl1.Controls.Add(this.customerFilterPageControl1);
            this.customLayoutControl1.Controls.Add(this.agencyRecordContactPageControl1);
            this.customLayoutControl1.Controls.Add(this.agencyRecordFilterPageControl1);
            this.customLayoutControl1.Controls.Add(this.findButton);
            this.customLayoutControl1.Controls.Add(this.TextMemoEdit);
            this.customLayoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.customLayoutControl1.Location = new System.Drawing.Point(0, 0);
            this.customLayoutControl1.Name = "customLayoutControl1";
            this.customLayoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(1062, 139, 250, 350);
            this.customLayoutControl1.OptionsView.UseDefaultDragAndDropRendering = false;
            this.customLayoutControl1.Root = this.layoutControlGroup1;
            this.customLayoutControl1.Size = new System.Drawing.Size(705, 327);
            this.customLayoutControl1.TabIndex = 1;
            this.customLayoutControl1.Text = "customLayoutControl1";
            // 
            // policyAlertPageControl1
            // 
            this.policyAlertPageControl1.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this.policyAlertPageControl1.CurrentMode = Reports.Filters.Classes.FilterMethods.FilterMode.Simple;
            this.policyAlertPageControl1.EntityScope = ReportEntities.ReportConstants.EntityScopeType.AgencyRecordLinked;
            this.policyAlertPageControl1.IsSetUp = false;
            this.policyAlertPageControl1.Location = new System.Drawing.Point(5, 27);
            this.policyAlertPageControl1.Name = "policyAlertPageControl1";
            this.policyAlertPageControl1.SimpleFilterControl = null;
            this.policyAlertPageControl1.Size = new System.Drawing.Size(678, 271);
            this.policyAlertPageControl1.TabIndex = 25;
            // 
            // exDateFilterPageControl1
            // 
            this.exDateFilterPageControl1.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this.exDateFilterPageControl1.CurrentMode = Reports.Filters.Classes.FilterMethods.FilterMode.Advanced;
            this.exDateFilterPageControl1.EntityScope = ReportEntities.ReportConstants.EntityScopeType.AgencyRecordLinked;
            this.exDateFilterPageControl1.IsSetUp = false;
            this.exDateFilterPageControl1.Location = new System.Drawing.Point(5, 27);
            this.exDateFilterPageControl1.Name = "exDateFilterPageControl1";
            this.exDateFilterPageControl1.SimpleFilterControl = null;
            this.exDateFilterPageControl1.Size = new System.Drawing.Size(678, 271);
            this.exDateFilterPageControl1.TabIndex = 24;
            // 
            // callCenterFilterPageControl1
            // 
            this.callCenterFilterPageControl1.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this.callCenterFilterPageControl1.CurrentMode = Reports.Filters.Classes.FilterMethods.FilterMode.Advanced;
            this.callCenterFilterPageControl1.EntityScope = ReportEntities.ReportConstants.EntityScopeType.AgencyRecordLinked;
            this.callCenterFilterPageControl1.IsSetUp = false;
            this.callCenterFilterPageControl1.Location = new System.Drawing.Point(5, 27);
            this.callCenterFilterPageControl1.Name = "callCenterFilterPageControl1";
            this.callCenterFilterPageControl1.SimpleFilterControl = null;
            this.callCenterFilterPageControl1.Size = new System.Drawing.Size(678, 271);
            this.callCenterFilterPageControl1.TabIndex = 23;
            // 
            // orphanFilterPageControl1
            // 
            this.orphanFilterPageControl1.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this.orphanFilterPageControl1.CurrentMode = Reports.Filters.Classes.FilterMethods.FilterMode.Advanced;
            this.orphanFilterPageControl1.EntityScope = ReportEntities.ReportConstants.EntityScopeType.AgencyRecordLinked;
            this.orphanFilterPageControl1.IsSetUp = false;
            this.orphanFilterPageControl1.Location = new System.Drawing.Point(5, 27);
            this.orphanFilterPageControl1.Name = "orphanFilterPageControl1";
            this.orphanFilterPageControl1.SimpleFilterControl = null;
            this.orphanFilterPageControl1.Size = new System.Drawing.Size(678, 271);
            this.orphanFilterPageControl1.TabIndex = 22;
            // 
            // conversationFilterPageControl1
            // 
            this.conversationFilterPageControl1.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this.conversationFilterPageControl1.CurrentMode = Reports.Filters.Classes.FilterMethods.FilterMode.Simple;
            this.conversationFilterPageControl1.EntityScope = ReportEntities.ReportConstants.EntityScopeType.AgencyRecordLinked;
            this.conversationFilterPageControl1.IsSetUp = false;
            this.conversationFilterPageControl1.Location = new System.Drawing.Point(5, 27);
            this.conversationFilterPageControl1.Name = "conversationFilterPageControl1";
            this.conversationFilterPageControl1.SimpleFilterControl = null;
            this.conversationFilterPageControl1.Size = new System.Drawing.Size(678, 271);
            this.conversationFilterPageControl1.TabIndex = 21;
            // 
            // vehicleFilterPageControl1
            // 
            this.vehicleFilterPageControl1.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this.vehicleFilterPageControl1.CurrentMode = Reports.Filters.Classes.FilterMethods.FilterMode.Advanced;
            this.vehicleFilterPageControl1.EntityScope = ReportEntities.ReportConstants.EntityScopeType.AgencyRecordLinked;
            this.vehicleFilterPageControl1.IsSetUp = false;
            this.vehicleFilterPageControl1.Location = new System.Drawing.Point(5, 27);
            this.vehicleFilterPageControl1.Name = "vehicleFilterPageControl1";
            this.vehicleFilterPageControl1.SimpleFilterControl = null;
            this.vehicleFilterPageControl1.Size = new System.Drawing.Size(678, 271);
            this.vehicleFilterPageControl1.TabIndex = 20;
            // 
            // acordFilterPageControl1
            // 
            this.acordFilterPageControl1.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this.acordFilterPageControl1.CurrentMode = Reports.Filters.Classes.FilterMethods.FilterMode.Advanced;
            this.acordFilterPageControl1.EntityScope = ReportEntities.ReportConstants.EntityScopeType.AgencyRecordLinked;
            this.acordFilterPageControl1.IsSetUp = false;
            this.acordFilterPageControl1.Location = new System.Drawing.Point(5, 27);
            this.acordFilterPageControl1.Name = "acordFilterPageControl1";
            this.acordFilterPageControl1.SimpleFilterControl = null;
            this.acordFilterPageControl1.Size = new System.Drawing.Size(678, 271);
            this.acordFilterPageControl1.TabIndex = 19;
            // 
            // aL3FilterPageControl1
            // 
            this.aL3FilterPageControl1.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this.aL3FilterPageControl1.CurrentMode = Reports.Filters.Classes.FilterMethods.FilterMode.Simple;
            this.aL3FilterPageControl1.EntityScope = ReportEntities.ReportConstants.EntityScopeType.AgencyRecordLinked;
            this.aL3FilterPageControl1.IsSetUp = false;
            this.aL3FilterPageControl1.Location = new System.Drawing.Point(5, 27);
            this.aL3FilterPageControl1.Name = "aL3FilterPageControl1";
            this.aL3FilterPageControl1.SimpleFilterControl = null;
            this.aL3FilterPageControl1.Size = new System.Drawing.Size(678, 271);
            this.aL3FilterPageControl1.TabIndex = 18;
            // 
            // claimFilterPageControl1
            // 
            this.claimFilterPageControl1.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this.claimFilterPageControl1.CurrentMode = Reports.Filters.Classes.FilterMethods.FilterMode.Simple;
            this.claimFilterPageControl1.EntityScope = ReportEntities.ReportConstants.EntityScopeType.AgencyRecordLinked;
            this.claimFilterPageControl1.IsSetUp = false;
            this.claimFilterPageControl1.Location = new System.Drawing.Point(5, 27);
            this.claimFilterPageControl1.Name = "claimFilterPageControl1";
            this.claimFilterPageControl1.SimpleFilterControl = null;
            this.claimFilterPageControl1.Size = new System.Drawing.Size(678, 271);
            this.claimFilterPageControl1.TabIndex = 17;
            // 
            // commissionFilterPageControl1
            // 
            this.commissionFilterPageControl1.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this.commissionFilterPageControl1.CurrentMode = Reports.Filters.Classes.FilterMethods.FilterMode.Simple;
            this.commissionFilterPageControl1.EntityScope = ReportEntities.ReportConstants.EntityScopeType.AgencyRecordLinked;
            this.commissionFilterPageControl1.IsSetUp = false;
            this.commissionFilterPageControl1.Location = new System.Drawing.Point(5, 27);
            this.commissionFilterPageControl1.Name = "commissionFilterPageControl1";
            this.commissionFilterPageControl1.SimpleFilterControl = null;
            this.commissionFilterPageControl1.Size = new System.Drawing.Size(678, 271);
            this.commissionFilterPageControl1.TabIndex = 16;
            // 
            // activityFilterPageControl1
            // 
            this.activityFilterPageControl1.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this.activityFilterPageControl1.CurrentMode = Reports.Filters.Classes.FilterMethods.FilterMode.Simple;
            this.activityFilterPageControl1.EntityScope = ReportEntities.ReportConstants.EntityScopeType.AgencyRecordLinked;
            this.activityFilterPageControl1.IsSetUp = false;
            this.activityFilterPageControl1.Location = new System.Drawing.Point(5, 27);
            this.activityFilterPageControl1.Name = "activityFilterPageControl1";
            this.activityFilterPageControl1.SimpleFilterControl = null;
            this.activityFilterPageControl1.Size = new System.Drawing.Size(678, 271);
            this.activityFilterPageControl1.TabIndex = 15;
            // 
            // fileFilterPageControl1
            // 
            this.fileFilterPageControl1.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this.fileFilterPageControl1.CurrentMode = Reports.Filters.Classes.FilterMethods.FilterMode.Simple;
            this.fileFilterPageControl1.EntityScope = ReportEntities.ReportConstants.EntityScopeType.AgencyRecordLinked;
            this.fileFilterPageControl1.IsSetUp = false;
            this.fileFilterPageControl1.Location = new System.Drawing.Point(5, 27);
            this.fileFilterPageControl1.Name = "fileFilterPageControl1";
            this.fileFilterPageControl1.SimpleFilterControl = null;
            this.fileFilterPageControl1.Size = new System.Drawing.Size(678, 271);
            this.fileFilterPageControl1.TabIndex = 14;
            // 
            // taskFilterPageControl1
            // 
            this.taskFilterPageControl1.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this.taskFilterPageControl1.CurrentMode = Reports.Filters.Classes.FilterMethods.FilterMode.Simple;
            this.taskFilterPageControl1.EntityScope = ReportEntities.ReportConstants.EntityScopeType.AgencyRecordLinked;
            this.taskFilterPageControl1.IsSetUp = false;
            this.taskFilterPageControl1.Location = new System.Drawing.Point(5, 27);
            this.taskFilterPageControl1.Name = "taskFilterPageControl1";
            this.taskFilterPageControl1.SimpleFilterControl = null;
            this.taskFilterPageControl1.Size = new System.Drawing.Size(678, 271);
            this.taskFilterPageControl1.TabIndex = 13;
            // 
            // noteFilterPageControl1
            // 
            this.noteFilterPageControl1.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this.noteFilterPageControl1.CurrentMode = Reports.Filters.Classes.FilterMethods.FilterMode.Simple;
            this.noteFilterPageControl1.EntityScope = ReportEntities.ReportConstants.EntityScopeType.AgencyRecordLinked;
            this.noteFilterPageControl1.IsSetUp = false;
            this.noteFilterPageControl1.Location = new System.Drawing.Point(5, 27);
            this.noteFilterPageControl1.Name = "noteFilterPageControl1";
            this.noteFilterPageControl1.SimpleFilterControl = null;
            this.noteFilterPageControl1.Size = new System.Drawing.Size(678, 271);
            this.noteFilterPageControl1.TabIndex = 12;
            // 
            // policyFilterPageControl1
            // 
            this.policyFilterPageControl1.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this.policyFilterPageControl1.CurrentMode = Reports.Filters.Classes.FilterMethods.FilterMode.Simple;
            this.policyFilterPageControl1.EntityScope = ReportEntities.ReportConstants.EntityScopeType.AgencyRecordLinked;
            this.policyFilterPageControl1.IsSetUp = false;
            this.policyFilterPageControl1.Location = new System.Drawing.Point(5, 27);
            this.policyFilterPageControl1.Name = "policyFilterPageControl1";
            this.policyFilterPageControl1.SimpleFilterControl = null;
            this.policyFilterPageControl1.Size = new System.Drawing.Size(678, 271);
            this.policyFilterPageControl1.TabIndex = 11;
            // 
            // contactFilterPageControl1
            // 
            this.contactFilterPageControl1.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this.contactFilterPageControl1.CurrentMode = Reports.Filters.Classes.FilterMethods.FilterMode.Simple;
            this.contactFilterPageControl1.EntityScope = ReportEntities.ReportConstants.EntityScopeType.AgencyRecordLinked;
            this.contactFilterPageControl1.IsSetUp = false;
            this.contactFilterPageControl1.Location = new System.Drawing.Point(5, 27);
            this.contactFilterPageControl1.Name = "contactFilterPageControl1";
            this.contactFilterPageControl1.SimpleFilterControl = null;
            this.contactFilterPageControl1.Size = new System.Drawing.Size(678, 271);
            this.contactFilterPageControl1.TabIndex = 10;
            // 
            // customerFilterPageControl1
            // 
            this.customerFilterPageControl1.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this.customerFilterPageControl1.CurrentMode = Reports.Filters.Classes.FilterMethods.FilterMode.Simple;
            this.customerFilterPageControl1.EntityScope = ReportEntities.ReportConstants.EntityScopeType.AgencyRecordLinked;
            this.customerFilterPageControl1.IsSetUp = false;
            this.customerFilterPageControl1.Location = new System.Drawing.Point(5, 27);
            this.customerFilterPageControl1.Name = "customerFilterPageControl1";
            this.customerFilterPageControl1.SimpleFilterControl = null;
            this.customerFilterPageControl1.Size = new System.Drawing.Size(678, 271);
            this.customerFilterPageControl1.TabIndex = 9;
            // 
            // agencyRecordContactPageControl1
            // 
            this.agencyRecordContactPageControl1.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this.agencyRecordContactPageControl1.CurrentMode = Reports.Filters.Classes.FilterMethods.FilterMode.Simple;
            this.agencyRecordContactPageControl1.EntityScope = ReportEntities.ReportConstants.EntityScopeType.AgencyRecordLinked;
            this.agencyRecordContactPageControl1.IsSetUp = false;
            this.agencyRecordContactPageControl1.Location = new System.Drawing.Point(5, 27);
            this.agencyRecordContactPageControl1.Name = "agencyRecordContactPageControl1";
            this.agencyRecordContactPageControl1.SimpleFilterControl = null;
            this.agencyRecordContactPageControl1.Size = new System.Drawing.Size(678, 271);
            this.agencyRecordContactPageControl1.TabIndex = 8;
            // 
            // agencyRecordFilterPageControl1
            // 
            this.agencyRecordFilterPageControl1.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this.agencyRecordFilterPageControl1.CurrentMode = Reports.Filters.Classes.FilterMethods.FilterMode.Simple;
            this.agencyRecordFilterPageControl1.EntityScope = ReportEntities.ReportConstants.EntityScopeType.AgencyRecordLinked;
            this.agencyRecordFilterPageControl1.IsSetUp = false;
            this.agencyRecordFilterPageControl1.Location = new System.Drawing.Point(5, 27);
            this.agencyRecordFilterPageControl1.Name = "agencyRecordFilterPageControl1";
            this.agencyRecordFilterPageControl1.SimpleFilterControl = null;
            this.agencyRecordFilterPageControl1.Size = new System.Drawing.Size(678, 271);
            this.agencyRecordFilterPageControl1.TabIndex = 7;
            // 
            // findButton
            // 
            this.findButton.DropDownArrowStyle = DevExpress.XtraEditors.DropDownArrowStyle.SplitButton;
            this.findButton.DropDownControl = this.popupMenu1;
            this.findButton.ImageOptions.Image = global::Reports.Properties.Resources.Find_Blue_32;
            this.findButton.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            this.findButton.Location = new System.Drawing.Point(602, 313);
            this.findButton.Name = "findButton";
            this.findButton.Size = new System.Drawing.Size(86, 65);
            this.findButton.StyleController = this.customLayoutControl1;
            this.findButton.TabIndex = 6;
            this.findButton.Text = "Search";
            this.findButton.ToolTip = "Execute with Report's Default Display \r\n                            - or - \r\nSelect a New one from Drop Down";
            this.findButton.Click += new System.EventHandler(this.flatButton1_Click);
            // 
            // popupMenu1
            // 
            this.popupMenu1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.gridBarCheckItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.layoutBarCheckItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.letterBarCheckItem)});
            this.popupMenu1.Manager = this.barManager1;
            this.popupMenu1.Name = "popupMenu1";
            // 
            // gridBarCheckItem
            // 
            this.gridBarCheckItem.Caption = "Grid";
            this.gridBarCheckItem.Id = 0;
            this.gridBarCheckItem.Name = "gridBarCheckItem";
            this.gridBarCheckItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.gridBarCheckItem_ItemClick);
            // 
            // layoutBarCheckItem
            // 
            this.layoutBarCheckItem.Caption = "Report Layout";
            this.layoutBarCheckItem.Id = 1;
            this.layoutBarCheckItem.Name = "layoutBarCheckItem";
            this.layoutBarCheckItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.layoutBarCheckItem_ItemClick);
            // 
            // letterBarCheckItem
            // 
            this.letterBarCheckItem.Caption = "Letter";
            this.letterBarCheckItem.Id = 2;
            this.letterBarCheckItem.Name = "letterBarCheckItem";
            this.letterBarCheckItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.letterBarCheckItem_ItemClick);
            // 
            // barManager1
            // 
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.Form = this;
            this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.gridBarCheckItem,
            this.layoutBarCheckItem,
            this.letterBarCheckItem});
            this.barManager1.MaxItemId = 3;
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Manager = this.barManager1;
            this.barDockControlTop.Size = new System.Drawing.Size(705, 0);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 327);
            this.barDockControlBottom.Manager = this.barManager1;
            this.barDockControlBottom.Size = new System.Drawing.Size(705, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 0);
            this.barDockControlLeft.Manager = this.barManager1;
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 327);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(705, 0);
            this.barDockControlRight.Manager = this.barManager1;
            this.barDockControlRight.Size = new System.Drawing.Size(0, 327);
            // 
            // TextMemoEdit
            // 
            this.TextMemoEdit.Location = new System.Drawing.Point(5, 313);
            this.TextMemoEdit.Name = "TextMemoEdit";
            this.TextMemoEdit.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(217, 242, 255);
            this.TextMemoEdit.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TextMemoEdit.Properties.Appearance.Options.UseBackColor = true;
            this.TextMemoEdit.Properties.Appearance.Options.UseFont = true;
            this.TextMemoEdit.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.TextMemoEdit.Properties.ReadOnly = true;
            this.TextMemoEdit.Size = new System.Drawing.Size(592, 61);
            this.TextMemoEdit.StyleController = this.customLayoutControl1;
            this.TextMemoEdit.TabIndex = 4;
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.CustomizationFormText = "Root";
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlGroup2,
            this.tabbedControlGroup1,
            this.splitterItem1});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup1.Size = new System.Drawing.Size(688, 379);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlGroup2
            // 
            this.layoutControlGroup2.CustomizationFormText = "layoutControlGroup2";
            this.layoutControlGroup2.GroupBordersVisible = false;
            this.layoutControlGroup2.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem2,
            this.emptySpaceItem2,
            this.findControlItem,
            this.emptySpaceItem1});
            this.layoutControlGroup2.Location = new System.Drawing.Point(0, 308);
            this.layoutControlGroup2.Name = "layoutControlGroup2";
            this.layoutControlGroup2.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup2.Size = new System.Drawing.Size(688, 71);
            this.layoutControlGroup2.Spacing = new DevExpress.XtraLayout.Utils.Padding(5, 5, 5, 5);
            this.layoutControlGroup2.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.TextMemoEdit;
            this.layoutControlItem2.CustomizationFormText = "layoutControlItem2";
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem2.MinSize = new System.Drawing.Size(20, 28);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 5, 5);
            this.layoutControlItem2.Size = new System.Drawing.Size(602, 71);
            this.layoutControlItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextVisible = false;
            // 
            // emptySpaceItem2
            // 
            this.emptySpaceItem2.AllowHotTrack = false;
            this.emptySpaceItem2.CustomizationFormText = "emptySpaceItem2";
            this.emptySpaceItem2.Location = new System.Drawing.Point(602, 70);
            this.emptySpaceItem2.MinSize = new System.Drawing.Size(1, 1);
            this.emptySpaceItem2.Name = "emptySpaceItem2";
            this.emptySpaceItem2.Size = new System.Drawing.Size(86, 1);
            this.emptySpaceItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem2.TextSize = new System.Drawing.Size(0, 0);
            // 
            // findControlItem
            // 
            this.findControlItem.Control = this.findButton;
            this.findControlItem.CustomizationFormText = "layoutControlItem4";
            this.findControlItem.Location = new System.Drawing.Point(602, 5);
            this.findControlItem.MaxSize = new System.Drawing.Size(86, 65);
            this.findControlItem.MinSize = new System.Drawing.Size(86, 65);
            this.findControlItem.Name = "findControlItem";
            this.findControlItem.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.findControlItem.Size = new System.Drawing.Size(86, 65);
            this.findControlItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.findControlItem.TextSize = new System.Drawing.Size(0, 0);
            this.findControlItem.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.CustomizationFormText = "emptySpaceItem1";
            this.emptySpaceItem1.Location = new System.Drawing.Point(602, 0);
            this.emptySpaceItem1.MaxSize = new System.Drawing.Size(86, 5);
            this.emptySpaceItem1.MinSize = new System.Drawing.Size(86, 5);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(86, 5);
            this.emptySpaceItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // tabbedControlGroup1
            // 
            this.tabbedControlGroup1.CustomizationFormText = "tabbedControlGroup1";
            this.tabbedControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.tabbedControlGroup1.Name = "tabbedControlGroup1";
            this.tabbedControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.tabbedControlGroup1.SelectedTabPage = this.policiesLayoutControlGroup;
            this.tabbedControlGroup1.SelectedTabPageIndex = 4;
            this.tabbedControlGroup1.Size = new System.Drawing.Size(688, 303);
            this.tabbedControlGroup1.TabPages.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.agencyRecordsLayoutControlGroup,
            this.agencyRecordsContactsLayoutControlGroup,
            this.customerLayoutControlGroup,
            this.contactLayoutControlGroup,
            this.policiesLayoutControlGroup,
            this.orphanLayoutControlGroup,
            this.notesLayoutControlGroup,
            this.tasksLayoutControlGroup,
            this.filesLayoutControlGroup,
            this.activityLayoutControlGroup,
            this.commissionLayoutControlGroup,
            this.claimLayoutControlGroup,
            this.vehicleLayoutControlGroup,
            this.al3LayoutControlGroup,
            this.acordLayoutControlGroup,
            this.conversationLayoutControlGroup,
            this.callcenterLayoutControlGroup,
            this.exDatesLayoutControlGroup,
            this.alertLayoutControlGroup});
            this.tabbedControlGroup1.SelectedPageChanged += new DevExpress.XtraLayout.LayoutTabPageChangedEventHandler(this.tabbedControlGroup1_SelectedPageChanged);
            // 
            // policiesLayoutControlGroup
            // 
            this.policiesLayoutControlGroup.CustomizationFormText = "Policies";
            this.policiesLayoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem7});
            this.policiesLayoutControlGroup.Location = new System.Drawing.Point(0, 0);
            this.policiesLayoutControlGroup.Name = "policiesLayoutControlGroup";
            this.policiesLayoutControlGroup.Size = new System.Drawing.Size(682, 275);
            this.policiesLayoutControlGroup.Text = "Policies";
            // 
            // layoutControlItem7
            // 
            this.layoutControlItem7.Control = this.policyFilterPageControl1;
            this.layoutControlItem7.CustomizationFormText = "layoutControlItem7";
            this.layoutControlItem7.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem7.MinSize = new System.Drawing.Size(57, 77);
            this.layoutControlItem7.Name = "layoutControlItem7";
            this.layoutControlItem7.Size = new System.Drawing.Size(682, 275);
            this.layoutControlItem7.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem7.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem7.TextVisible = false;
            // 
            // agencyRecordsLayoutControlGroup
            // 
            this.agencyRecordsLayoutControlGroup.CustomizationFormText = "Agency Records";
            this.agencyRecordsLayoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1});
            this.agencyRecordsLayoutControlGroup.Location = new System.Drawing.Point(0, 0);
            this.agencyRecordsLayoutControlGroup.Name = "agencyRecordsLayoutControlGroup";
            this.agencyRecordsLayoutControlGroup.Size = new System.Drawing.Size(682, 275);
            this.agencyRecordsLayoutControlGroup.Text = "Agency Records";
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.agencyRecordFilterPageControl1;
            this.layoutControlItem1.CustomizationFormText = "layoutControlItem1";
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.MinSize = new System.Drawing.Size(57, 77);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(682, 275);
            this.layoutControlItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextVisible = false;
            // 
            // agencyRecordsContactsLayoutControlGroup
            // 
            this.agencyRecordsContactsLayoutControlGroup.CustomizationFormText = "Agency Record Contacts";
            this.agencyRecordsContactsLayoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem4});
            this.agencyRecordsContactsLayoutControlGroup.Location = new System.Drawing.Point(0, 0);
            this.agencyRecordsContactsLayoutControlGroup.Name = "agencyRecordsContactsLayoutControlGroup";
            this.agencyRecordsContactsLayoutControlGroup.Size = new System.Drawing.Size(682, 275);
            this.agencyRecordsContactsLayoutControlGroup.Text = "Agency Record Contacts";
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.agencyRecordContactPageControl1;
            this.layoutControlItem4.CustomizationFormText = "layoutControlItem4";
            this.layoutControlItem4.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem4.MinSize = new System.Drawing.Size(57, 77);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(682, 275);
            this.layoutControlItem4.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem4.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem4.TextVisible = false;
            // 
            // customerLayoutControlGroup
            // 
            this.customerLayoutControlGroup.CustomizationFormText = "Customers";
            this.customerLayoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem5});
            this.customerLayoutControlGroup.Location = new System.Drawing.Point(0, 0);
            this.customerLayoutControlGroup.Name = "customerLayoutControlGroup";
            this.customerLayoutControlGroup.Size = new System.Drawing.Size(682, 275);
            this.customerLayoutControlGroup.Text = "Customers";
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.customerFilterPageControl1;
            this.layoutControlItem5.CustomizationFormText = "layoutControlItem5";
            this.layoutControlItem5.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem5.MinSize = new System.Drawing.Size(57, 77);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new System.Drawing.Size(682, 275);
            this.layoutControlItem5.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem5.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem5.TextVisible = false;
            // 
            // contactLayoutControlGroup
            // 
            this.contactLayoutControlGroup.CustomizationFormText = "Contacts";
            this.contactLayoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem6});
            this.contactLayoutControlGroup.Location = new System.Drawing.Point(0, 0);
            this.contactLayoutControlGroup.Name = "contactLayoutControlGroup";
            this.contactLayoutControlGroup.Size = new System.Drawing.Size(682, 275);
            this.contactLayoutControlGroup.Text = "Contacts";
            // 
            // layoutControlItem6
            // 
            this.layoutControlItem6.Control = this.contactFilterPageControl1;
            this.layoutControlItem6.CustomizationFormText = "layoutControlItem6";
            this.layoutControlItem6.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem6.MinSize = new System.Drawing.Size(57, 77);
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Size = new System.Drawing.Size(682, 275);
            this.layoutControlItem6.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem6.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem6.TextVisible = false;
            // 
            // orphanLayoutControlGroup
            // 
            this.orphanLayoutControlGroup.CustomizationFormText = "Orphan";
            this.orphanLayoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem18});
            this.orphanLayoutControlGroup.Location = new System.Drawing.Point(0, 0);
            this.orphanLayoutControlGroup.Name = "orphanLayoutControlGroup";
            this.orphanLayoutControlGroup.Size = new System.Drawing.Size(682, 275);
            this.orphanLayoutControlGroup.Text = "Orphan";
            // 
            // layoutControlItem18
            // 
            this.layoutControlItem18.Control = this.orphanFilterPageControl1;
            this.layoutControlItem18.CustomizationFormText = "layoutControlItem18";
            this.layoutControlItem18.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem18.MinSize = new System.Drawing.Size(57, 77);
            this.layoutControlItem18.Name = "layoutControlItem18";
            this.layoutControlItem18.Size = new System.Drawing.Size(682, 275);
            this.layoutControlItem18.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem18.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem18.TextVisible = false;
            // 
            // notesLayoutControlGroup
            // 
            this.notesLayoutControlGroup.CustomizationFormText = "Notes";
            this.notesLayoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem8});
            this.notesLayoutControlGroup.Location = new System.Drawing.Point(0, 0);
            this.notesLayoutControlGroup.Name = "notesLayoutControlGroup";
            this.notesLayoutControlGroup.Size = new System.Drawing.Size(682, 275);
            this.notesLayoutControlGroup.Text = "Notes";
            // 
            // layoutControlItem8
            // 
            this.layoutControlItem8.Control = this.noteFilterPageControl1;
            this.layoutControlItem8.CustomizationFormText = "layoutControlItem8";
            this.layoutControlItem8.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem8.MinSize = new System.Drawing.Size(57, 77);
            this.layoutControlItem8.Name = "layoutControlItem8";
            this.layoutControlItem8.Size = new System.Drawing.Size(682, 275);
            this.layoutControlItem8.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem8.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem8.TextVisible = false;
            // 
            // tasksLayoutControlGroup
            // 
            this.tasksLayoutControlGroup.CustomizationFormText = "Tasks";
            this.tasksLayoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem9});
            this.tasksLayoutControlGroup.Location = new System.Drawing.Point(0, 0);
            this.tasksLayoutControlGroup.Name = "tasksLayoutControlGroup";
            this.tasksLayoutControlGroup.Size = new System.Drawing.Size(682, 275);
            this.tasksLayoutControlGroup.Text = "Tasks";
            // 
            // layoutControlItem9
            // 
            this.layoutControlItem9.Control = this.taskFilterPageControl1;
            this.layoutControlItem9.CustomizationFormText = "layoutControlItem9";
            this.layoutControlItem9.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem9.MinSize = new System.Drawing.Size(57, 77);
            this.layoutControlItem9.Name = "layoutControlItem9";
            this.layoutControlItem9.Size = new System.Drawing.Size(682, 275);
            this.layoutControlItem9.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem9.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem9.TextVisible = false;
            // 
            // filesLayoutControlGroup
            // 
            this.filesLayoutControlGroup.CustomizationFormText = "Files";
            this.filesLayoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem10});
            this.filesLayoutControlGroup.Location = new System.Drawing.Point(0, 0);
            this.filesLayoutControlGroup.Name = "filesLayoutControlGroup";
            this.filesLayoutControlGroup.Size = new System.Drawing.Size(682, 275);
            this.filesLayoutControlGroup.Text = "Files";
            // 
            // layoutControlItem10
            // 
            this.layoutControlItem10.Control = this.fileFilterPageControl1;
            this.layoutControlItem10.CustomizationFormText = "layoutControlItem10";
            this.layoutControlItem10.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem10.MinSize = new System.Drawing.Size(57, 77);
            this.layoutControlItem10.Name = "layoutControlItem10";
            this.layoutControlItem10.Size = new System.Drawing.Size(682, 275);
            this.layoutControlItem10.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem10.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem10.TextVisible = false;
            // 
            // activityLayoutControlGroup
            // 
            this.activityLayoutControlGroup.CustomizationFormText = "Activities";
            this.activityLayoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem11});
            this.activityLayoutControlGroup.Location = new System.Drawing.Point(0, 0);
            this.activityLayoutControlGroup.Name = "activityLayoutControlGroup";
            this.activityLayoutControlGroup.Size = new System.Drawing.Size(682, 275);
            this.activityLayoutControlGroup.Text = "Activities";
            // 
            // layoutControlItem11
            // 
            this.layoutControlItem11.Control = this.activityFilterPageControl1;
            this.layoutControlItem11.CustomizationFormText = "layoutControlItem11";
            this.layoutControlItem11.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem11.MinSize = new System.Drawing.Size(57, 77);
            this.layoutControlItem11.Name = "layoutControlItem11";
            this.layoutControlItem11.Size = new System.Drawing.Size(682, 275);
            this.layoutControlItem11.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem11.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem11.TextVisible = false;
            // 
            // commissionLayoutControlGroup
            // 
            this.commissionLayoutControlGroup.CustomizationFormText = "Commissions";
            this.commissionLayoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem12});
            this.commissionLayoutControlGroup.Location = new System.Drawing.Point(0, 0);
            this.commissionLayoutControlGroup.Name = "commissionLayoutControlGroup";
            this.commissionLayoutControlGroup.Size = new System.Drawing.Size(682, 275);
            this.commissionLayoutControlGroup.Text = "Commissions";
            // 
            // layoutControlItem12
            // 
            this.layoutControlItem12.Control = this.commissionFilterPageControl1;
            this.layoutControlItem12.CustomizationFormText = "layoutControlItem12";
            this.layoutControlItem12.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem12.MinSize = new System.Drawing.Size(57, 77);
            this.layoutControlItem12.Name = "layoutControlItem12";
            this.layoutControlItem12.Size = new System.Drawing.Size(682, 275);
            this.layoutControlItem12.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem12.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem12.TextVisible = false;
            // 
            // claimLayoutControlGroup
            // 
            this.claimLayoutControlGroup.CustomizationFormText = "Claims";
            this.claimLayoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem13});
            this.claimLayoutControlGroup.Location = new System.Drawing.Point(0, 0);
            this.claimLayoutControlGroup.Name = "claimLayoutControlGroup";
            this.claimLayoutControlGroup.Size = new System.Drawing.Size(682, 275);
            this.claimLayoutControlGroup.Text = "Claims";
            // 
            // layoutControlItem13
            // 
            this.layoutControlItem13.Control = this.claimFilterPageControl1;
            this.layoutControlItem13.CustomizationFormText = "layoutControlItem13";
            this.layoutControlItem13.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem13.MinSize = new System.Drawing.Size(57, 77);
            this.layoutControlItem13.Name = "layoutControlItem13";
            this.layoutControlItem13.Size = new System.Drawing.Size(682, 275);
            this.layoutControlItem13.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem13.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem13.TextVisible = false;
            // 
            // vehicleLayoutControlGroup
            // 
            this.vehicleLayoutControlGroup.CustomizationFormText = "Vehicles";
            this.vehicleLayoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem16});
            this.vehicleLayoutControlGroup.Location = new System.Drawing.Point(0, 0);
            this.vehicleLayoutControlGroup.Name = "vehicleLayoutControlGroup";
            this.vehicleLayoutControlGroup.Size = new System.Drawing.Size(682, 275);
            this.vehicleLayoutControlGroup.Text = "Vehicles";
            // 
            // layoutControlItem16
            // 
            this.layoutControlItem16.Control = this.vehicleFilterPageControl1;
            this.layoutControlItem16.CustomizationFormText = "layoutControlItem16";
            this.layoutControlItem16.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem16.MinSize = new System.Drawing.Size(57, 77);
            this.layoutControlItem16.Name = "layoutControlItem16";
            this.layoutControlItem16.Size = new System.Drawing.Size(682, 275);
            this.layoutControlItem16.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem16.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem16.TextVisible = false;
            // 
            // al3LayoutControlGroup
            // 
            this.al3LayoutControlGroup.CustomizationFormText = "Downloads";
            this.al3LayoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem14});
            this.al3LayoutControlGroup.Location = new System.Drawing.Point(0, 0);
            this.al3LayoutControlGroup.Name = "al3LayoutControlGroup";
            this.al3LayoutControlGroup.Size = new System.Drawing.Size(682, 275);
            this.al3LayoutControlGroup.Text = "Downloads";
            // 
            // layoutControlItem14
            // 
            this.layoutControlItem14.Control = this.aL3FilterPageControl1;
            this.layoutControlItem14.CustomizationFormText = "layoutControlItem14";
            this.layoutControlItem14.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem14.MinSize = new System.Drawing.Size(57, 77);
            this.layoutControlItem14.Name = "layoutControlItem14";
            this.layoutControlItem14.Size = new System.Drawing.Size(682, 275);
            this.layoutControlItem14.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem14.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem14.TextVisible = false;
            // 
            // acordLayoutControlGroup
            // 
            this.acordLayoutControlGroup.CustomizationFormText = "ACORD";
            this.acordLayoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem15});
            this.acordLayoutControlGroup.Location = new System.Drawing.Point(0, 0);
            this.acordLayoutControlGroup.Name = "acordLayoutControlGroup";
            this.acordLayoutControlGroup.Size = new System.Drawing.Size(682, 275);
            this.acordLayoutControlGroup.Text = "ACORD";
            // 
            // layoutControlItem15
            // 
            this.layoutControlItem15.Control = this.acordFilterPageControl1;
            this.layoutControlItem15.CustomizationFormText = "layoutControlItem15";
            this.layoutControlItem15.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem15.MinSize = new System.Drawing.Size(57, 77);
            this.layoutControlItem15.Name = "layoutControlItem15";
            this.layoutControlItem15.Size = new System.Drawing.Size(682, 275);
            this.layoutControlItem15.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem15.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem15.TextVisible = false;
            // 
            // conversationLayoutControlGroup
            // 
            this.conversationLayoutControlGroup.CustomizationFormText = "Conversations";
            this.conversationLayoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem17});
            this.conversationLayoutControlGroup.Location = new System.Drawing.Point(0, 0);
            this.conversationLayoutControlGroup.Name = "conversationLayoutControlGroup";
            this.conversationLayoutControlGroup.Size = new System.Drawing.Size(682, 275);
            this.conversationLayoutControlGroup.Text = "Conversations";
            // 
            // layoutControlItem17
            // 
            this.layoutControlItem17.Control = this.conversationFilterPageControl1;
            this.layoutControlItem17.CustomizationFormText = "layoutControlItem17";
            this.layoutControlItem17.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem17.MinSize = new System.Drawing.Size(57, 77);
            this.layoutControlItem17.Name = "layoutControlItem17";
            this.layoutControlItem17.Size = new System.Drawing.Size(682, 275);
            this.layoutControlItem17.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem17.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem17.TextVisible = false;
            // 
            // callcenterLayoutControlGroup
            // 
            this.callcenterLayoutControlGroup.CustomizationFormText = "Call Center";
            this.callcenterLayoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem19});
            this.callcenterLayoutControlGroup.Location = new System.Drawing.Point(0, 0);
            this.callcenterLayoutControlGroup.Name = "callcenterLayoutControlGroup";
            this.callcenterLayoutControlGroup.Size = new System.Drawing.Size(682, 275);
            this.callcenterLayoutControlGroup.Text = "Call Center";
            // 
            // layoutControlItem19
            // 
            this.layoutControlItem19.Control = this.callCenterFilterPageControl1;
            this.layoutControlItem19.CustomizationFormText = "layoutControlItem19";
            this.layoutControlItem19.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem19.MinSize = new System.Drawing.Size(57, 77);
            this.layoutControlItem19.Name = "layoutControlItem19";
            this.layoutControlItem19.Size = new System.Drawing.Size(682, 275);
            this.layoutControlItem19.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem19.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem19.TextVisible = false;
            // 
            // exDatesLayoutControlGroup
            // 
            this.exDatesLayoutControlGroup.CustomizationFormText = "X Dates";
            this.exDatesLayoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem20});
            this.exDatesLayoutControlGroup.Location = new System.Drawing.Point(0, 0);
            this.exDatesLayoutControlGroup.Name = "exDatesLayoutControlGroup";
            this.exDatesLayoutControlGroup.Size = new System.Drawing.Size(682, 275);
            this.exDatesLayoutControlGroup.Text = "X Dates";
            // 
            // layoutControlItem20
            // 
            this.layoutControlItem20.Control = this.exDateFilterPageControl1;
            this.layoutControlItem20.CustomizationFormText = "layoutControlItem20";
            this.layoutControlItem20.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem20.MinSize = new System.Drawing.Size(57, 77);
            this.layoutControlItem20.Name = "layoutControlItem20";
            this.layoutControlItem20.Size = new System.Drawing.Size(682, 275);
            this.layoutControlItem20.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem20.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem20.TextVisible = false;
            // 
            // alertLayoutControlGroup
            // 
            this.alertLayoutControlGroup.CustomizationFormText = "Policy Alerts";
            this.alertLayoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem21});
            this.alertLayoutControlGroup.Location = new System.Drawing.Point(0, 0);
            this.alertLayoutControlGroup.Name = "alertLayoutControlGroup";
            this.alertLayoutControlGroup.Size = new System.Drawing.Size(682, 275);
            this.alertLayoutControlGroup.Text = "Policy Alerts";
            // 
            // layoutControlItem21
            // 
            this.layoutControlItem21.Control = this.policyAlertPageControl1;
            this.layoutControlItem21.CustomizationFormText = "layoutControlItem21";
            this.layoutControlItem21.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem21.Name = "layoutControlItem21";
            this.layoutControlItem21.Size = new System.Drawing.Size(682, 275);
            this.layoutControlItem21.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem21.TextVisible = false;
            // 
            // splitterItem1
            // 
            this.splitterItem1.AllowHotTrack = true;
            this.splitterItem1.CustomizationFormText = "splitterItem1";
            this.splitterItem1.Location = new System.Drawing.Point(0, 303);
            this.splitterItem1.Name = "splitterItem1";
            this.splitterItem1.Size = new System.Drawing.Size(688, 5);
            // 
            // FilterControl2
            // 
            this.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Appearance.Options.UseFont = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.customLayoutControl1);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "FilterControl2";
            this.Size = new System.Drawing.Size(705, 327);
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.styleController)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.customLayoutControl1)).EndInit();
            this.customLayoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TextMemoEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.findControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabbedControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.policiesLayoutControlGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.agencyRecordsLayoutControlGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.agencyRecordsContactsLayoutControlGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.customerLayoutControlGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.contactLayoutControlGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.orphanLayoutControlGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem18)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.notesLayoutControlGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tasksLayoutControlGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.filesLayoutControlGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.activityLayoutControlGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.commissionLayoutControlGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.claimLayoutControlGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.vehicleLayoutControlGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem16)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.al3LayoutControlGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.acordLayoutControlGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem15)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.conversationLayoutControlGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem17)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.callcenterLayoutControlGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem19)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.exDatesLayoutControlGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem20)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.alertLayoutControlGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem21)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitterItem1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private CustomControls.CustomLayoutControl customLayoutControl1;
        private DevExpress.XtraEditors.MemoEdit TextMemoEdit;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private CustomControls.FlatDropDownButton findButton;
        private Reports.Filters.Controls.Page.CustomerFilterPageControl customerFilterPageControl1;
        private Reports.Filters.Controls.Page.AgencyRecordContactPageControl agencyRecordContactPageControl1;
        private Reports.Filters.Controls.Page.AgencyRecordFilterPageControl agencyRecordFilterPageControl1;
        private DevExpress.XtraLayout.TabbedControlGroup tabbedControlGroup1;
        private DevExpress.XtraLayout.LayoutControlGroup customerLayoutControlGroup;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraLayout.LayoutControlGroup agencyRecordsLayoutControlGroup;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlGroup agencyRecordsContactsLayoutControlGroup;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private Reports.Filters.Controls.Page.ContactFilterPageControl contactFilterPageControl1;
        private DevExpress.XtraLayout.LayoutControlGroup policiesLayoutControlGroup;
        private DevExpress.XtraLayout.LayoutControlGroup contactLayoutControlGroup;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraLayout.LayoutControlGroup notesLayoutControlGroup;
        private DevExpress.XtraLayout.LayoutControlGroup tasksLayoutControlGroup;
        private DevExpress.XtraLayout.LayoutControlGroup filesLayoutControlGroup;
        private DevExpress.XtraLayout.LayoutControlGroup activityLayoutControlGroup;
        private Reports.Filters.Controls.Page.PolicyFilterPageControl policyFilterPageControl1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private Reports.Filters.Controls.Page.NoteFilterPageControl noteFilterPageControl1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private Reports.Filters.Controls.Page.TaskFilterPageControl taskFilterPageControl1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
        private Reports.Filters.Controls.Page.FileFilterPageControl fileFilterPageControl1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;
        private Reports.Filters.Controls.Page.AL3FilterPageControl aL3FilterPageControl1;
        private Reports.Filters.Controls.Page.ClaimFilterPageControl claimFilterPageControl1;
        private Reports.Filters.Controls.Page.CommissionFilterPageControl commissionFilterPageControl1;
        private Reports.Filters.Controls.Page.ActivityFilterPageControl activityFilterPageControl1;
        private DevExpress.XtraLayout.LayoutControlGroup acordLayoutControlGroup;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem11;
        private DevExpress.XtraLayout.LayoutControlGroup commissionLayoutControlGroup;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem12;
        private DevExpress.XtraLayout.LayoutControlGroup claimLayoutControlGroup;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem13;
        private DevExpress.XtraLayout.LayoutControlGroup vehicleLayoutControlGroup;
        private DevExpress.XtraLayout.LayoutControlGroup al3LayoutControlGroup;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem14;
        private Reports.Filters.Controls.Page.VehicleFilterPageControl vehicleFilterPageControl1;
        private Reports.Filters.Controls.Page.AcordFilterPageControl acordFilterPageControl1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem16;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem15;
        private Reports.Filters.Controls.Page.ConversationFilterPageControl conversationFilterPageControl1;
        private DevExpress.XtraLayout.LayoutControlGroup conversationLayoutControlGroup;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem17;
        private Reports.Filters.Controls.Page.OrphanFilterPageControl orphanFilterPageControl1;
        private DevExpress.XtraLayout.LayoutControlGroup orphanLayoutControlGroup;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem18;
        private Reports.Filters.Controls.Page.ExDateFilterPageControl exDateFilterPageControl1;
        private Reports.Filters.Controls.Page.CallCenterFilterPageControl callCenterFilterPageControl1;
        private DevExpress.XtraLayout.LayoutControlGroup callcenterLayoutControlGroup;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem19;
        private DevExpress.XtraLayout.LayoutControlGroup exDatesLayoutControlGroup;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem20;
        private DevExpress.XtraLayout.SplitterItem splitterItem1;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private DevExpress.XtraLayout.LayoutControlGroup alertLayoutControlGroup;
        private Reports.Filters.Controls.Page.PolicyAlertPageControl policyAlertPageControl1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem21;
        private DevExpress.XtraLayout.LayoutControlItem findControlItem;
        private DevExpress.XtraBars.PopupMenu popupMenu1;
        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarCheckItem gridBarCheckItem;
        private DevExpress.XtraBars.BarCheckItem layoutBarCheckItem;
        private DevExpress.XtraBars.BarCheckItem letterBarCheckItem;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
    }
}
