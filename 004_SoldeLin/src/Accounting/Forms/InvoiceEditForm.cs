/*
 * Edits an invoice held by its presenter: the date, due date and description editors bind to the
 * presenter's Invoice, and the line items grid is rebound to Invoice.LineItems whenever that list
 * changes. Save and Cancel go to the presenter. Installments picked in the open-installments
 * dialog go to the presenter's AddInstallments, and Add Line appends a blank fee line straight to
 * the invoice.
 */
using System;
using System.Windows.Forms;
using CustomControls;
using Entities.Accounting;
using SoldeLin.Accounting.Classes;
using SoldeLin.Accounting.Interfaces;

namespace SoldeLin.Accounting.Forms
{
    /// <summary>
    /// Edits an invoice: its dates, description and line items, which may come from the customer's
    /// open installments.
    /// </summary>
    public partial class InvoiceEditForm : BaseEditForm, IInvoiceEditView
    {
        public InvoiceEditForm()
        {
            InitializeComponent();
            // Wiring is skipped in the designer, so no presenter is built and no data is touched
            // at design time.
            if (!CustomControlMethods.IsDesignerHosted(this))
            {
                Presenter = new InvoiceEditPresenter(this);
                saveButtonItem.ItemClick += (s, e) => Presenter.Save();
                cancelButtonItem.ItemClick += (s, e) => Presenter.Cancel();
                addInstallmentsButton.Click += (s, e) => EditPresenter.AddInstallments(FormManager.SelectOpenInstallments(EditPresenter.Invoice));
                addLineButton.Click += (s, e) => AddLine();
            }
        }

        private InvoiceEditPresenter EditPresenter
        {
            get { return Presenter as InvoiceEditPresenter; }
        }

        public void New(Guid customerUID)
        {
            DefaultNew(customerUID);
        }

        public void Edit(Guid uid)
        {
            DefaultEdit(uid);
        }

        public override void SetBindings()
        {
            LedgerTransaction invoice = EditPresenter.Invoice;
            // Old bindings are cleared first because binding the same property twice throws, which
            // lets SetBindings run again for another invoice.
            foreach (Control control in layoutPanel.Controls)
            {
                control.DataBindings.Clear();
            }
            transactionDateEdit.DataBindings.Add("EditValue", invoice, "TransactionDate", true, DataSourceUpdateMode.OnPropertyChanged);
            dueDateEdit.DataBindings.Add("EditValue", invoice, "DueDate", true, DataSourceUpdateMode.OnPropertyChanged);
            descriptionTextEdit.DataBindings.Add("EditValue", invoice, "Description", true, DataSourceUpdateMode.OnPropertyChanged);
            UpdateLineItems();
        }

        public void UpdateLineItems()
        {
            // Setting null first makes the grid re-read the list even though the same list
            // instance is assigned again.
            lineItemsGrid.DataSource = null;
            lineItemsGrid.DataSource = EditPresenter.Invoice.LineItems;
        }

        private void AddLine()
        {
            // Each new line gets its own UID and the FEE entry type; the grid is then rebound to
            // show it.
            EditPresenter.Invoice.LineItems.Add(new LedgerEntry { UID = Guid.NewGuid(), EntryType = "FEE" });
            UpdateLineItems();
        }
    }
}
