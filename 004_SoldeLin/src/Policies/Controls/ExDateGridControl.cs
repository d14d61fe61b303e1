/*
 * Grid of ExDatesView rows. The constructor types the binding source and hides the key columns and
 * the customer name, ShowCustomerColumn brings the name back first, and Selected returns the
 * focused row through the base grid.
 */
using System.Linq;
using Entities.Policies;

namespace SoldeLin.Policies.Controls
{
    /// <summary>
    /// Grid of X-dates; the customer column shows only where the grid lists several customers.
    /// </summary>
    public class ExDateGridControl : CustomControls.BaseGridControl
    {
        public ExDateGridControl()
        {
            bindingSource.DataSource = typeof(ExDatesView);
            HideColumns("UID", "CustomerUID", "PolicyLineUID", "CustomerName");
        }

        public ExDatesView Selected()
        {
            return base.Selected<ExDatesView>();
        }

        public void ShowCustomerColumn()
        {
            var column = gridView.Columns.FirstOrDefault(c => c.FieldName == "CustomerName");
            if (column != null)
            {
                column.Visible = true;
                column.VisibleIndex = 0;
            }
        }

        public void ResetBindings()
        {
            // Passing false re-reads the rows but keeps the item type, so the columns stay as set.
            bindingSource.ResetBindings(false);
        }

        private void HideColumns(params string[] fieldNames)
        {
            // Builds a column for each property of the data source typed in the constructor, so
            // that typing must run first or no named column is found.
            gridView.PopulateColumns();
            foreach (var column in gridView.Columns.Where(c => fieldNames.Contains(c.FieldName)))
            {
                column.Visible = false;
            }
        }
    }
}
