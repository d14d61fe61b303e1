namespace SoldeLin.Policies.Controls
{
    /// <summary>
    /// Grid of the coverages of a risk or a policy term.
    /// </summary>
    public class CoveragesGridControl : CustomControls.BaseGridControl
    {
        public CoveragesGridControl()
        {
            foreach (var column in new[] { new[] { "CoverageCode", "Coverage" }, new[] { "Description", "Description" }, new[] { "Limit", "Limit" }, new[] { "Deductible", "Deductible" }, new[] { "Premium", "Premium" } })
                gridView.Columns.Add(new DevExpress.XtraGrid.Columns.GridColumn { FieldName = column[0], Caption = column[1], Name = "col" + column[0], Visible = true, VisibleIndex = gridView.Columns.Count });
            // Typed after the columns are set, or the grid would make a column of every property.
            bindingSource.DataSource = typeof(Entities.Risks.Coverage);
        }
    }
}
