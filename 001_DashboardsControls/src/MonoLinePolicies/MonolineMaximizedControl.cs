/*
 * Fetches monoline policy views for the current filters and shows them in the shared latest-policy
 * grid, which fills the view. RefreshData() gets the list from DashboardMethods and hands it to
 * RefreshData(object), which stores and binds it. UpdateControl swaps one row by UID in the stored
 * list and rebinds. LoadControls runs once, guarded by IsSetup.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Dashboards.Classes;
using Dashboards.Controls.Base;
using Entities.Policies;
namespace Dashboards.Controls.MonoLinePolicies
{
    /// <summary>
    /// The full view of the MONO tile: customers who hold a single active policy.
    /// </summary>
    public class MonolineMaximizedControl : BaseMaximizedControl
    {
        private readonly Shared.LatestPolicyGridControl _grid;

        public MonolineMaximizedControl()
        {
            _grid = new Shared.LatestPolicyGridControl { Dock = DockStyle.Fill, Name = "gridControl" };
            Controls.Add(_grid);
            // Child index 0 puts the grid at the front of the z-order, so WinForms docks it last
            // and it fills the space other docked controls leave.
            Controls.SetChildIndex(_grid, 0);
            GridControl = _grid;
            Code = "MONO";
        }

        public Shared.LatestPolicyGridControl Grid { get { return _grid; } }

        public List<LatestPoliciesView> Policies { get; private set; }

        public override void RefreshData()
        {
            RefreshData(DashboardMethods.GetMonolineLatestPoliciesViews(ConvertFiltersToDashboardFilters(), Globals.InitialRefreshDone));
        }

        public override void RefreshData(object data)
        {
            base.RefreshData(data);
            _grid.DataSource = Policies = data as List<LatestPoliciesView>;
        }

        public override void UpdateControl(object record)
        {
            var item = record as LatestPoliciesView;
            if (item == null || Policies == null)
                return;

            // Remove then add keeps one row per UID, with the updated row last; before the first
            // refresh the list is null and the update is dropped.
            Policies.RemoveAll(a => a.UID == item.UID);
            Policies.Add(item);
            RefreshData(Policies);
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
            SetDefaultDay(0);
            SetDefaultCsr(null);
            SetDefaultProducer(null);
            SetDefaultAgency(null);
            SetDefaultCarrier(null);
            SetDefaultPolicyLine(null);
            SetDefaultCustomerLine(string.Empty);
        }
    }
}
