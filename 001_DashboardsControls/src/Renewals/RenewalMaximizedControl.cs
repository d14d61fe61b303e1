/*
 * Fetches renewal policy views for the current filters and shows them in the shared latest-policy
 * grid, which fills the view. RefreshData() gets the list from DashboardMethods and hands it to
 * RefreshData(object), which stores it and binds the grid. UpdateControl swaps one row by UID in
 * that list and rebinds. LoadControls runs once, guarded by IsSetup, and sets defaults before
 * loading the saved ones.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Dashboards.Classes;
using Dashboards.Controls.Base;
using Entities.Policies;
namespace Dashboards.Controls.Renewals
{
    /// <summary>
    /// The full view of the RNWL tile: policies that come up for renewal in the next days chosen.
    /// </summary>
    public class RenewalMaximizedControl : BaseMaximizedControl
    {
        private readonly Shared.LatestPolicyGridControl _grid;

        public RenewalMaximizedControl()
        {
            _grid = new Shared.LatestPolicyGridControl { Dock = DockStyle.Fill, Name = "gridControl" };
            Controls.Add(_grid);
            // Child index 0 puts the grid at the front of the z-order, so WinForms docks it last
            // and it fills whatever space other docked controls leave.
            Controls.SetChildIndex(_grid, 0);
            GridControl = _grid;
            Code = "RNWL";
        }

        public Shared.LatestPolicyGridControl Grid { get { return _grid; } }

        public List<LatestPoliciesView> RenewedPolicies { get; private set; }

        public override void RefreshData()
        {
            RefreshData(DashboardMethods.GetRenewedLatestPoliciesViews(ConvertFiltersToDashboardFilters(), Globals.InitialRefreshDone));
        }

        public override void RefreshData(object data)
        {
            base.RefreshData(data);
            _grid.DataSource = RenewedPolicies = data as List<LatestPoliciesView>;
        }

        public override void UpdateControl(object record)
        {
            var item = record as LatestPoliciesView;
            if (item == null || RenewedPolicies == null)
                return;

            // Remove then add keeps one row per UID, with the updated row last; a null list before
            // the first refresh makes this a no-op.
            RenewedPolicies.RemoveAll(a => a.UID == item.UID);
            RenewedPolicies.Add(item);
            RefreshData(RenewedPolicies);
        }

        public override void LoadControls()
        {
            if (IsSetup)
                return;

            LoadControls(false, true, true);
            SetDefaults();
            LoadSavedDefaults();
            IsSetup = true;
        }

        public override void SetDefaults()
        {
            SetDefaultDay(30);
            SetDefaultCsr(null);
            SetDefaultProducer(null);
            SetDefaultAgency(null);
            SetDefaultCarrier(null);
            SetDefaultPolicyLine(null);
            SetDefaultCustomerLine(string.Empty);
        }
    }
}
