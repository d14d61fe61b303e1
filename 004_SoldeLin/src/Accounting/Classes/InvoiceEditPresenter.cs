/*
 * Edit presenter for invoices held as LedgerTransaction. The constructor supplies delegates to
 * create an invoice for a customer UID, load one by UID and save one. A save also asks
 * UpdateManager to refresh the invoice elsewhere in this application and sends an INV message with
 * the invoice UID through the message switchboard. AddInstallments turns chosen open installments
 * into premium line items and then has the IInvoiceEditView redraw its lines. UpdateView captions
 * the view with reference number and customer.
 */
using CustomControls;
using SoldeLin.Accounting.Forms;
using SoldeLin.Accounting.Interfaces;
using SoldeLin.Core.Forms;
using SoldeLin.Core.Shared;
using Entities.Accounting;
using Proxies;
using SystemShared;
using Entities;
using System;
using System.Collections.Generic;

namespace SoldeLin.Accounting.Classes
{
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

        public InvoiceEditPresenter(IInvoiceEditView view)
        {
            _view = view;
            SplashScreenManager = UpdateManager.SplashScreenManager;
            NewMethod = customerUID => ProxyManager.ThinDataServiceProxy.NewInvoice(customerUID);
            SelectMethod = uid => ProxyManager.ThinDataServiceProxy.GetInvoice(uid);
            SaveMethod = SaveInvoice;
        }

        #region Local Methods

        #region Save

        private void SaveInvoice(object invoice)
        {
            ProxyManager.ThinDataServiceProxy.SaveInvoice(
                invoice,
                SystemGlobals.User.UID,
                true);

            // The delegate receives object, which must be a LedgerTransaction, because its UID is
            // read without a null check.
            LedgerTransaction ledgerTransaction = invoice as LedgerTransaction;

            //-- Make Sure Parent Form Updates Too
            UpdateManager.UpdateInvoice(ledgerTransaction.UID);

            //-- Notify other users to update open tabs
            Globals.MessageSwitchboard.SendMessage("INV", ledgerTransaction.UID, SystemGlobals.ApplicationUID, false);
        }

        #endregion

        #region Line Items

        /// <summary>
        /// Each chosen open installment that the invoice does not bill yet becomes a premium line
        /// of the installment's unbilled balance.
        /// </summary>
        public void AddInstallments(List<Guid> installmentUIDs)
        {
            // Fetches the customer's open installments and filters them by the chosen UIDs, so a
            // UID that is not among this customer's open installments adds nothing.
            foreach (OpenInstallment installment in ProxyManager.ThinDataServiceProxy.GetOpenInstallments(Invoice.CustomerUID))
            {
                // Calling again with the same UIDs adds no duplicates, because installments
                // already on the invoice are skipped.
                if (installmentUIDs.Contains(installment.UID) && !Invoice.LineItems.Exists(l => l.InstallmentUID == installment.UID))
                {
                    // The amount is the installment's Balance, and the description reads as the
                    // policy number followed by "installment due" and the due date in MM/dd/yyyy
                    // form.
                    Invoice.LineItems.Add(new LedgerEntry
                    {
                        UID = Guid.NewGuid(),
                        EntryType = "PREM",
                        InstallmentUID = installment.UID,
                        Description = string.Format("{0} installment due {1:MM/dd/yyyy}", installment.PolicyNumber, installment.DueDate),
                        Amount = installment.Balance
                    });
                }
            }

            // Runs once after the loop, even when no line was added.
            InvoiceEditView.UpdateLineItems();
        }

        #endregion

        #region Update

        protected override void UpdateView(string uidText)
        {
            if (HasView)
            {
                _view.DataState = DataState;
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
