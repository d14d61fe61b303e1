namespace SoldeLin.Interests.Controls
{
    /// <summary>
    /// The additional interests (lienholders, loss payees) on a risk.
    /// </summary>
    public class InterestGridControl : CustomControls.BaseGridControl
    {
        public InterestGridControl()
        {
            bindingSource.DataSource = typeof(Entities.Interest);
        }
    }
}
