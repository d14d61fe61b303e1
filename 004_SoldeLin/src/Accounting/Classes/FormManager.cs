/*
 * Static entry points that open accounting windows. Each New or Edit method builds a form, gives
 * it the shared FormManagerControl from UpdateManager and the caller's refresh callback, calls the
 * form's New or Edit, shows it without blocking and returns true. SelectOpenInstallments instead
 * runs a modal picker over an invoice's open installments and returns the chosen UIDs.
 * ShowCommissionSheet renders a commission transaction view into an HTML window with the
 * commission template.
 */
using CustomControls;
using Common;
using Constants = Common.Constants;
using DevExpress.XtraWaitForm;
using Entities.Accounting;
using SoldeLin.Accounting.Forms;
using SoldeLin.Core.Forms;
using SoldeLin.Core.Shared;
using IMSHtml;
using System;
using System.Collections.Generic;

namespace SoldeLin.Accounting.Classes
{
    public static class FormManager
    {
        #region Local Properties

        /// <summary>
        /// Read on every access, so a form gets whatever control UpdateManager holds at the moment
        /// it is opened.
        /// </summary>
        public static FormManagerControl FMC
        {
            get
            {
                return UpdateManager.FMC;
            }
        }

        #endregion

        #region Commission Sheet

        public static bool NewCommissionSheet(Constants.RefreshCallbackDelegate refreshMethod)
        {
            CommissionEditForm commissionEditForm = new CommissionEditForm();
            commissionEditForm.FMC = FMC;
            commissionEditForm.RefreshCallbackMethod = refreshMethod;
            // FMC and the callback are assigned before New, so they are already set if New uses
            // them. The same order holds in every method here.
            commissionEditForm.New();

            commissionEditForm.Show();

            // Always true; the return value carries no failure information.
            return true;
        }

        public static bool EditCommissionSheet(Guid commissionUID, Constants.RefreshCallbackDelegate refreshMethod)
        {
            CommissionEditForm commissionEditForm = new CommissionEditForm();
            commissionEditForm.FMC = FMC;
            commissionEditForm.RefreshCallbackMethod = refreshMethod;
            commissionEditForm.Edit(commissionUID);

            commissionEditForm.Show();

            return true;
        }
        #endregion

        #region Invoice

        public static bool NewInvoice(Guid customerUID, Constants.RefreshCallbackDelegate refreshMethod)
        {
            InvoiceEditForm ief = new InvoiceEditForm();
            ief.FMC = FMC;
            ief.RefreshCallbackMethod = refreshMethod;
            ief.New(customerUID);

            ief.Show();

            return true;
        }

        /// <summary>
        /// refreshMethod defaults to null, so an invoice can be opened without a refresh callback.
        /// </summary>
        public static bool EditInvoice(Guid invoiceUID, Constants.RefreshCallbackDelegate refreshMethod = null)
        {
            InvoiceEditForm ief = new InvoiceEditForm();
            ief.FMC = FMC;
            ief.RefreshCallbackMethod = refreshMethod;
            ief.Edit(invoiceUID);

            ief.Show();

            return true;
        }

        public static List<Guid> SelectOpenInstallments(LedgerTransaction invoice)
        {
            OpenInstallmentsSelectionForm oisf = new OpenInstallmentsSelectionForm();
            // Starts empty, so a dialog closed without OK returns an empty list, never null.
            List<Guid> selectedInstallments = new List<Guid>(); ;
            oisf.GetOpenInstallments(invoice);
            // The selection is read only on an OK result.
            if (oisf.ShowDialog(false) == System.Windows.Forms.DialogResult.OK)
                selectedInstallments = oisf.GetSelectedInstallments();
            // The selection has already been copied out before the form is disposed.
            oisf.Dispose();

            return selectedInstallments;
        }

        #endregion

        #region Receipt

        public static bool NewReceipt(Guid customerUID, Constants.RefreshCallbackDelegate refreshMethod)
        {
            ReceiptEditForm ref1 = new ReceiptEditForm();
            ref1.FMC = FMC;
            ref1.RefreshCallbackMethod = refreshMethod;
            ref1.New(customerUID);

            ref1.Show();

            return true;
        }

        #endregion

        #region Credit Memo

        public static bool NewCreditMemo(Guid customerUID, Constants.RefreshCallbackDelegate refreshMethod)
        {
            CreditMemoEditForm cmef = new CreditMemoEditForm();
            cmef.FMC = FMC;
            cmef.RefreshCallbackMethod = refreshMethod;
            cmef.New(customerUID);

            cmef.Show();

            return true;
        }

        #endregion

        #region Credit Disbursement

        public static bool NewCreditDisbursement(Guid customerUID, Constants.RefreshCallbackDelegate refreshMethod)
        {
            CreditDisbursementEditForm cdef = new CreditDisbursementEditForm();
            cdef.FMC = FMC;
            cdef.RefreshCallbackMethod = refreshMethod;
            cdef.New(customerUID);

            cdef.Show();

            return true;
        }

        #endregion

        #region Show Commission Sheet

        public static void ShowCommissionSheet(Guid commissionTransactionUID)
        {
            // The wait form covers both the service fetch and the HTML rendering. It is closed
            // before Show so it does not sit over the new window.
            UpdateManager.ShowWaitForm("Loading Commission Sheet", ShowFormOnTopMode.AboveAll);

            HtmlDisplayForm hdf = new HtmlDisplayForm();
            // The transaction view from the service and the commission HTML template from
            // ResourceAccessor go to Display together.
            hdf.Display(Proxies.ProxyManager.ThinDataServiceProxy.GetCommissionTransactionsView(commissionTransactionUID), ResourceAccessor.CommissionHTML());
            hdf.FMC = FMC;
            hdf.Text = "Commission Sheet";

            UpdateManager.CloseWaitForm();

            hdf.Show();
        }

        #endregion
    }
}
