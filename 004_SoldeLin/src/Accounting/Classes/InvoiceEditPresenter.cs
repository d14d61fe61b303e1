using CustomControls;
using SoldeLin.Accounting.Forms;
using SoldeLin.Accounting.Interfaces;
using SoldeLin.Core.Forms;
using SoldeLin.Core.Shared;
using Entities.Accounting;
using Proxies;
using SystemShared;

namespace SoldeLin.Accounting.Classes
{
    /// <summary>
    /// Presenter for an invoice ledger transaction.
    /// </summary>
    internal class InvoiceEditPresenter : BaseEditPresenter
    {
        #region Local Properties

        public LedgerTransaction Invoice
        {
            get
            {
                return _entity as LedgerTransaction;
            }
        }

        private IInvoiceEditView InvoiceEditView
        {
            get
            {
                return _view as IInvoiceEditView;
            }
        }
        #endregion

        #region Local Methods

        #region Save

        /// <summary>
        /// After saving, this window and other users' open tabs are notified of the invoice.
        /// </summary>
        private void SaveInvoice(object invoice)
        {
            ProxyManager.ThinDataServiceProxy.SaveInvoice(
                invoice,
                SystemGlobals.User.UID,
                true);

            LedgerTransaction ledgerTransaction = invoice as LedgerTransaction;

            //-- Make Sure Parent Form Updates Too
            UpdateManager.UpdateInvoice(ledgerTransaction.UID);

            //-- Notify other users to update open tabs
            Globals.MessageSwitchboard.SendMessage("INV", ledgerTransaction.UID, SystemGlobals.ApplicationUID, false);
        }

        #endregion

        #region Update

        protected override void UpdateView(string uidText)
        {
            if (HasView)
            {
                _view.DataState = DataState;
                // Caption shows the reference number and the customer name, or "Not Assigned" when
                // no customer is set.
                _view.BuildCaption(
                    Invoice.ReferenceNumber.ToString(),
                    "Invoice",
                    Invoice.Customer == null ? "Not Assigned" : Invoice.Customer.DisplayName);
            }

            base.UpdateView(uidText);
        }
        #endregion

        #endregion
    }
}
