/*
 * Lists expired policies in the shared latest-policy grid. RefreshData() fetches them with the
 * current filters and passes them to RefreshData(object), which stores and binds them.
 * UpdateControl replaces one policy by UID and rebinds. LoadControls runs once: base setup, then
 * defaults, then saved defaults.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Dashboards.Classes;
using Dashboards.Controls.Base;
using Entities.Policies;
namespace Dashboards.Controls.Expirations
{
    /// <summary>
    /// The full view of the XPRD tile: policies that expired in the last days chosen.
    /// </summary>
    public class ExpirationsMaximizedControl : BaseMaximizedControl
    {
        private readonly Shared.LatestPolicyGridControl _grid;

        public ExpirationsMaximizedControl()
        {
            _grid = new Shared.LatestPolicyGridControl { Dock = DockStyle.Fill, Name = "gridControl" };
            Controls.Add(_grid);
            Controls.SetChildIndex(_grid, 0);
            GridControl = _grid;
            Code = "XPRD";
        }

        public Shared.LatestPolicyGridControl Grid { get { return _grid; } }

        public List<LatestPoliciesView> ExpiredPolicies { get; private set; }

        public override void RefreshData()
        {
            RefreshData(DashboardMethods.GetExpiredLatestPoliciesViews(ConvertFiltersToDashboardFilters(), Globals.InitialRefreshDone));
        }

        public override void RefreshData(object data)
        {
            base.RefreshData(data);
            _grid.DataSource = ExpiredPolicies = data as List<LatestPoliciesView>;
        }

        public override void UpdateControl(object record)
        {
            var item = record as LatestPoliciesView;
            if (item == null || ExpiredPolicies == null)
                return;

            // Upsert by UID; before the first RefreshData, or for a record of another type,
            // nothing changes.
            ExpiredPolicies.RemoveAll(a => a.UID == item.UID);
            ExpiredPolicies.Add(item);
            RefreshData(ExpiredPolicies);
        }

        public override void LoadControls()
        {
            if (IsSetup)
                return;

            LoadControls(false, true, false);
            SetDefaults();
            // Saved defaults are applied after SetDefaults so their values win.
            LoadSavedDefaults();
            IsSetup = true;
        }

        public override void SetDefaults()
        {
            // Starts at 30 days with no CSR, producer, agency, carrier or policy line and an empty
            // customer line.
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
