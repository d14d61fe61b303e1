/*
 * Full view listing the customers behind one customer-snapshot count, shown in a read-only
 * three-column grid. Rows are handed in through RefreshData, stored in Customers and bound to the
 * grid. Go To, by entity or by record, opens the selected customer's pop-out.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Dashboards.Controls.Base;
using DevExpress.XtraGrid.Columns;
using ReportEntities.Reports;
using SoldeLin.Core.Shared;

namespace Dashboards.Controls.Shared.Hyperlinks
{
    /// <summary>
    /// The customers behind one count of the customers snapshot (a policy count or a premium
    /// band), opened in its own window from the count.
    /// </summary>
    public class CustomerHyperlinkMaximizedControl : BaseMaximizedControl
    {
        private readonly CustomerGrid _grid;

        public CustomerHyperlinkMaximizedControl()
        {
            _grid = new CustomerGrid { Dock = DockStyle.Fill, Name = "gridControl" };
            Controls.Add(_grid);
            // At child index 0 the grid is docked last, so it fills whatever space the base's
            // other docked controls leave.
            Controls.SetChildIndex(_grid, 0);
            // Hands the grid to the base class.
            GridControl = _grid;
            Code = "CUST";
        }

        public List<CustomerTotalPolicyAggragatesResultsReport> Customers { get; private set; }

        public override void RefreshData(object data)
        {
            base.RefreshData(data);
            // A value of any other type becomes null, which clears both the grid and Customers.
            _grid.DataSource = Customers = data as List<CustomerTotalPolicyAggragatesResultsReport>;
        }

        public override void LoadControls()
        {
            // IsSetup makes setup run only once per instance.
            if (IsSetup)
                return;

            LoadControls(false, false, false);
            IsSetup = true;
        }

        public override void SetDefaults()
        {
        }

        private class CustomerGrid : CustomControls.BaseGridControl, IGoTo
        {
            public CustomerGrid()
            {
                bindingSource.DataSource = typeof(CustomerTotalPolicyAggragatesResultsReport);
                gridView.OptionsBehavior.Editable = false;
                // Each pair is field name then caption, and VisibleIndex follows the column count,
                // so columns appear in the listed order.
                foreach (var column in new[] { new[] { "CustomerName", "Customer" }, new[] { "PolicyCount", "Policies" }, new[] { "TotalPremium", "Annual Premium" } })
                    gridView.Columns.Add(new GridColumn { FieldName = column[0], Caption = column[1], Name = "col" + column[0], Visible = true, VisibleIndex = gridView.Columns.Count });
            }

            public void GoToEntity()
            {
                var customer = Selected<CustomerTotalPolicyAggragatesResultsReport>();
                // With no row selected, Go To does nothing.
                if (customer != null)
                    SoldeLin.Entity.Classes.FormManager.DisplayCustomerPopOut(customer.CustomerUID);
            }

            public void GoToRecord()
            {
                // Both Go To actions open the customer.
                GoToEntity();
            }
        }
    }
}
