using CustomControls;

namespace SoldeLin.Accounting.Interfaces
{
    /// <summary>
    /// Credit disbursement view contract.
    /// </summary>
    interface ICreditDisbursementEditView : IBaseEditView
    {
    }
}
