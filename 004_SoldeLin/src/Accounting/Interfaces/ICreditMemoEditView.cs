using CustomControls;

namespace SoldeLin.Accounting.Interfaces
{
    /// <summary>
    /// Credit memo view contract.
    /// </summary>
    interface ICreditMemoEditView : IBaseEditView
    {
    }
}
