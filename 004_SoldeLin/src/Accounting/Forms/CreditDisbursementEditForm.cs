/*
 * Edits one ledger transaction held by a presenter, created for a given customer through New. The
 * toolbar save and cancel go to the presenter. SetBindings ties the date, description, amount and
 * payment method editors to the presenter's CreditDisbursement.
 */
using System;
using System.Windows.Forms;
using CustomControls;
using Entities.Accounting;
using SoldeLin.Accounting.Classes;
using SoldeLin.Accounting.Interfaces;
using SystemShared;

namespace SoldeLin.Accounting.Forms
{
    /// <summary>
    /// Edits a credit disbursement: an amount of the customer's credit paid back, and how.
    /// </summary>
    public partial class CreditDisbursementEditForm : BaseEditForm, ICreditDisbursementEditView
    {
        public CreditDisbursementEditForm()
        {
            InitializeComponent();
            if (!CustomControlMethods.IsDesignerHosted(this))
            {
                Presenter = new CreditDisbursementEditPresenter(this);
                saveButtonItem.ItemClick += (s, e) => Presenter.Save();
                cancelButtonItem.ItemClick += (s, e) => Presenter.Cancel();
            }
        }

        /// <summary>
        /// Null if Presenter is not a CreditDisbursementEditPresenter; the constructor sets one
        /// outside the designer.
        /// </summary>
        private CreditDisbursementEditPresenter EditPresenter
        {
            get { return Presenter as CreditDisbursementEditPresenter; }
        }

        public void New(Guid customerUID)
        {
            DefaultNew(customerUID);
        }

        public override void SetBindings()
        {
            LedgerTransaction disbursement = EditPresenter.CreditDisbursement;
            // Clearing first lets SetBindings run again without binding a property twice.
            foreach (Control control in layoutPanel.Controls)
            {
                control.DataBindings.Clear();
            }
            // The payment method editor lists SystemTypes.PaymentMethods, shows each Description
            // and stores its Code in PaymentMethod.
            paymentMethodLookUpEdit.Properties.DataSource = SystemTypes.PaymentMethods;
            paymentMethodLookUpEdit.Properties.DisplayMember = "Description";
            paymentMethodLookUpEdit.Properties.ValueMember = "Code";
            // Each editor writes back on every property change, so the transaction holds the typed
            // values before Save runs.
            transactionDateEdit.DataBindings.Add("EditValue", disbursement, "TransactionDate", true, DataSourceUpdateMode.OnPropertyChanged);
            descriptionTextEdit.DataBindings.Add("EditValue", disbursement, "Description", true, DataSourceUpdateMode.OnPropertyChanged);
            amountSpinEdit.DataBindings.Add("EditValue", disbursement, "Amount", true, DataSourceUpdateMode.OnPropertyChanged);
            paymentMethodLookUpEdit.DataBindings.Add("EditValue", disbursement, "PaymentMethod", true, DataSourceUpdateMode.OnPropertyChanged);
        }
    }
}
