/*
 * Lets a user edit a commission transaction and its entries through a presenter that owns the data
 * and the saving. The constructor connects the buttons to presenter calls. SetBindings ties the
 * carrier, year, month and description editors and the entries grid to the presenter's
 * CommissionTransaction. The toolbar save and the in-progress button both save in progress. Only
 * the finalize button takes ValidateData down the path that rejects entries with no policy term.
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
    /// Edits a carrier's monthly commission sheet: its entries, matched to policies. It saves in
    /// progress at any time; it finalizes only once every entry is matched to a policy term.
    /// </summary>
    public partial class CommissionEditForm : BaseEditForm, ICommissionEditView
    {
        public CommissionEditForm()
        {
            InitializeComponent();
            // Wiring is skipped when the designer hosts the form, so no presenter is built and no
            // handlers are attached at design time.
            if (!CustomControlMethods.IsDesignerHosted(this))
            {
                Presenter = new CommissionEditPresenter(this);
                saveButtonItem.ItemClick += (s, e) => EditPresenter.SaveInProgress();
                cancelButtonItem.ItemClick += (s, e) => Presenter.Cancel();
                saveInProgressButton.Click += (s, e) => EditPresenter.SaveInProgress();
                saveAndFinalizeButton.Click += (s, e) => EditPresenter.SaveAndFinalize();
                // The grid shows the transaction's entry collection directly, so each action that
                // adds or changes entries outside the grid is followed by RefreshDataSource to
                // redraw it.
                addEntryButton.Click += (s, e) => { AddEntry(); entriesGrid.RefreshDataSource(); };
                matchButton.Click += (s, e) => { EditPresenter.MatchTransaction(); entriesGrid.RefreshDataSource(); };
                refreshProducersButton.Click += (s, e) => { EditPresenter.RefreshProducers(); entriesGrid.RefreshDataSource(); };
            }
        }

        private CommissionEditPresenter EditPresenter
        {
            get { return Presenter as CommissionEditPresenter; }
        }

        public void New()
        {
            DefaultNew(Guid.Empty);
        }

        public void Edit(Guid uid)
        {
            DefaultEdit(uid);
        }

        /// <summary>
        /// A typed entry is read as an imported row: the Policy # column is the import's number, matched on the carrier.
        /// </summary>
        private void AddEntry()
        {
            CommissionTransaction transaction = EditPresenter.CommissionTransaction;
            // Numbers follow the current count: with 3 entries, the new one gets SequenceNumber 4.
            transaction.AddCommissionEntry(new CommissionEntry { UID = Guid.NewGuid(), SequenceNumber = transaction.CommissionEntries.Count + 1, IsCustomImport = true, TransactionDate = DateTime.Today });
        }

        public override void SetBindings()
        {
            CommissionTransaction transaction = EditPresenter.CommissionTransaction;
            // Bindings are cleared first so that a repeated call does not add a second binding to
            // the same property, which WinForms rejects.
            foreach (Control control in layoutPanel.Controls)
            {
                control.DataBindings.Clear();
            }
            carrierLookUpEdit.Properties.DataSource = ProxyManager.ThinDataServiceProxy.GetCarriersView(false);
            carrierLookUpEdit.Properties.DisplayMember = "DisplayName";
            carrierLookUpEdit.Properties.ValueMember = "UID";
            // OnPropertyChanged writes each edit into the transaction at once, not only when the
            // editor loses focus.
            carrierLookUpEdit.DataBindings.Add("EditValue", transaction, "CarrierUID", true, DataSourceUpdateMode.OnPropertyChanged);
            yearSpinEdit.DataBindings.Add("EditValue", transaction, "Year", true, DataSourceUpdateMode.OnPropertyChanged);
            monthSpinEdit.DataBindings.Add("EditValue", transaction, "MonthNumber", true, DataSourceUpdateMode.OnPropertyChanged);
            descriptionTextEdit.DataBindings.Add("EditValue", transaction, "Description", true, DataSourceUpdateMode.OnPropertyChanged);
            entriesGrid.DataSource = transaction.CommissionEntries;
        }

        /// <summary>
        /// An in-progress save takes the sheet as it is; finalizing needs every entry matched to a
        /// policy term.
        /// </summary>
        public override bool ValidateData()
        {
            if (!base.ValidateData())
                return false;

            // While the presenter reports InProgress, the sheet is accepted even with unmatched
            // entries.
            if (EditPresenter.InProgress)
                return true;

            // An empty PolicyTermUID marks an entry not yet matched, and only the first such entry
            // is reported.
            CommissionEntry unmatched = EditPresenter.CommissionTransaction.CommissionEntries.FirstOrDefault(e => e.PolicyTermUID == Guid.Empty);
            // The message is shown only on a visible form; a hidden form still fails validation,
            // just without a message.
            if (unmatched != null && Visible)
            {
                MessageBox.Show(this, string.Format("Entry {0} is not matched to a policy term.", unmatched.SequenceNumber), "Commission Sheet", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }

            return unmatched == null;
        }
    }
}
