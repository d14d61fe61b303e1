/*
 * Hosts the dashboard area: a user pick-and-edit bar (userEditControl1), a tile area
 * (dashboardControl1) and a lookup listing the visible dashboards. When the tiles finish loading,
 * DashboardLoaded rebuilds the view for SystemGlobals.User. UserSelected is handed to the edit bar
 * as a callback and applies that user's rights, saved dashboard set and default. UserSaved writes
 * the visible codes and default back through the reporting proxy. _defaultCode carries the default
 * from SetUserDashboards into the next SetupControl, which uses it and then clears it, and
 * refreshes go through the shared Dashboards.Classes.Globals state.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Dashboards.Classes;
using Dashboards.Controls.Base;
using SoldeLin.Core.Controls;
using SoldeLin.Core.Shared;
using Proxies;
using ReportEntities.Reports;
using SystemShared;

namespace Dashboards.Controls.Shared
{
    public class MainDashboardControl : UserControl
    {
        #region Variables
        /// <summary>
        /// True from EditClicked until save or cancel; UserSelected reads it to re-enter the
        /// show-all edit layout after switching user.
        /// </summary>
        private bool _editMode;
        /// <summary>
        /// While true, SetUserDashboards still moves the tiles' Default flags but leaves
        /// _defaultCode alone.
        /// </summary>
        private bool _showDefaultCode;
        /// <summary>
        /// Set just before a programmatic EditValue change so the lookup's change handler skips
        /// DisplayDefault.
        /// </summary>
        private bool _documentMaximized;
        /// <summary>
        /// Set at the end of SetupControl; VisibleChanged uses it to choose between a queued
        /// refresh and a global one.
        /// </summary>
        private bool _isSetUp;
        /// <summary>
        /// Code passed to DisplayDefault and RefreshAll; SetupControl empties it after use, so
        /// later RefreshAll calls pass an empty code unless SetUserDashboards fills it again.
        /// </summary>
        private string _defaultCode = string.Empty;
        #endregion

        #region Constructors, Destructors
        public MainDashboardControl()
        {
            // InitializeComponent assigns null to DocumentMaximized, DocumentRestored, UserSaved
            // and UserSelected, so this wiring must come after it or the designer would overwrite
            // it.
            InitializeComponent();
            userEditControl1.EditClicked += userEditControl1_EditClicked;
            userEditControl1.CancelClicked += userEditControl1_CancelClicked;
            userEditControl1.UserSelected = UserSelected;
            userEditControl1.UserSaved = UserSaved;
            dashboardControl1.FinishedLoadingControls += DashboardLoaded;
            dashboardControl1.DocumentMaximized = DashboardDocumentMaximized;
            dashboardControl1.DocumentRestored = DashboardDocumentRestored;
            // Each lookup row shows Description and yields Value, which the handlers below pass on
            // as a dashboard code.
            dashboardCustomLookUpEdit.Properties.DisplayMember = "Description";
            dashboardCustomLookUpEdit.Properties.ValueMember = "Value";
            emptyControlLayoutControlItem.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            dashboardLayoutControlItem.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
            // Stays true until DashboardLoaded clears it, so the first SetupControl pass runs with
            // it set.
            DashboardMethods.SettingUp = true;
        }
        #endregion

        #region Events
        /// <summary>
        /// Shows the default dashboard only for the logged-in user with no unread memo. RefreshAll
        /// reads _defaultCode, so clearing it must stay after that call.
        /// </summary>
        public void SetupControl(Entities.User user)
        {
            dashboardControl1.RestoreAll();
            userEditControl1.SetUpControl(user.UID);
            if (user.UID == SystemGlobals.User.UID && !ProxyManager.ThinDataServiceProxy.DoesUserHaveUnreadMemo(user.UID))
            {
                dashboardControl1.DisplayDefault(_defaultCode);
            }
            RefreshAll();
            _defaultCode = "";
            _isSetUp = true;
        }

        public void SetDefault()
        {
            dashboardControl1.DisplayDefault(_defaultCode);
        }

        public void MinimizeAllOpenDashboards()
        {
            dashboardControl1.RestoreAll();
        }

        /// <summary>
        /// Raised when dashboardControl1 finishes loading, and also called directly with null
        /// arguments after save or cancel, which returns the view to SystemGlobals.User whoever was
        /// being edited.
        /// </summary>
        private void DashboardLoaded(object sender, EventArgs e)
        {
            emptyControlLayoutControlItem.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            dashboardLayoutControlItem.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
            SetupControl(SystemGlobals.User);
            dashboardControl1.StopAnimation();
            DashboardMethods.SettingUp = false;
            ActiveControl = dashboardControl1;
        }

        /// <summary>
        /// User was switched in the user control.
        /// Reset the user privileges in the dashboards
        /// </summary>
        /// <param name="userUID">User uid</param>
        private void UserSelected(Guid userUID)
        {
            // Rights are set first, then visibility and the default for the same user.
            SetUserRights(userUID);
            SetUserDashboards(userUID);
            // While editing, switching user re-runs the edit handler so every tile is shown again
            // after SetUserDashboards reapplied visibility.
            if (_editMode)
            {
                userEditControl1_EditClicked(null, null);
            }
            Application.DoEvents();
        }

        /// <summary>
        /// Save button was clicked in the User control.
        /// Save the changes in dashboards.
        /// </summary>
        /// <param name="userUID">User uid</param>
        private void UserSaved(Guid userUID)
        {
            _editMode = false;
            // Saves before drag mode is turned off, capturing the visibility and default flags
            // exactly as arranged in edit mode.
            SaveDashboard(userUID);
            dashboardControl1.ToggleDragDrop(false);
            dashboardControl1.HideControls(true);
            PopulateDropDown();
            dashboardCustomLookUpEdit.Enabled = true;
            DashboardLoaded(null, null);
            // Cleared only after DashboardLoaded, so the SetupControl pass inside it still runs
            // with the flag true.
            _showDefaultCode = false;
        }
        #endregion

        #region Methods

        #region Update Dashboard Methods
        /// <summary>
        /// Save User dashboard.
        /// This is called when the Save button is clicked in the User control.
        /// </summary>
        /// <param name="userUID">User uid</param>
        private void SaveDashboard(Guid userUID)
        {
            UpdateManager.ShowWaitForm("Saving Dashboard");
            var list = new List<string>();
            var defaultCode = string.Empty;
            // Codes are collected in PreviewControls order, and the default is the last tile
            // flagged Default, or empty when none is. Example: A visible, B hidden and default, C
            // visible saves [A, C] with default B.
            foreach (var previewControl in dashboardControl1.PreviewControls)
            {
                if (previewControl.Visibility)
                {
                    list.Add(previewControl.Code);
                }
                if (previewControl.Default)
                {
                    defaultCode = previewControl.Code;
                }
            }
            ProxyManager.ReportingServiceProxy.SaveUserDashboards(userUID, list, defaultCode);
            UpdateManager.CloseWaitForm();
        }

        /// <summary>
        /// Check which reports the user has rights to
        /// </summary>
        /// <param name="userUID">User uid</param>
        private void SetUserRights(Guid userUID)
        {
            // The logged-in user comes from SystemGlobals without a service call; any other user
            // is fetched.
            Entities.User user = null;
            if (userUID == SystemGlobals.User.UID)
            {
                user = SystemGlobals.User;
            }
            else
            {
                user = ProxyManager.ThickDataServiceProxy.GetUser(userUID);
            }
            if (user == null)
            {
                // With no user returned, every tile keeps the rights it already had.
                return;
            }
            foreach (var previewControl in dashboardControl1.PreviewControls)
            {
                // Admins get every tile. Otherwise the tile's code is looked up in
                // SystemTypes.DashboardCodes and its RightsSection, matched exactly, picks the
                // profile flag; a code missing from the table or an unrecognised section denies
                // the tile, and "All" grants it.
                if (user.Profile.HasAdminRights)
                {
                    previewControl.UserHasRights = true;
                }
                else
                {
                    var dashCode = SystemTypes.DashboardCodes.FirstOrDefault(c => c.Code == previewControl.Code);
                    if (dashCode == null)
                    {
                        previewControl.UserHasRights = false;
                    }
                    else if (dashCode.RightsSection == "All")
                    {
                        previewControl.UserHasRights = true;
                    }
                    else if (dashCode.RightsSection == "Policy")
                    {
                        previewControl.UserHasRights = user.Profile.HasPolicyRights;
                    }
                    else if (dashCode.RightsSection == "AL3")
                    {
                        previewControl.UserHasRights = user.Profile.HasAL3Rights;
                    }
                    else if (dashCode.RightsSection == "Note")
                    {
                        previewControl.UserHasRights = user.Profile.HasNoteRights;
                    }
                    else if (dashCode.RightsSection == "Customer")
                    {
                        previewControl.UserHasRights = user.Profile.HasCustomerRights;
                    }
                    else if (dashCode.RightsSection == "Accounting")
                    {
                        previewControl.UserHasRights = user.Profile.HasAccountingRights;
                    }
                    else
                    {
                        previewControl.UserHasRights = false;
                    }
                }
            }
        }

        /// <summary>
        /// Check which dashboards should be visible and which one should be the default dashboard
        /// </summary>
        /// <param name="userUID">User uid</param>
        private void SetUserDashboards(Guid userUID)
        {
            UpdateManager.ShowWaitForm("Updating Dashboard");
            var userDashboards = ProxyManager.ReportingServiceProxy.GetUserDashboards(userUID);
            // A user with no saved rows keeps the current tile visibility instead of having every
            // tile hidden.
            if (userDashboards.Any())
            {
                foreach (var previewControl in dashboardControl1.PreviewControls)
                {
                    previewControl.Visibility = userDashboards.Any(l => l.DashboardCode == previewControl.Code);
                }
            }
            // Only the first row marked UserDefault counts; with none, the tiles' Default flags
            // are left as they were.
            var defaultCode = userDashboards.FirstOrDefault(l => l.UserDefault == true);
            if (defaultCode != null)
            {
                if (!_showDefaultCode)
                {
                    _defaultCode = defaultCode.DashboardCode;
                }
                foreach (var previewControl in dashboardControl1.PreviewControls)
                {
                    previewControl.Default = previewControl.Code == defaultCode.DashboardCode;
                }
            }
            dashboardControl1.ToggleDragDrop(false);
            dashboardControl1.HideControls(false);
            PopulateDropDown();
            UpdateManager.CloseWaitForm();
            Application.DoEvents();
        }
        #endregion

        #region Miscellaneous Methods
        /// <summary>
        /// Populate List of Dashboards for set of dashboards for user and the ability to maximize the dashboards
        /// </summary>
        private void PopulateDropDown()
        {
            // The source is cleared before the visible tiles are assigned, so the lookup drops its
            // previous rows.
            dashboardCustomLookUpEdit.Properties.DataSource = null;
            dashboardCustomLookUpEdit.Properties.DataSource = dashboardControl1.GetVisibleControls();
        }

        /// <summary>
        /// The flag must be set before EditValue so the change handler sees the change came from a
        /// maximised tile; the handler then resets it.
        /// </summary>
        private void DashboardDocumentMaximized(string code)
        {
            _documentMaximized = true;
            dashboardCustomLookUpEdit.EditValue = code;
        }

        private void DashboardDocumentRestored(string code)
        {
            // A null value makes the change handler display nothing and reset _documentMaximized.
            dashboardCustomLookUpEdit.EditValue = null;
        }
        #endregion

        #region UserEditControl
        /// <summary>
        /// When edit button is clicked, make all control visible to allow adding of new Dashboards and
        /// allow the user to preview the dashboards they will have rights to
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void userEditControl1_EditClicked(object sender, EventArgs e)
        {
            // _showDefaultCode shields _defaultCode from SetUserDashboards until save or cancel
            // clears it; the lookup stays disabled until then.
            _editMode = true;
            _showDefaultCode = true;
            dashboardControl1.RestoreAll();
            dashboardCustomLookUpEdit.Enabled = false;
            dashboardControl1.ToggleDragDrop(true);
            dashboardControl1.ShowAll();
        }

        /// <summary>
        /// If the user cancels editing, go back to the original settings
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void userEditControl1_CancelClicked(object sender, EventArgs e)
        {
            // Nothing is saved; DashboardLoaded rebuilds the view for SystemGlobals.User.
            _editMode = false;
            dashboardCustomLookUpEdit.Enabled = true;
            dashboardControl1.ToggleDragDrop(false);
            dashboardControl1.HideControls(false);
            PopulateDropDown();
            DashboardLoaded(null, null);
            _showDefaultCode = false;
        }
        #endregion

        #region CustomLookUpEdit
        /// <summary>
        /// Change the documents to the user selected dashboard
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void customLookUpEdit1_EditValueChanged(object sender, EventArgs e)
        {
            // A pick from the list shows that dashboard, while values set by
            // DashboardDocumentMaximized or the null from DashboardDocumentRestored do not. The
            // flag resets on every change.
            if (dashboardCustomLookUpEdit.EditValue != null && !_documentMaximized)
            {
                dashboardControl1.DisplayDefault(dashboardCustomLookUpEdit.EditValue.ToString());
            }
            _documentMaximized = false;
        }
        #endregion

        private void MainDashboardControl_VisibleChanged(object sender, EventArgs e)
        {
            // Visibility is published to Globals first. Before the first SetupControl, any show or
            // hide triggers a global refresh with an empty code; afterwards only becoming visible
            // replays the queue.
            Dashboards.Classes.Globals.Visible = Visible;
            dashboardControl1.StopAnimation();
            if (Visible && _isSetUp)
            {
                RefreshFromQueue();
            }
            else if (!_isSetUp)
            {
                Dashboards.Classes.Globals.RefreshAll(string.Empty);
            }
        }

        public void RefreshAll()
        {
            dashboardControl1.RefreshAll(_defaultCode);
        }

        public void RefreshFromQueue()
        {
            // Returns without posting while Globals reports a refresh already running. BeginInvoke
            // needs this control's window handle to exist.
            if (Dashboards.Classes.Globals.Refreshing)
            {
                return;
            }
            // The replay fills the tiles' grids and bars, so it runs on this control's thread once
            // the showing is done (Mono's X11 and GDI+ break when a second thread draws).
            BeginInvoke(new MethodInvoker(DashboardMethods.RefreshFromQueue));
        }
        #endregion

        #region Autogenerated Code
        protected override void Dispose(bool disposing)
        {
            // Handlers are detached before components are disposed, so those events no longer
            // reach this control during teardown.
            dashboardCustomLookUpEdit.EditValueChanged -= customLookUpEdit1_EditValueChanged;
            VisibleChanged -= MainDashboardControl_VisibleChanged;
            userEditControl1.EditClicked -= userEditControl1_EditClicked;
            userEditControl1.CancelClicked -= userEditControl1_CancelClicked;
            dashboardControl1.FinishedLoadingControls -= DashboardLoaded;
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: the tile area and loading placeholder share the row under the edit bar
        /// and lookup, and the lookup is bound at design time to the Entities.Item shape with
        /// Description shown and Value hidden.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            dashboardControl1 = new DashboardControl();
            userEditControl1 = new UserEditControl();
            customLayoutControl1 = new CustomControls.CustomLayoutControl();
            emptyScreenControl1 = new EmptyScreenControl();
            dashboardCustomLookUpEdit = new CustomControls.CustomLookUpEdit();
            itemBindingSource = new System.Windows.Forms.BindingSource(this.components);
            layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            dashboardLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            emptyControlLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(customLayoutControl1)).BeginInit();
            customLayoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(dashboardCustomLookUpEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(itemBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(dashboardLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(emptyControlLayoutControlItem)).BeginInit();
            this.SuspendLayout();
            // 
            // dashboardControl1
            // 
            this.dashboardControl1.DocumentMaximized = null;
            this.dashboardControl1.DocumentRestored = null;
            this.dashboardControl1.Location = new System.Drawing.Point(2, 32);
            this.dashboardControl1.Name = "dashboardControl1";
            this.dashboardControl1.Size = new System.Drawing.Size(29, 346);
            this.dashboardControl1.TabIndex = 4;
            // 
            // userEditControl1
            // 
            this.userEditControl1.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this.userEditControl1.Location = new System.Drawing.Point(2, 2);
            this.userEditControl1.Name = "userEditControl1";
            this.userEditControl1.Size = new System.Drawing.Size(420, 26);
            this.userEditControl1.TabIndex = 5;
            this.userEditControl1.UserSaved = null;
            this.userEditControl1.UserSelected = null;
            // 
            // customLayoutControl1
            // 
            this.customLayoutControl1.AllowCustomization = false;
            this.customLayoutControl1.Controls.Add(this.emptyScreenControl1);
            this.customLayoutControl1.Controls.Add(this.dashboardControl1);
            this.customLayoutControl1.Controls.Add(this.userEditControl1);
            this.customLayoutControl1.Controls.Add(this.dashboardCustomLookUpEdit);
            this.customLayoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.customLayoutControl1.Location = new System.Drawing.Point(0, 0);
            this.customLayoutControl1.Name = "customLayoutControl1";
            this.customLayoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(1927, 173, 450, 400);
            this.customLayoutControl1.Root = this.layoutControlGroup1;
            this.customLayoutControl1.Size = new System.Drawing.Size(587, 380);
            this.customLayoutControl1.TabIndex = 2;
            this.customLayoutControl1.Text = "customLayoutControl1";
            // 
            // emptyScreenControl1
            // 
            this.emptyScreenControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Default;
            this.emptyScreenControl1.Caption = "Dashboards are Loading";
            this.emptyScreenControl1.Location = new System.Drawing.Point(35, 32);
            this.emptyScreenControl1.Name = "emptyScreenControl1";
            this.emptyScreenControl1.Size = new System.Drawing.Size(550, 346);
            this.emptyScreenControl1.SubCaption = "Thank you for your patience";
            this.emptyScreenControl1.TabIndex = 6;
            // 
            // dashboardCustomLookUpEdit
            // 
            this.dashboardCustomLookUpEdit.Location = new System.Drawing.Point(426, 4);
            this.dashboardCustomLookUpEdit.Name = "dashboardCustomLookUpEdit";
            this.dashboardCustomLookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dashboardCustomLookUpEdit.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Description", "Description", 5, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Value", "Value", 5, DevExpress.Utils.FormatType.None, "", false, DevExpress.Utils.HorzAlignment.Near)});
            this.dashboardCustomLookUpEdit.Properties.DataSource = this.itemBindingSource;
            this.dashboardCustomLookUpEdit.Properties.NullText = "";
            this.dashboardCustomLookUpEdit.Properties.ShowFooter = false;
            this.dashboardCustomLookUpEdit.Properties.ShowHeader = false;
            this.dashboardCustomLookUpEdit.Properties.ShowLines = false;
            this.dashboardCustomLookUpEdit.Size = new System.Drawing.Size(159, 20);
            this.dashboardCustomLookUpEdit.StyleController = this.customLayoutControl1;
            this.dashboardCustomLookUpEdit.TabIndex = 4;
            this.dashboardCustomLookUpEdit.EditValueChanged += new System.EventHandler(this.customLookUpEdit1_EditValueChanged);
            // 
            // itemBindingSource
            // 
            this.itemBindingSource.DataSource = typeof(global::Entities.Item);
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.dashboardLayoutControlItem,
            this.layoutControlItem2,
            this.layoutControlItem3,
            this.emptyControlLayoutControlItem});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup1.Size = new System.Drawing.Size(587, 380);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // dashboardLayoutControlItem
            // 
            this.dashboardLayoutControlItem.Control = this.dashboardControl1;
            this.dashboardLayoutControlItem.Location = new System.Drawing.Point(0, 30);
            this.dashboardLayoutControlItem.MinSize = new System.Drawing.Size(1, 24);
            this.dashboardLayoutControlItem.Name = "dashboardLayoutControlItem";
            this.dashboardLayoutControlItem.Size = new System.Drawing.Size(33, 350);
            this.dashboardLayoutControlItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.dashboardLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this.dashboardLayoutControlItem.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.userEditControl1;
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem2.MaxSize = new System.Drawing.Size(0, 30);
            this.layoutControlItem2.MinSize = new System.Drawing.Size(135, 30);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(424, 30);
            this.layoutControlItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextVisible = false;
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.dashboardCustomLookUpEdit;
            this.layoutControlItem3.Location = new System.Drawing.Point(424, 0);
            this.layoutControlItem3.MaxSize = new System.Drawing.Size(163, 24);
            this.layoutControlItem3.MinSize = new System.Drawing.Size(163, 24);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 4, 0);
            this.layoutControlItem3.Size = new System.Drawing.Size(163, 30);
            this.layoutControlItem3.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem3.TextVisible = false;
            // 
            // emptyControlLayoutControlItem
            // 
            this.emptyControlLayoutControlItem.Control = this.emptyScreenControl1;
            this.emptyControlLayoutControlItem.Location = new System.Drawing.Point(33, 30);
            this.emptyControlLayoutControlItem.Name = "emptyControlLayoutControlItem";
            this.emptyControlLayoutControlItem.Size = new System.Drawing.Size(554, 350);
            this.emptyControlLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this.emptyControlLayoutControlItem.TextVisible = false;
            // 
            // MainDashboardControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.customLayoutControl1);
            this.Name = "MainDashboardControl";
            this.Size = new System.Drawing.Size(587, 380);
            this.VisibleChanged += new System.EventHandler(this.MainDashboardControl_VisibleChanged);
            ((System.ComponentModel.ISupportInitialize)(customLayoutControl1)).EndInit();
            customLayoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(dashboardCustomLookUpEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(itemBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(dashboardLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(emptyControlLayoutControlItem)).EndInit();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Owns itemBindingSource, which Dispose releases through components.Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private DashboardControl dashboardControl1;
        private UserEditControl userEditControl1;
        private CustomControls.CustomLayoutControl customLayoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlItem dashboardLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private CustomControls.CustomLookUpEdit dashboardCustomLookUpEdit;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        /// <summary>
        /// Design-time binding only; PopulateDropDown replaces the lookup's DataSource at run time.
        /// </summary>
        private BindingSource itemBindingSource;
        private EmptyScreenControl emptyScreenControl1;
        private DevExpress.XtraLayout.LayoutControlItem emptyControlLayoutControlItem;
        #endregion
    }
}
