/*
 * Edits a receipt held by its presenter: date and description bind to the receipt, and its
 * payments show in the grid through a BindingSource. The invoice lookup binds to InvoiceUID of the
 * payment current in that source, so picking a row moves the lookup to that payment. The lookup
 * offers only the customer's invoices that are neither voided nor paid in full.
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
    /// Edits a receipt: its payments, each applied to one of the customer's open invoices; it can
    /// save, or save and print.
    /// </summary>
    public partial class ReceiptEditForm : BaseEditForm, IReceiptEditView
    {
        /// <summary>
        /// Shared by the grid and the lookup; its current item is the payment the lookup edits.
        /// </summary>
        private readonly BindingSource _payments = new BindingSource();

        public ReceiptEditForm()
        {
            InitializeComponent();
            if (!CustomControlMethods.IsDesignerHosted(this))
            {
                Presenter = new ReceiptEditPresenter(this);
                saveButtonItem.ItemClick += (s, e) => Presenter.Save();
                cancelButtonItem.ItemClick += (s, e) => Presenter.Cancel();
                saveAndPrintButton.Click += (s, e) => EditPresenter.SaveAndPrint();
                // Added through the binding source, so the payment lands in receipt.Payments and
                // the grid shows it at once.
                addPaymentButton.Click += (s, e) => _payments.Add(new Payment { UID = Guid.NewGuid() });
            }
        }

        private ReceiptEditPresenter EditPresenter
        {
            get { return Presenter as ReceiptEditPresenter; }
        }

        public void New(Guid customerUID)
        {
            DefaultNew(customerUID);
        }

        /// <summary>
        /// The invoice box follows the payment selected in the grid.
        /// </summary>
        public override void SetBindings()
        {
            LedgerTransaction receipt = EditPresenter.Receipt;
            foreach (Control control in layoutPanel.Controls)
            {
                control.DataBindings.Clear();
            }
            invoiceLookUpEdit.Properties.DataSource = ProxyManager.ThinDataServiceProxy.GetInvoices(receipt.CustomerUID).Where(i => !i.Voided && !i.PaidInFull).ToList();
            invoiceLookUpEdit.Properties.DisplayMember = "ReferenceNumber";
            // The lookup shows ReferenceNumber but stores the invoice UID, which is what
            // Payment.InvoiceUID holds.
            invoiceLookUpEdit.Properties.ValueMember = "UID";
            transactionDateEdit.DataBindings.Add("EditValue", receipt, "TransactionDate", true, DataSourceUpdateMode.OnPropertyChanged);
            descriptionTextEdit.DataBindings.Add("EditValue", receipt, "Description", true, DataSourceUpdateMode.OnPropertyChanged);
            _payments.DataSource = receipt.Payments;
            paymentsGrid.DataSource = _payments;
            // Bound after _payments gets its data source, so the binding resolves InvoiceUID on
            // the payment type.
            invoiceLookUpEdit.DataBindings.Add("EditValue", _payments, "InvoiceUID", true, DataSourceUpdateMode.OnPropertyChanged);
        }
    }
}
