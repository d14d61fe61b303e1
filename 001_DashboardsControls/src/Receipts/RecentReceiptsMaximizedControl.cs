/*
 * Fetches recent receipt ledger rows for the current filters and shows them in a grid that fills
 * the view. RefreshData() gets the list from DashboardMethods and passes it to
 * RefreshData(object), which stores and binds it. UpdateControl swaps one row by UID in the stored
 * list and rebinds. LoadControls runs once, guarded by IsSetup.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Dashboards.Classes;
using Dashboards.Controls.Base;
using Entities.Accounting;
namespace Dashboards.Controls.Receipts
{
    /// <summary>
    /// The full view of the RCPTR tile: receipts taken in the last days chosen.
    /// </summary>
    public class RecentReceiptsMaximizedControl : BaseMaximizedControl
    {
        private readonly RecentReceiptGridControl _grid;

        public RecentReceiptsMaximizedControl()
        {
            _grid = new RecentReceiptGridControl { Dock = DockStyle.Fill, Name = "gridControl" };
            Controls.Add(_grid);
            Controls.SetChildIndex(_grid, 0);
            GridControl = _grid;
            Code = "RCPTR";
        }

        public RecentReceiptGridControl Grid { get { return _grid; } }

        public List<LedgerTransactionsView> Receipts { get; private set; }

        public override void RefreshData()
        {
            RefreshData(DashboardMethods.GetRecentReceiptsView(ConvertFiltersToDashboardFilters(), Globals.InitialRefreshDone));
        }

        public override void RefreshData(object data)
        {
            base.RefreshData(data);
            _grid.DataSource = Receipts = data as List<LedgerTransactionsView>;
        }

        public override void UpdateControl(object record)
        {
            var item = record as LedgerTransactionsView;
            if (item == null || Receipts == null)
                return;

            // Remove then add keeps one row per UID, with the updated row last; nothing happens
            // before the first refresh.
            Receipts.RemoveAll(a => a.UID == item.UID);
            Receipts.Add(item);
            RefreshData(Receipts);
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
            // Sets a default day count of 7 and clears only the CSR and agency; this view sets no
            // producer, carrier or line defaults.
            SetDefaultDay(7);
            SetDefaultCsr(null);
            SetDefaultAgency(null);
        }
    }
}
