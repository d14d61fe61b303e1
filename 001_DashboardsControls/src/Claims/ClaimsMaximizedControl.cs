/*
 * Lists claims in a grid and keeps them current. RefreshData() fetches claims with the view's
 * filters and hands the list to RefreshData(object), which stores it as Claims and binds it to the
 * grid. UpdateControl replaces one claim by UID and rebinds. LoadControls runs once: base setup,
 * then defaults, then saved defaults over them.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Dashboards.Classes;
using Dashboards.Controls.Base;
using Entities.Claims;
namespace Dashboards.Controls.Claims
{
    /// <summary>
    /// The full view of the CLAIM tile: claims by loss date.
    /// </summary>
    public class ClaimsMaximizedControl : BaseMaximizedControl
    {
        private readonly ClaimsGridControl _grid;

        public ClaimsMaximizedControl()
        {
            _grid = new ClaimsGridControl { Dock = DockStyle.Fill, Name = "gridControl" };
            Controls.Add(_grid);
            Controls.SetChildIndex(_grid, 0);
            GridControl = _grid;
            Code = "CLAIM";
        }

        public ClaimsGridControl Grid { get { return _grid; } }

        public List<ClaimsView> Claims { get; private set; }

        public override void RefreshData()
        {
            RefreshData(DashboardMethods.GetClaimsViews(ConvertFiltersToDashboardFilters(), Globals.InitialRefreshDone));
        }

        public override void RefreshData(object data)
        {
            base.RefreshData(data);
            _grid.DataSource = Claims = data as List<ClaimsView>;
        }

        public override void UpdateControl(object record)
        {
            var item = record as ClaimsView;
            if (item == null || Claims == null)
                return;

            // Removing every claim with the same UID before adding makes this an upsert: a changed
            // claim replaces its old row, and a new one is appended at the end of the list.
            Claims.RemoveAll(a => a.UID == item.UID);
            Claims.Add(item);
            RefreshData(Claims);
        }

        public override void LoadControls()
        {
            if (IsSetup)
                return;

            LoadControls(false, true, false);
            SetDefaults();
            // Saved defaults load after SetDefaults so they override the 30-day, unfiltered
            // starting values.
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
