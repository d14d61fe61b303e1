namespace SoldeLin.Risks.Controls
{
    /// <summary>
    /// The losses reported on a risk.
    /// </summary>
    public class LossHistoryGridControl : CustomControls.BaseGridControl
    {
        public LossHistoryGridControl()
        {
            bindingSource.DataSource = typeof(Entities.Risks.Coverage);
        }
    }
}
