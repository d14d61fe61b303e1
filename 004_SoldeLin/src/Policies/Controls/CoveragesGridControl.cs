namespace SoldeLin.Policies.Controls
{
    /// <summary>
    /// Grid of the coverages of a risk or a policy term.
    /// </summary>
    public class CoveragesGridControl : CustomControls.BaseGridControl
    {
        public CoveragesGridControl()
        {
            bindingSource.DataSource = typeof(Entities.Risks.Coverage);
        }
    }
}
