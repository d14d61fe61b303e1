/*
 * Lists recently created customers in a grid. RefreshData() fetches them with the current filters
 * and passes them to RefreshData(object), which stores and binds them. UpdateControl replaces a
 * changed customer by EntityUID and rebinds. LoadControls sets up once, then applies defaults and
 * then saved defaults.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Dashboards.Classes;
using Dashboards.Controls.Base;
using ReportEntities.ReportViews;
namespace Dashboards.Controls.Customers
{
    /// <summary>
    /// The full view of the CUSTR tile: customers added in the last days chosen.
    /// </summary>
    public class RecentCustomerMaximizedControl : BaseMaximizedControl
    {
        private readonly RecentCustomerGridControl _grid;

        public RecentCustomerMaximizedControl()
        {
            _grid = new RecentCustomerGridControl { Dock = DockStyle.Fill, Name = "gridControl" };
            Controls.Add(_grid);
            Controls.SetChildIndex(_grid, 0);
            GridControl = _grid;
            Code = "CUSTR";
        }

        public RecentCustomerGridControl Grid { get { return _grid; } }

        public List<CreatedCustomersView> Customers { get; private set; }

        public override void RefreshData()
        {
            RefreshData(DashboardMethods.GetRecentCustomersViews(ConvertFiltersToDashboardFilters(), Globals.InitialRefreshDone));
        }

        public override void RefreshData(object data)
        {
            base.RefreshData(data);
            _grid.DataSource = Customers = data as List<CreatedCustomersView>;
        }

        public override void UpdateControl(object record)
        {
            var item = record as CreatedCustomersView;
            if (item == null || Customers == null)
                return;

            // Rows are matched on EntityUID rather than UID, so an update replaces the row of the
            // same entity, or appends it when none matches.
            Customers.RemoveAll(a => a.EntityUID == item.EntityUID);
            Customers.Add(item);
            RefreshData(Customers);
        }

        public override void LoadControls()
        {
            if (IsSetup)
                return;

            LoadControls(true, false, false);
            SetDefaults();
            LoadSavedDefaults();
            IsSetup = true;
        }

        public override void SetDefaults()
        {
            // Starts at 7 days with no CSR or agency and an empty customer line; saved defaults
            // loaded afterwards may replace these.
            SetDefaultDay(7);
            SetDefaultCsr(null);
            SetDefaultAgency(null);
            SetDefaultCustomerLine(string.Empty);
        }
    }
}
