using DevExpress.XtraEditors;

namespace SoldeLin.Entity.Controls
{
    /// <summary>
    /// The bar of counts at the top of an entity's pane. UpdateManager.UpdateSummary refreshes
    /// every bar it holds.
    /// </summary>
    public class SummaryBarUserControl : XtraUserControl
    {
        public void UpdateSummary()
        {
            Refresh();
        }
    }
}
