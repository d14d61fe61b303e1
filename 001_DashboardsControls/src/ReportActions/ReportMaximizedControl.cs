/*
 * Shows report actions in a grid inside a maximized dashboard panel, with toolbar buttons to view,
 * remove and include read reports, and a context menu to pin or hide the selected action.
 * RefreshData() fetches actions from the reporting service using the current filters and hands
 * them to RefreshData(object), which keeps the list in ReportActions and binds that same list to
 * the grid. UpdateControl and the remove handler edit that list and rebind it, so a refresh must
 * have run first. Viewing, pinning and hiding send a new status to the service and then pass the
 * changed record to UpdateReportAction so linked grids can follow.
 */
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraWaitForm;
using SoldeLin.Core.Shared;
using Proxies;
using ReportEntities.Classes;
using Reports.Shared.Classes;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using TelneniaEventAPI;

namespace Dashboards.Controls.ReportActions
{
    public partial class ReportMaximizedControl : Base.BaseMaximizedControl
    {
        #region Members

        /// <summary>
        /// Flipped by the include toolbar button; it starts false, so read reports stay excluded
        /// until the user toggles it.
        /// </summary>
        private Boolean _includeReadReports = false;

        #endregion Members

        #region Properties

        public bool IncludeReadReports
        {
            get { return _includeReadReports; }
            set { _includeReadReports = value; }
        }

        /// <summary>
        /// Called after a status change or a removal so other grids can update; when it is null
        /// nothing is propagated. It receives the record on a status change but only the UID on a
        /// removal.
        /// </summary>
        public Entities.Constants.UpdateRecordDelegate UpdateReportAction { get; set; }

        /// <summary>
        /// Set only by RefreshData(object), so it is null until the first refresh.
        /// </summary>
        public List<ReportActionForViewing> ReportActions { get; private set; }
        #endregion //Properties

        #region Construction

        public ReportMaximizedControl()
        {
            InitializeComponent();

            //set the base members
            GridControl = reportFromActionGridControl1;

            Code = "RPRT";

            //set filters to display
            ToggleFilterDay(true);
            ToggleFilterAgency(false);
            ToggleFilterCarrier(false);
            ToggleFilterCsr(true);
            ToggleFilterCustomerLine(false);
            ToggleFilterLob(false);
            ToggleFilterProducer(false);

            //set toolbar items images
            viewBarSubItem.ImageOptions.Image = IMSGlyphs.GlyphManager.View;
            removeBarButtonItem.ImageOptions.Image = IMSGlyphs.GlyphManager.Delete;
            includeBarCheckItem.ImageOptions.Image = IMSGlyphs.GlyphManager.UnCheck;

            // The designer adds the view, remove and include links after any links the base
            // toolbar already has; the loop finds them by lower-cased caption ("view" exactly, the
            // others by substring) and marks any print link as the start of a group.
            LinkPersistInfo viewInfo = null;
            LinkPersistInfo removeInfo = null;
            LinkPersistInfo includeInfo = null;

            foreach (var item in toolBar.LinksPersistInfo)
            {
                var barItem = (item as LinkPersistInfo).Item;

                if(barItem.Caption.ToLower() == "view")
                    viewInfo = item as LinkPersistInfo;
                else if (barItem.Caption.ToLower().Contains("remove"))
                    removeInfo = item as LinkPersistInfo;
                else if (barItem.Caption.ToLower().Contains("include"))
                    includeInfo = item as LinkPersistInfo;
                else if (barItem.Caption.ToLower().Contains("print"))
                    (item as LinkPersistInfo).BeginGroup = true;
            }

            // Each link is removed and reinserted at a fixed index, in this order, so the three
            // end up first, second and third; if view is missing, remove still goes to index 1,
            // behind whatever link is at 0.
            if(viewInfo != null)
            {
                toolBar.LinksPersistInfo.Remove(viewInfo);
                toolBar.LinksPersistInfo.Insert(0, viewInfo);
            }

            if(removeInfo != null)
            {
                toolBar.LinksPersistInfo.Remove(removeInfo);
                toolBar.LinksPersistInfo.Insert(1, removeInfo);
            }

            if(includeInfo != null)
            {
                toolBar.LinksPersistInfo.Remove(includeInfo);
                toolBar.LinksPersistInfo.Insert(2, includeInfo);
            }
        }

        #endregion Construction

        #region Methods

        public override void RefreshData()
        {
            List<ReportActionForViewing> data = ProxyManager.ReportingServiceProxy.GetReportActionsForViewing(ConvertFiltersToDashboardFilters());

            RefreshData(data);
        }

        public override void RefreshData(Object data)
        {
            base.RefreshData(data);

            // One list serves as both the grid source and ReportActions, so later removals from
            // ReportActions change the grid's list too; data that is not a
            // List<ReportActionForViewing> leaves both null.
            reportFromActionGridControl1.DataSource = ReportActions = data as List<ReportActionForViewing>;
        }

        public override void UpdateControl(Object record)
        {
            var report = record as ReportActionForViewing;
            if (report == null)
                return;

            // Matching entries are removed and the record is appended, so an updated action moves
            // to the end of the list and a new one is simply added.
            if (ReportActions.Any(a => a.UID == report.UID))
                ReportActions.RemoveAll(a => a.UID == report.UID);

            ReportActions.Add(report);

            RefreshData(ReportActions);
        }

        #endregion //Methods

        #region BaseMaximized Methods

        public override void LoadControls()
        {
            // The IsSetup guard makes repeated calls do nothing after the first.
            if (IsSetup)
                return;

            LoadControls(true, false, false, false, false);

            SetDefaults();

            // Runs after SetDefaults, so any value it sets takes precedence over the hard-coded
            // defaults.
            LoadSavedDefaults();

            IsSetup = true;
        }

        public override void SetDefaults()
        {
            // Defaults to the last 7 days; the CSR filter shows only for admins and starts on the
            // current user.
            SetDefaultDay(7);
            ToggleFilterCsr(SystemShared.SystemGlobals.User.Profile.HasAdminRights);
            SetDefaultCsr(SystemShared.SystemGlobals.User.UID);
        }

        private void ViewReport(ReportActionForViewing action)
        {
            // Retrieval and report building each get their own wait form; if the service returns
            // nothing, the method stops before the action is marked read.
            UpdateManager.ShowWaitForm("Retrieving Report Data", ShowFormOnTopMode.AboveParent);

            var forDisplaying = ProxyManager.ReportingServiceProxy.GetReportActionForDisplayingReport(action.UID);

            UpdateManager.CloseWaitForm();

            if (forDisplaying == null) return;

            UpdateManager.ShowWaitForm("Building Report Display", ShowFormOnTopMode.AboveParent);

            ReportHelper.ExecuteReportFromAction(forDisplaying, action.RunDate);

            UpdateManager.CloseWaitForm();

            //update the action status to read
            UpdateActionStatus(action, "READ");
        }

        /// <summary>
        /// The service is always updated, but the local Status is changed only when a delegate is
        /// assigned.
        /// </summary>
        private void UpdateActionStatus(ReportActionForViewing action, String status)
        {
            //update the action status
            ProxyManager.ReportingServiceProxy.UpdateReportActionStatus(action.UID, SystemShared.SystemGlobals.User.UID, status);

            //use the delegate to update any linked gridControls
            if (action != null && UpdateReportAction != null)
            {
                action.Status = status;

                UpdateReportAction(action);
            }
        }

        #endregion //BaseMaximized Methods

        #region Grid Events

        protected override void GridDoubleClicked(object sender, EventArgs e)
        {
            // The check keeps Selected from running on an empty grid.
            if (reportFromActionGridControl1.IsEmpty())
                return;

            ViewReport(reportFromActionGridControl1.Selected());
        }

        private void viewBarSubItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            // There is no empty check here because the DataSourceEmpty handler disables this
            // button.
            ViewReport(reportFromActionGridControl1.Selected());
        }

        private void removeBarButtonItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            var uids = reportFromActionGridControl1.SelectedUIDs();

            // The prompt adds "(s)" when more than one row is selected; the list is rebound once,
            // after every UID is handled.
            if (MessageBox.Show("Are you sure you want to remove the selected report" + (uids.Count > 1 ? "(s)" : String.Empty) + "?", "Confirmation", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                foreach (Guid uid in uids)
                {
                    //delete action from the database
                    ProxyManager.ReportingServiceProxy.DeleteReportAction(uid);

                    // The record is looked up in the grid's source list, which is the same list as
                    // ReportActions; its ReportUID is cleared before linked grids get the UID.
                    var reportActionViewing = (reportFromActionGridControl1.DataSource as List<ReportActionForViewing>).FirstOrDefault(l => l.UID == uid);
                    
                    //update any linked grids
                    if(reportActionViewing != null && UpdateReportAction != null)
                    {
                        reportActionViewing.ReportUID = Guid.Empty;
                        UpdateReportAction(uid);
                    }

                    if (reportActionViewing != null)
                        ReportActions.Remove(reportActionViewing);
                }

                RefreshData(ReportActions);
            }
        }

        #endregion Grid Events

        #region Form Events

        /// <summary>
        /// This only updates the "Read" filter and raises FilterUpdated; fetching new data is left
        /// to whoever handles that event.
        /// </summary>
        private void includeBarCheckItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            //flip included boolean
            _includeReadReports = !_includeReadReports;

            //update the image
            includeBarCheckItem.ImageOptions.Image = _includeReadReports ? IMSGlyphs.GlyphManager.Check : IMSGlyphs.GlyphManager.UnCheck;

            //update the filters
            UpdateFilter("Read", _includeReadReports);

            //raise the update event
            if (FilterUpdated != null) FilterUpdated(this);
        }


        private void reportFromActionGridControl1_DataSourceEmpty(object sender, EventArgs e)
        {
            viewBarSubItem.Enabled = false;
            removeBarButtonItem.Enabled = false;
        }

    

        private void reportFromActionGridControl1_DataSourceAssigned(object sender, EventArgs e)
        {
            viewBarSubItem.Enabled = true;
            removeBarButtonItem.Enabled = true;
        }

        private void pinToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (reportFromActionGridControl1.IsEmpty())
                return;

            // A pinned action toggles back to READ, so unpinning also marks it read.
            UpdateActionStatus(reportFromActionGridControl1.Selected(), reportFromActionGridControl1.Selected().Status == "PIN" ? "READ" : "PIN");
        }

        private void markAsReadToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (reportFromActionGridControl1.IsEmpty())
                return;

            // The "Hide" menu item marks the action as read.
            UpdateActionStatus(reportFromActionGridControl1.Selected(), "READ");
        }

        #endregion Form Events

        private void reportFromActionGridControl1_CurrentChanged(object sender, EventArgs e)
        {
            if (reportFromActionGridControl1.IsEmpty())
                return;

            // Keeps the menu caption in step with the status of the newly selected row.
            pinToolStripMenuItem.Text = reportFromActionGridControl1.Selected().Status == "PIN" ? "Unpin" : "Pin";
        }
    }
}
