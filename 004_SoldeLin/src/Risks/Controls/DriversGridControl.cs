namespace SoldeLin.Risks.Controls
{
    /// <summary>
    /// The customer's drivers; the checked ones drive the vehicle, each with its use code and percent.
    /// </summary>
    public class DriversGridControl : CustomControls.BaseGridControl
    {
        public DriversGridControl()
        {
            bindingSource.DataSource = typeof(Entities.DriversView);
            StartCheckSelection(gridView);
        }
    }
}
