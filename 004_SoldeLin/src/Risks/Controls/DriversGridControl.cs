namespace SoldeLin.Risks.Controls
{
    /// <summary>
    /// The customer's drivers; the checked ones drive the vehicle, each with its use code and percent.
    /// </summary>
    public class DriversGridControl : CustomControls.BaseGridControl
    {
        public DriversGridControl()
        {
            foreach (var column in new[] { new[] { "DisplayName", "Driver" }, new[] { "LicenseNumber", "License" }, new[] { "UseCode", "Use Code" }, new[] { "UsePercent", "Use %" } })
                gridView.Columns.Add(new DevExpress.XtraGrid.Columns.GridColumn { FieldName = column[0], Caption = column[1], Name = "col" + column[0], Visible = true, VisibleIndex = gridView.Columns.Count });
            // Typed after the columns are set, or the grid would make a column of every property.
            bindingSource.DataSource = typeof(Entities.DriversView);
            StartCheckSelection(gridView);
        }
    }
}
