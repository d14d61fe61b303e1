/*
 * Edit presenter for receipts held as LedgerTransaction. A new receipt comes from the thin data
 * service for a customer and gets one empty Payment. Saving calls the service, asks UpdateManager
 * to refresh the receipt and sends a RECPT message. SaveAndPrint swaps the save delegate so the
 * same save is followed by printing. Printing builds the Receipt report from the service's
 * receipts view; only if the print dialog returns OK does it record print dates and a PRINT
 * activity for the customer.
 */
using CustomControls;
using DevExpress.XtraReports.UI;
using Entities.Accounting;
using SoldeLin.Accounting.Forms;
using SoldeLin.Accounting.Interfaces;
using SoldeLin.Core.Forms;
using SoldeLin.Core.Shared;
using Proxies;
using SystemShared;
using System;
using System.Collections.Generic;

namespace SoldeLin.Accounting.Classes
{
    internal class ReceiptEditPresenter : BaseEditPresenter
    {
        #region Local Properties

        public LedgerTransaction Receipt
        {
            get
            {
                return _entity as LedgerTransaction;
            }
        }

        private IReceiptEditView ReceiptEditView
        {
            get
            {
                return _view as IReceiptEditView;
            }
        }

        #endregion

        public ReceiptEditPresenter(IReceiptEditView view)
        {
            _view = view;
            SplashScreenManager = UpdateManager.SplashScreenManager;
            NewMethod = customerUID => NewReceipt(customerUID);
            SaveMethod = SaveReceipt;
        }

        #region Local Methods

        #region Save

        /// <summary>
        /// Returns null when the service has no view for the current receipt, and Print then does
        /// nothing.
        /// </summary>
        private XtraReport GetReceiptReport()
        {
            var view = ProxyManager.ThinDataServiceProxy.GetReceiptsView(Receipt.UID);
            if (view == null) return null;

            var report = new SoldeLin.Accounting.Reports.Receipt();
            // The report is bound to a list holding just this receipt's view.
            report.DataSource = new List<LedgerTransactionsView> { view };

            return report;
        }


        private void Print()
        {
            var report = GetReceiptReport();
            if (report == null) return;
            if (report.PrintDialog() == System.Windows.Forms.DialogResult.OK)
            {
                // Print dates and the activity are recorded only after the user confirms the print
                // dialog, not when it is cancelled.
                ProxyManager.ThinDataServiceProxy.UpdatePrintDates(Receipt.UID);

                LedgerTransaction transaction = Receipt;
                ProxyManager.ThinDataServiceProxy.AddActivity(Receipt.CustomerUID, SystemGlobals.User.UID, "RECPT", "PRINT", transaction.UID, transaction.UID, null);
            }
        }

        private void SaveReceipt(object receipt)
        {
            ProxyManager.ThinDataServiceProxy.SaveReceipt(
                receipt,
                SystemGlobals.User.UID,
                true);

            LedgerTransaction ledgerTransaction = receipt as LedgerTransaction;

            //-- Make Sure Parent Form Updates Too
            UpdateManager.UpdateReceipt(ledgerTransaction.UID);

            //-- Notify other users to update open tabs
            Globals.MessageSwitchboard.SendMessage("RECPT", ledgerTransaction.UID, SystemGlobals.ApplicationUID, false);
        }

        public void SaveAndPrint()
        {
            // The swap is not undone here, so SaveMethod remains SaveAndPrintReceipt for any later
            // Save on this presenter.
            SaveMethod = SaveAndPrintReceipt;
            Save();
        }

        private void SaveAndPrintReceipt(Object receipt)
        {
            // The save comes first because the report is read back from the service by the
            // receipt's UID.
            SaveReceipt(receipt);
            Print();
        }
        #endregion

        #region Receipt Methods

        private LedgerTransaction NewReceipt(Guid customerUID)
        {
            LedgerTransaction ledgerTransaction = ProxyManager.ThinDataServiceProxy.NewReceipt(customerUID);
            // Every new receipt starts with exactly one Payment that has a fresh UID.
            ledgerTransaction.Payments.Add(new Payment() { UID = Guid.NewGuid() });

            return ledgerTransaction;
        }

        #endregion

        #region Update

        protected override void UpdateView(string uidText)
        {
            if (HasView)
            {
                _view.DataState = DataState;
                _view.BuildCaption(
                    Receipt.ReferenceNumber.ToString(),
                    "Receipt",
                    Receipt.Customer == null ? "Not Assigned" : Receipt.Customer.DisplayName);
            }

            base.UpdateView(uidText);
        }
        #endregion

        #endregion
    }
}
