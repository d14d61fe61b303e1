/*
 * View contract for the invoice editor; InvoiceEditPresenter.AddInstallments calls
 * UpdateLineItems.
 */
using CustomControls;

namespace SoldeLin.Accounting.Interfaces
{
    interface IInvoiceEditView : IBaseEditView
    {
        void UpdateLineItems();
    }
}
