using System;
using System.Linq;

namespace SoldeLin.AgencyRecords.Controls
{
    public class AgencyRecordPaneControl : DevExpress.XtraEditors.XtraUserControl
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
                SoldeLin.Core.Shared.UpdateManager.SummaryBars.Remove(summaryBarUserControl1);
            }
            catch (Exception)
            { }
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AgencyRecordPaneControl));
            this.mainPanel = new DevExpress.XtraEditors.PanelControl();
            this.mainTabControl = new DevExpress.XtraTab.XtraTabControl();
            this.infoTabPage = new DevExpress.XtraTab.XtraTabPage();
            this.agencyRecordDesktopControl1 = new AgencyRecordDesktopControl();
            this.contactTabPage = new DevExpress.XtraTab.XtraTabPage();
            this.contactDesktopControl1 = new SoldeLin.Contacts.Controls.ContactDesktopControl(true);
            this.noteTabPage = new DevExpress.XtraTab.XtraTabPage();
            this.noteDesktopControl = new SoldeLin.Notes.Controls.NoteDesktopControl();
            this.fileTabPage = new DevExpress.XtraTab.XtraTabPage();
            this.fileDesktopControl = new SoldeLin.FileCenter.Controls.FileDesktopControl();
            this.activityTabPage = new DevExpress.XtraTab.XtraTabPage();
            this.activityDesktopControl1 = new SoldeLin.Activities.Controls.ActivityDesktopControl();
            this.summaryBarUserControl1 = new SoldeLin.Entity.Controls.SummaryBarUserControl();
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            this.emptyScreenControl1 = new SoldeLin.Core.Controls.EmptyScreenControl();
            ((System.ComponentModel.ISupportInitialize)(this.mainPanel)).BeginInit();
            this.mainPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mainTabControl)).BeginInit();
            this.mainTabControl.SuspendLayout();
            this.infoTabPage.SuspendLayout();
            this.contactTabPage.SuspendLayout();
            this.noteTabPage.SuspendLayout();
            this.fileTabPage.SuspendLayout();
            this.activityTabPage.SuspendLayout();
            this.SuspendLayout();
            // 
            // mainPanel
            // 
            this.mainPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.mainPanel.Controls.Add(this.mainTabControl);
            this.mainPanel.Controls.Add(this.summaryBarUserControl1);
            this.mainPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mainPanel.Location = new System.Drawing.Point(0, 0);
            this.mainPanel.Name = "mainPanel";
            this.mainPanel.Size = new System.Drawing.Size(693, 602);
            this.mainPanel.TabIndex = 2;
            // 
            // mainTabControl
            // 
            this.mainTabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mainTabControl.Location = new System.Drawing.Point(0, 93);
            this.mainTabControl.Name = "mainTabControl";
            this.mainTabControl.SelectedTabPage = this.infoTabPage;
            this.mainTabControl.ShowTabHeader = DevExpress.Utils.DefaultBoolean.True;
            this.mainTabControl.Size = new System.Drawing.Size(693, 509);
            this.mainTabControl.TabIndex = 1;
            this.mainTabControl.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.infoTabPage,
            this.contactTabPage,
            this.noteTabPage,
            this.fileTabPage,
            this.activityTabPage});
            this.mainTabControl.SelectedPageChanged += new DevExpress.XtraTab.TabPageChangedEventHandler(this.mainTabControl_SelectedPageChanged_1);
            // 
            // infoTabPage
            // 
            this.infoTabPage.Controls.Add(this.agencyRecordDesktopControl1);
            this.infoTabPage.Name = "infoTabPage";
            this.infoTabPage.Size = new System.Drawing.Size(691, 484);
            this.infoTabPage.Text = "Info";
            // 
            // agencyRecordDesktopControl1
            // 
            this.agencyRecordDesktopControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.agencyRecordDesktopControl1.Location = new System.Drawing.Point(0, 0);
            this.agencyRecordDesktopControl1.Name = "agencyRecordDesktopControl1";
            this.agencyRecordDesktopControl1.Size = new System.Drawing.Size(691, 484);
            this.agencyRecordDesktopControl1.TabIndex = 0;
            // 
            // contactTabPage
            // 
            this.contactTabPage.Controls.Add(this.contactDesktopControl1);
            this.contactTabPage.Name = "contactTabPage";
            this.contactTabPage.Size = new System.Drawing.Size(691, 484);
            this.contactTabPage.Text = "Contacts";
            // 
            // contactDesktopControl1
            // 
            this.contactDesktopControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.contactDesktopControl1.Location = new System.Drawing.Point(0, 0);
            this.contactDesktopControl1.Name = "contactDesktopControl1";
            this.contactDesktopControl1.Size = new System.Drawing.Size(691, 484);
            this.contactDesktopControl1.TabIndex = 0;
            // 
            // noteTabPage
            // 
            this.noteTabPage.Controls.Add(this.noteDesktopControl);
            this.noteTabPage.Name = "noteTabPage";
            this.noteTabPage.Size = new System.Drawing.Size(691, 484);
            this.noteTabPage.Text = "Notes && Tasks";
            // 
            // noteDesktopControl
            // 
            this.noteDesktopControl.AllowDrop = true;
            this.noteDesktopControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.noteDesktopControl.Location = new System.Drawing.Point(0, 0);
            this.noteDesktopControl.Name = "noteDesktopControl";
            this.noteDesktopControl.Size = new System.Drawing.Size(691, 484);
            this.noteDesktopControl.TabIndex = 0;
            // 
            // fileTabPage
            // 
            this.fileTabPage.Controls.Add(this.fileDesktopControl);
            this.fileTabPage.Name = "fileTabPage";
            this.fileTabPage.Size = new System.Drawing.Size(691, 484);
            this.fileTabPage.Text = "File Center";
            // 
            // fileDesktopControl
            // 
            this.fileDesktopControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fileDesktopControl.Location = new System.Drawing.Point(0, 0);
            this.fileDesktopControl.Name = "fileDesktopControl";
            this.fileDesktopControl.Size = new System.Drawing.Size(691, 484);
            this.fileDesktopControl.TabIndex = 0;
            // 
            // activityTabPage
            // 
            this.activityTabPage.Controls.Add(this.activityDesktopControl1);
            this.activityTabPage.Name = "activityTabPage";
            this.activityTabPage.Size = new System.Drawing.Size(691, 484);
            this.activityTabPage.Text = "Activity";
            // 
            // activityDesktopControl1
            // 
            this.activityDesktopControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.activityDesktopControl1.Location = new System.Drawing.Point(0, 0);
            this.activityDesktopControl1.Name = "activityDesktopControl1";
            this.activityDesktopControl1.Size = new System.Drawing.Size(691, 484);
            this.activityDesktopControl1.TabIndex = 0;
            // 
            // summaryBarUserControl1
            // 
            this.summaryBarUserControl1.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this.summaryBarUserControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.summaryBarUserControl1.Location = new System.Drawing.Point(0, 0);
            this.summaryBarUserControl1.Name = "summaryBarUserControl1";
            this.summaryBarUserControl1.Size = new System.Drawing.Size(693, 93);
            this.summaryBarUserControl1.TabIndex = 2;
            this.summaryBarUserControl1.PopOutClick += new System.EventHandler(this.customSimpleButton1_Click);
            // 
            // imageList
            // 
            this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
            this.imageList.TransparentColor = System.Drawing.Color.Magenta;
            this.imageList.Images.SetKeyName(0, "Window Undock.bmp");
            // 
            // emptyScreenControl1
            // 
            this.emptyScreenControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Default;
            this.emptyScreenControl1.Caption = "No Agency Records Selected";
            this.emptyScreenControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.emptyScreenControl1.Location = new System.Drawing.Point(0, 0);
            this.emptyScreenControl1.Name = "emptyScreenControl1";
            this.emptyScreenControl1.Size = new System.Drawing.Size(693, 602);
            this.emptyScreenControl1.SubCaption = "Search for an agency record";
            this.emptyScreenControl1.TabIndex = 3;
            // 
            // AgencyRecordPaneControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.emptyScreenControl1);
            this.Controls.Add(this.mainPanel);
            this.DoubleBuffered = true;
            this.Name = "AgencyRecordPaneControl";
            this.Size = new System.Drawing.Size(693, 602);
            ((System.ComponentModel.ISupportInitialize)(this.mainPanel)).EndInit();
            this.mainPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.mainTabControl)).EndInit();
            this.mainTabControl.ResumeLayout(false);
            this.infoTabPage.ResumeLayout(false);
            this.contactTabPage.ResumeLayout(false);
            this.noteTabPage.ResumeLayout(false);
            this.fileTabPage.ResumeLayout(false);
            this.activityTabPage.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        #region Fields

        private Guid _agencyRecordUID;
        private Entities.EntitySummaryView _entitySummary;
        private System.Windows.Forms.ImageList imageList;
        #endregion

        public Guid AgencyRecordUID
        {
            get { return _agencyRecordUID; }
        }
        public Entities.EntitySummaryView AgencyRecordSummary
        {
            get { return _entitySummary; }
        }

        public AgencyRecordPaneControl()
        {
            this.InitializeComponent();

            SoldeLin.Core.Shared.UpdateManager.SummaryBars.Add(this.summaryBarUserControl1);
        }

        public void Display(Guid agencyRecordUID, bool isPopout = false)
        {
            Core.Shared.UpdateManager.ShowWaitForm("Loading Desktop");

            SuspendLayout();

            _agencyRecordUID = agencyRecordUID;
            if (!isPopout)
                Core.Shared.Globals.SetSelectedEntity("R", agencyRecordUID);
            summaryBarUserControl1.PopOutVisible = agencyRecordUID != Guid.Empty && isPopout == false;
            UpdateSummary();
            UpdateTab();
            ApplyUserRights();

            bool hasAccess = true;

            if (agencyRecordUID != Guid.Empty)
                hasAccess = this.AgencyRecordSummary != null && SystemShared.SystemGlobals.User.Agencies.Any(a => a.UID == this.AgencyRecordSummary.AgencyUID);

            if (hasAccess)
                mainPanel.BringToFront();
            else
            {
                emptyScreenControl1.ShowAccessDenied();
                mainPanel.SendToBack();
            }

            ResumeLayout();

            Core.Shared.UpdateManager.CloseWaitForm();
        }

        public void DisplayAsPopOut(Guid agencyRecordUID)
        {
            this.Display(agencyRecordUID, true);
        }

        private void UpdateSummary()
        {
            if (CustomControls.CustomControlMethods.IsDesignerHosted(this)) return;

            _entitySummary = Proxies.ProxyManager.ThinDataServiceProxy.GetEntitySummary(_agencyRecordUID);
            summaryBarUserControl1.DataSource = _entitySummary;
        }
        private void UpdateTab()
        {
            #region Info
            if (mainTabControl.SelectedTabPage == infoTabPage)
            {
                agencyRecordDesktopControl1.Display(_entitySummary);
                return;
            }
            #endregion

            #region Contact
            if (mainTabControl.SelectedTabPage == contactTabPage)
            {
                contactDesktopControl1.Display(this.AgencyRecordUID, "R");
                return;
            }
            #endregion

            #region Note
            if (mainTabControl.SelectedTabPage == noteTabPage)
            {
                noteDesktopControl.Display(this.AgencyRecordUID, "R", SoldeLin.Notes.Controls.NoteSection.Entity);
                return;
            }
            #endregion

            #region FileCenter
            if (mainTabControl.SelectedTabPage == fileTabPage)
            {
                fileDesktopControl.Display(this.AgencyRecordUID, "R");
                return;
            }
            #endregion

            #region Activity
            if (mainTabControl.SelectedTabPage == this.activityTabPage)
            {
                activityDesktopControl1.Display(this.AgencyRecordUID);
                return;
            }
            #endregion
        }

        private void ApplyUserRights()
        {
            Entities.Profile p = SystemShared.SystemGlobals.User.Profile;

            noteTabPage.PageVisible = p.AgencyRecordRights.ShowNotes;
            fileTabPage.PageVisible = p.AgencyRecordRights.ShowFileCenter;
        }

        private void mainTabControl_SelectedPageChanged_1(object sender, DevExpress.XtraTab.TabPageChangedEventArgs e)
        {
            this.UpdateTab();
        }

        private void customSimpleButton1_Click(object sender, EventArgs e)
        {
            SoldeLin.Entity.Classes.FormManager.DisplayAgencyRecordPopOut(this.AgencyRecordUID);
        }

        protected override void OnVisibleChanged(EventArgs e)
        {
            if (this.Visible)
                Core.Shared.Globals.SetSelectedEntity("R", this.AgencyRecordUID);

            base.OnVisibleChanged(e);
        }

        private DevExpress.XtraEditors.PanelControl mainPanel;
        private DevExpress.XtraTab.XtraTabControl mainTabControl;
        private DevExpress.XtraTab.XtraTabPage infoTabPage;
        private DevExpress.XtraTab.XtraTabPage noteTabPage;
        private SoldeLin.Notes.Controls.NoteDesktopControl noteDesktopControl;
        private DevExpress.XtraTab.XtraTabPage fileTabPage;
        private SoldeLin.FileCenter.Controls.FileDesktopControl fileDesktopControl;
        private Entity.Controls.SummaryBarUserControl summaryBarUserControl1;
        private AgencyRecordDesktopControl agencyRecordDesktopControl1;
        private DevExpress.XtraTab.XtraTabPage activityTabPage;
        private Activities.Controls.ActivityDesktopControl activityDesktopControl1;
        private DevExpress.XtraTab.XtraTabPage contactTabPage;
        private Contacts.Controls.ContactDesktopControl contactDesktopControl1;
        private Core.Controls.EmptyScreenControl emptyScreenControl1;
    }
}
