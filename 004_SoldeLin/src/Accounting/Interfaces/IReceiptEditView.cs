using CustomControls;

namespace SoldeLin.Accounting.Interfaces
{
    /// <summary>
    /// Receipt view contract.
    /// </summary>
    interface IReceiptEditView : IBaseEditView
    {
    }
}
