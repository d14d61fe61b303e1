/*
 * Shows a supplied list of open invoice ledger rows in a grid that fills the view, and merges
 * single updated rows into that list. RefreshData(object) stores and binds the list, and
 * UpdateControl edits the stored list and rebinds through the same method. LoadControls runs once,
 * guarded by IsSetup.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Dashboards.Classes;
using Dashboards.Controls.Base;
using Entities.Accounting;
namespace Dashboards.Controls.Invoices
{
    /// <summary>
    /// The full view of the INVOP tile: invoices with a balance still open.
    /// </summary>
    public class OpenInvoicesMaximizedControl : BaseMaximizedControl
    {
        private readonly OpenInvoicesGridControl _grid;

        public OpenInvoicesMaximizedControl()
        {
            _grid = new OpenInvoicesGridControl { Dock = DockStyle.Fill, Name = "gridControl" };
            Controls.Add(_grid);
            // Child index 0 puts the grid at the front of the z-order, so WinForms docks it last
            // and it fills whatever space other docked controls leave.
            Controls.SetChildIndex(_grid, 0);
            GridControl = _grid;
            Code = "INVOP";
        }

        public OpenInvoicesGridControl Grid { get { return _grid; } }

        public List<LedgerTransactionsView> Invoices { get; private set; }

        public override void RefreshData(object data)
        {
            base.RefreshData(data);
            _grid.DataSource = Invoices = data as List<LedgerTransactionsView>;
        }

        public override void UpdateControl(object record)
        {
            var item = record as LedgerTransactionsView;
            if (item == null || Invoices == null)
                return;

            // Removing by UID before adding keeps one row per invoice, with the updated row last;
            // before the first refresh Invoices is null and the update is dropped.
            Invoices.RemoveAll(a => a.UID == item.UID);
            Invoices.Add(item);
            RefreshData(Invoices);
        }

        public override void LoadControls()
        {
            if (IsSetup)
                return;

            LoadControls(false, false, false);
            SetDefaults();
            LoadSavedDefaults();
            IsSetup = true;
        }

        public override void SetDefaults()
        {
            SetDefaultDay(0);
        }
    }
}
