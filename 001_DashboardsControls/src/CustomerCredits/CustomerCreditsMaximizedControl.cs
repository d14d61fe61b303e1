/*
 * Lists customers holding a credit in a grid. RefreshData passes the data to the base view, stores
 * it as Customers and binds it; UpdateControl swaps in a changed customer by UID and rebinds the
 * whole list. Setup runs once, applying defaults and then saved ones over them.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Dashboards.Classes;
using Dashboards.Controls.Base;
using Entities;
namespace Dashboards.Controls.CustomerCredits
{
    /// <summary>
    /// The full view of the CCRED tile: customers holding a credit.
    /// </summary>
    public class CustomerCreditsMaximizedControl : BaseMaximizedControl
    {
        private readonly CustomerCreditsGridControl _grid;

        public CustomerCreditsMaximizedControl()
        {
            _grid = new CustomerCreditsGridControl { Dock = DockStyle.Fill, Name = "gridControl" };
            Controls.Add(_grid);
            Controls.SetChildIndex(_grid, 0);
            GridControl = _grid;
            Code = "CCRED";
        }

        public CustomerCreditsGridControl Grid { get { return _grid; } }

        public List<CustomerWithCredits> Customers { get; private set; }

        public override void RefreshData(object data)
        {
            base.RefreshData(data);
            _grid.DataSource = Customers = data as List<CustomerWithCredits>;
        }

        public override void UpdateControl(object record)
        {
            var item = record as CustomerWithCredits;
            if (item == null || Customers == null)
                return;

            // Upsert by UID: an existing row for the customer is replaced, otherwise the customer
            // is appended; before the first RefreshData, Customers is null and the update is
            // dropped.
            Customers.RemoveAll(a => a.UID == item.UID);
            Customers.Add(item);
            RefreshData(Customers);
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
            // Only the day filter gets a default here, 0, and saved defaults may replace it.
            SetDefaultDay(0);
        }
    }
}
