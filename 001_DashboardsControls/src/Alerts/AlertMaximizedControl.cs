/*
 * Shows alert header views in a grid, with toolbar actions to assign alerts to policies, mark
 * listed alerts as read, toggle read alerts, and jump to a policy. The parameterless RefreshData
 * queries alerts using the current filters; the overload taking an object binds the given list and
 * stores it in Alerts. UpdateControl merges one alert into that same list by UID. Actions that
 * change alert state raise FilterUpdated so the owner can reload. LoadControls must run before
 * use; it sets up filters only once.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Dashboards.Classes;
using Dashboards.Controls.Base;
using DevExpress.XtraBars;
using Entities.PolicyAlerts;
using SoldeLin.Core.Shared;
using SoldeLin.PolicyAlerts.Classes;
using IMSGlyphs;
using Proxies;
using SystemShared;

namespace Dashboards.Controls.Alerts
{
    public partial class AlertMaximizedControl : BaseMaximizedControl
    {
        /// <summary>
        /// Set at the end of LoadControls so later calls return at once.
        /// </summary>
        private bool _isSetup;
        /// <summary>
        /// True when read alerts are included; the include button toggles it and CloneFilters
        /// copies it from another alert control.
        /// </summary>
        private bool _includeReadAlerts;

        public bool IncludeReadAlerts
        {
            get { return _includeReadAlerts; }
            set { _includeReadAlerts = value; }
        }

        /// <summary>
        /// The same list instance bound to the grid; UpdateControl changes it in place and rebinds.
        /// </summary>
        public List<AlertHeadersView> Alerts { get; private set; }

        public AlertMaximizedControl()
        {
            InitializeComponent();

            _includeReadAlerts = false;
            GridControl = alertGridControl1;
            Code = "ALERT";

            // AlertUpdated is assigned rather than added, so it replaces whatever handler was
            // there before.
            alertGridControl1.PopOutAlert += AlertMethods.GoToAlert;
            AlertMethods.AlertUpdated = AlertUpdated;

            assignBarSubItem.ImageOptions.Image = GlyphManager.Assign;
            clearBarButtonItem.ImageOptions.Image = GlyphManager.Clean;
            // Sets the include button to the unchecked glyph, because the flag was just set to
            // false.
            UpdateReadAlertsButton();

            LinkPersistInfo assignLink = null;
            LinkPersistInfo clearLink = null;
            LinkPersistInfo includeLink = null;

            // Links are matched by lower-cased caption substring in this order, so a caption
            // containing both "assign" and "clear" counts as assign. A link whose caption contains
            // "print" starts a new group.
            foreach (object item in toolBar.LinksPersistInfo)
            {
                var link = item as LinkPersistInfo;
                var barItem = link.Item;

                if (barItem.Caption.ToLower().Contains("assign")) assignLink = link;
                else if (barItem.Caption.ToLower().Contains("clear")) clearLink = link;
                else if (barItem.Caption.ToLower().Contains("include")) includeLink = link;
                else if (barItem.Caption.ToLower().Contains("print")) link.BeginGroup = true;
            }

            // Inserts at rising indexes keep earlier moves in place: [Print, Assign, Clear,
            // Include] becomes [Assign, Print, Clear, Include], then [Assign, Clear, Print,
            // Include], then [Assign, Clear, Include, Print].
            if (assignLink != null)
            {
                toolBar.LinksPersistInfo.Remove(assignLink);
                toolBar.LinksPersistInfo.Insert(0, assignLink);
            }
            if (clearLink != null)
            {
                toolBar.LinksPersistInfo.Remove(clearLink);
                toolBar.LinksPersistInfo.Insert(1, clearLink);
            }
            if (includeLink != null)
            {
                toolBar.LinksPersistInfo.Remove(includeLink);
                toolBar.LinksPersistInfo.Insert(2, includeLink);
            }
        }

        public override void RefreshData()
        {
            var alerts = DashboardMethods.GetAlertHeadersViews(ConvertFiltersToDashboardFilters(), Dashboards.Classes.Globals.InitialRefreshDone);
            RefreshData(alerts);
        }

        public override void RefreshData(object data)
        {
            // The empty placeholder appears only for a list with zero items; data that is not a
            // List of AlertHeadersView binds as null.
            ShowEmptyControl(data is IList && !((data as IList).Count > 0));
            alertGridControl1.DataSource = Alerts = data as List<AlertHeadersView>;
        }

        public override void UpdateControl(object record)
        {
            var alert = record as AlertHeadersView;
            if (alert == null) return;

            // Removes any alert with the same UID, then appends, so an updated alert moves to the
            // end. Alerts must already be set by RefreshData.
            if (Alerts.Any(a => a.UID == alert.UID))
                Alerts.RemoveAll(a => a.UID == alert.UID);

            Alerts.Add(alert);
            alertGridControl1.DataSource = Alerts;
        }

        public override void LoadControls()
        {
            if (_isSetup) return;

            // Saved defaults load after SetDefaults, so they override the built-in ones.
            LoadControls(true, false, false, false, false);
            SetDefaults();
            LoadSavedDefaults();

            _isSetup = true;
        }

        public override void SetDefaults()
        {
            // Defaults to 15 days with the other filters switched off. Admins get a null CSR
            // default, and other users default to their own user UID.
            SetDefaultDay(15);
            ToggleFilterCsr(false);
            ToggleFilterAgency(false);
            ToggleFilterCarrier(false);
            ToggleFilterCustomerLine(false);
            ToggleFilterLob(false);
            ToggleFilterProducer(false);

            if (SystemGlobals.User.Profile.HasAdminRights)
            {
                SetDefaultCsr(null);
                return;
            }

            SetDefaultCsr(SystemGlobals.User.UID);
        }

        public override void CloneFilters(BaseMaximizedControl source)
        {
            var alertSource = source as AlertMaximizedControl;
            // Any source that is not an alert control is ignored.
            if (alertSource == null) return;

            SetDefaultDay(alertSource.DaysFilter);
            IncludeReadAlerts = alertSource.IncludeReadAlerts;
            UpdateReadAlertsButton();
        }

        private void UpdateMenuItems()
        {
            var selected = alertGridControl1.Selected();
            // With no selection, the menu is left as it was. Assign-selected shows only for
            // unassigned alerts, and go-to-policy only for assigned ones.
            if (selected == null) return;

            assignCurrentBarButtonItem.Visibility = !selected.Assigned ? BarItemVisibility.Always : BarItemVisibility.Never;
            uidBarButtonItem.Caption = selected.UID.ToString();
            UpdateGuid(selected.UID);
            ToggleGoToEntity(selected.Assigned);
            ToggleGoToEntity(true);
            goToPolicyBarButtonItem.Visibility = selected.Assigned ? BarItemVisibility.Always : BarItemVisibility.Never;
        }

        private void UpdateReadAlertsButton()
        {
            includeBarCheckItem.ImageOptions.Image = _includeReadAlerts ? GlyphManager.Check : GlyphManager.UnCheck;
        }

        private void AlertUpdated(AlertHeadersView headersView)
        {
            // Forwards an alert change as FilterUpdated so the owner reloads.
            if (FilterUpdated != null)
                FilterUpdated(this);
        }

        private void goToPolicyBarButtonItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            AlertMethods.GoToPolicy(alertGridControl1.Selected().PolicyUID.Value);
        }

        private void clearBarButtonItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Only Yes continues; every alert bound to the grid is marked read, not just the
            // selected one.
            if (System.Windows.Forms.MessageBox.Show("Are you sure you want to clear all unpinned alerts from list?", "Clear All", System.Windows.Forms.MessageBoxButtons.YesNo) != System.Windows.Forms.DialogResult.Yes)
                return;

            UpdateManager.ShowWaitForm("Clearing Alerts");
            ProxyManager.ThinDataServiceProxy.MarkAlertsAsRead(alertGridControl1.DataSource as List<AlertHeadersView>);
            UpdateManager.CloseWaitForm();

            if (FilterUpdated != null)
                FilterUpdated(this);
        }

        private void assignAllBarButtonItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            UpdateManager.ShowWaitForm("Assigning Unmatched Alerts");
            // The server converts the bound views to headers; they are then matched to policies
            // and saved. After that the Read filter is reapplied with the current flag.
            List<AlertHeader> headers = ProxyManager.ThinDataServiceProxy.GetHeadersFromView(alertGridControl1.DataSource as List<AlertHeadersView>);
            AlertMethods.MatchPolicies(headers);
            AlertMethods.SaveAlerts(headers);
            UpdateManager.CloseWaitForm();

            UpdateFilter("Read", _includeReadAlerts);

            if (FilterUpdated != null)
                FilterUpdated(this);
        }

        private void assignCurrentBarButtonItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            AlertMethods.AssignAlert(alertGridControl1.Selected());

            if (FilterUpdated != null)
                FilterUpdated(this);
        }

        private void alertGridControl1_CurrentChanged(object sender, EventArgs e)
        {
            UpdateMenuItems();
        }

        private void includeBarCheckItem_DownChanged(object sender, ItemClickEventArgs e)
        {
        }

        private void includeBarCheckItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The flag is written into the "Read" filter before RefreshData, so the new query uses
            // it.
            _includeReadAlerts = !_includeReadAlerts;
            UpdateReadAlertsButton();
            UpdateFilter("Read", _includeReadAlerts);
            RefreshData();

            if (FilterUpdated != null)
                FilterUpdated(this);
        }

        private void alertGridControl1_DataSourceAssigned(object sender, EventArgs e)
        {
            // Assign and Clear are hidden while the grid is empty and shown again once it has
            // rows.
            if (alertGridControl1.IsEmpty())
            {
                assignBarSubItem.Visibility = BarItemVisibility.Never;
                clearBarButtonItem.Visibility = BarItemVisibility.Never;
                return;
            }

            assignBarSubItem.Visibility = BarItemVisibility.Always;
            clearBarButtonItem.Visibility = BarItemVisibility.Always;
        }
    }
}
