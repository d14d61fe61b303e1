/*
 * Edits one credit memo ledger transaction held by a presenter, created for a customer through
 * New. Save and cancel go to the presenter. SetBindings ties the date, description, amount and
 * applied invoice editors to the presenter's CreditMemo.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using CustomControls;
using Entities.Accounting;
using Proxies;
using SoldeLin.Accounting.Classes;
using SoldeLin.Accounting.Interfaces;

namespace SoldeLin.Accounting.Forms
{
    /// <summary>
    /// Edits a credit memo: an amount credited to the customer, applied to one of the open invoices
    /// or left on account.
    /// </summary>
    public partial class CreditMemoEditForm : BaseEditForm, ICreditMemoEditView
    {
        public CreditMemoEditForm()
        {
            InitializeComponent();
            if (!CustomControlMethods.IsDesignerHosted(this))
            {
                Presenter = new CreditMemoEditPresenter(this);
                saveButtonItem.ItemClick += (s, e) => Presenter.Save();
                cancelButtonItem.ItemClick += (s, e) => Presenter.Cancel();
            }
        }

        private CreditMemoEditPresenter EditPresenter
        {
            get { return Presenter as CreditMemoEditPresenter; }
        }

        public void New(Guid customerUID)
        {
            DefaultNew(customerUID);
        }

        public override void SetBindings()
        {
            LedgerTransaction creditMemo = EditPresenter.CreditMemo;
            // Bindings are cleared so that a repeated SetBindings does not bind a property twice.
            foreach (Control control in layoutPanel.Controls)
            {
                control.DataBindings.Clear();
            }
            // Only the customer's invoices that are neither voided nor paid in full are offered:
            // with invoice A open, B voided and C paid, only A appears. The list is fetched from
            // the service on each call.
            invoiceLookUpEdit.Properties.DataSource = ProxyManager.ThinDataServiceProxy.GetInvoices(creditMemo.CustomerUID).Where(i => !i.Voided && !i.PaidInFull).ToList();
            invoiceLookUpEdit.Properties.DisplayMember = "ReferenceNumber";
            invoiceLookUpEdit.Properties.ValueMember = "UID";
            transactionDateEdit.DataBindings.Add("EditValue", creditMemo, "TransactionDate", true, DataSourceUpdateMode.OnPropertyChanged);
            descriptionTextEdit.DataBindings.Add("EditValue", creditMemo, "Description", true, DataSourceUpdateMode.OnPropertyChanged);
            amountSpinEdit.DataBindings.Add("EditValue", creditMemo, "Amount", true, DataSourceUpdateMode.OnPropertyChanged);
            // The chosen invoice's UID is stored in AppliedToUID, while its ReferenceNumber is
            // what the user sees.
            invoiceLookUpEdit.DataBindings.Add("EditValue", creditMemo, "AppliedToUID", true, DataSourceUpdateMode.OnPropertyChanged);
        }
    }
}
