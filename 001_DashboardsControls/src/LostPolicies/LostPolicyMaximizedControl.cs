/*
 * Fetches lost policy views for the current filters and shows them in the shared latest-policy
 * grid, which fills the view. RefreshData() gets the list from DashboardMethods and hands it to
 * RefreshData(object), which stores it and binds the grid. UpdateControl swaps one row by UID in
 * that stored list and rebinds. LoadControls runs once, guarded by IsSetup, and sets defaults
 * before loading the saved ones.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Dashboards.Classes;
using Dashboards.Controls.Base;
using Entities.Policies;
namespace Dashboards.Controls.LostPolicies
{
    /// <summary>
    /// The full view of the LOST tile: policies that were lost (cancelled or not renewed).
    /// </summary>
    public class LostPolicyMaximizedControl : BaseMaximizedControl
    {
        private readonly Shared.LatestPolicyGridControl _grid;

        public LostPolicyMaximizedControl()
        {
            _grid = new Shared.LatestPolicyGridControl { Dock = DockStyle.Fill, Name = "gridControl" };
            Controls.Add(_grid);
            Controls.SetChildIndex(_grid, 0);
            GridControl = _grid;
            Code = "LOST";
        }

        public Shared.LatestPolicyGridControl Grid { get { return _grid; } }

        public List<LatestPoliciesView> LostPolicies { get; private set; }

        public override void RefreshData()
        {
            // The filters are converted at call time, so a filter change takes effect on the next
            // refresh; Globals.InitialRefreshDone is passed through as it stands.
            RefreshData(DashboardMethods.GetLostLatestPoliciesViews(ConvertFiltersToDashboardFilters(), Globals.InitialRefreshDone));
        }

        public override void RefreshData(object data)
        {
            base.RefreshData(data);
            _grid.DataSource = LostPolicies = data as List<LatestPoliciesView>;
        }

        public override void UpdateControl(object record)
        {
            var item = record as LatestPoliciesView;
            if (item == null || LostPolicies == null)
                return;

            // Remove then add keeps one row per UID, with the updated row last; a null list before
            // the first refresh makes this a no-op.
            LostPolicies.RemoveAll(a => a.UID == item.UID);
            LostPolicies.Add(item);
            RefreshData(LostPolicies);
        }

        public override void LoadControls()
        {
            if (IsSetup)
                return;

            LoadControls(false, true, false);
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
