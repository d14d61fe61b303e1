using CustomControls;

namespace SoldeLin.Accounting.Interfaces
{
    /// <summary>
    /// Commission sheet view contract; the presenter asks it to validate the entries before finalizing.
    /// </summary>
    interface ICommissionEditView : IBaseEditView
    {
    }
}
