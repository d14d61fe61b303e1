/*
 * Edits one commercial driver financial-responsibility record (incident date, description and
 * amount) through a presenter that the constructor creates and wires to the save and cancel
 * buttons. New and Edit go through the base DefaultNew and DefaultEdit. SetBindings then clears
 * the layout panel's bindings and binds the three editors to the presenter's current record,
 * writing each change back at once.
 */
using System;
using System.Windows.Forms;
using CustomControls;
using SoldeLin.Drivers.Classes;
using SoldeLin.Drivers.Interfaces;

namespace SoldeLin.Drivers.Forms
{
    public partial class CommercialDriverResponsibilityEditForm : BaseEditForm, ICommercialDriverResponsibilityEditView
    {
        public CommercialDriverResponsibilityEditForm()
        {
            InitializeComponent();
            // Skipped in the designer, where no presenter is created and the buttons do nothing.
            if (!CustomControlMethods.IsDesignerHosted(this))
            {
                Presenter = new CommercialDriverResponsibilityEditPresenter(this);
                saveButtonItem.ItemClick += (s, e) => Presenter.Save();
                cancelButtonItem.ItemClick += (s, e) => Presenter.Cancel();
            }
        }

        private CommercialDriverResponsibilityEditPresenter EditPresenter
        {
            get { return Presenter as CommercialDriverResponsibilityEditPresenter; }
        }

        /// <summary>
        /// Starts a new record for the driver and returns its UID.
        /// </summary>
        public Guid New(Guid driverUID)
        {
            DefaultNew(driverUID);
            // Reads the UID from the record the presenter holds right after DefaultNew.
            return EditPresenter.CommercialDriverFinancialResponsibility.UID;
        }

        public void Edit(Guid uid)
        {
            DefaultEdit(uid);
        }

        public override void SetBindings()
        {
            var entity = EditPresenter.CommercialDriverFinancialResponsibility;
            // Clearing first lets SetBindings run again for another record, because adding a
            // second binding to the same property throws.
            foreach (Control control in layoutPanel.Controls)
            {
                control.DataBindings.Clear();
            }
            incidentDateEdit.DataBindings.Add("EditValue", entity, "IncidentDate", true, DataSourceUpdateMode.OnPropertyChanged);
            descriptionTextEdit.DataBindings.Add("EditValue", entity, "Description", true, DataSourceUpdateMode.OnPropertyChanged);
            amountSpinEdit.DataBindings.Add("EditValue", entity, "Amount", true, DataSourceUpdateMode.OnPropertyChanged);
        }
    }
}
