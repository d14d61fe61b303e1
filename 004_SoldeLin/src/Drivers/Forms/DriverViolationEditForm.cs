/*
 * Edits one driver violation (date, type, description and points) through a
 * DriverViolationEditPresenter, which the constructor creates and wires to the save and cancel
 * buttons. New and Edit go through the base DefaultNew and DefaultEdit. SetBindings fills the
 * violation-type list, clears the layout panel's bindings, and binds the four editors to the
 * presenter's current record, writing each change back at once.
 */
using System;
using System.Windows.Forms;
using CustomControls;
using SoldeLin.Drivers.Classes;
using SoldeLin.Drivers.Interfaces;

namespace SoldeLin.Drivers.Forms
{
    public partial class DriverViolationEditForm : BaseEditForm, IDriverViolationEditView
    {
        public DriverViolationEditForm()
        {
            InitializeComponent();
            // Skipped in the designer, where no presenter is created and the buttons do nothing.
            if (!CustomControlMethods.IsDesignerHosted(this))
            {
                Presenter = new DriverViolationEditPresenter(this);
                saveButtonItem.ItemClick += (s, e) => Presenter.Save();
                cancelButtonItem.ItemClick += (s, e) => Presenter.Cancel();
            }
        }

        private DriverViolationEditPresenter EditPresenter
        {
            get { return Presenter as DriverViolationEditPresenter; }
        }

        /// <summary>
        /// Starts a new record for the driver and returns its UID.
        /// </summary>
        public Guid New(Guid driverUID)
        {
            DefaultNew(driverUID);
            // Reads the UID from the record the presenter holds right after DefaultNew.
            return EditPresenter.DriverViolation.UID;
        }

        public void Edit(Guid uid)
        {
            DefaultEdit(uid);
        }

        public override void SetBindings()
        {
            var entity = EditPresenter.DriverViolation;
            // The type list is set again on each SetBindings. ViolationType receives the selected
            // Code, not the Description.
            violationTypeLookUpEdit.Properties.DataSource = SystemShared.SystemTypes.DriverViolationTypes;
            violationTypeLookUpEdit.Properties.DisplayMember = "Description";
            violationTypeLookUpEdit.Properties.ValueMember = "Code";
            // Clearing first lets SetBindings run again, because adding a second binding to the
            // same property throws.
            foreach (Control control in layoutPanel.Controls)
            {
                control.DataBindings.Clear();
            }
            violationDateEdit.DataBindings.Add("EditValue", entity, "ViolationDate", true, DataSourceUpdateMode.OnPropertyChanged);
            violationTypeLookUpEdit.DataBindings.Add("EditValue", entity, "ViolationType", true, DataSourceUpdateMode.OnPropertyChanged);
            descriptionTextEdit.DataBindings.Add("EditValue", entity, "Description", true, DataSourceUpdateMode.OnPropertyChanged);
            pointsSpinEdit.DataBindings.Add("EditValue", entity, "Points", true, DataSourceUpdateMode.OnPropertyChanged);
        }
    }
}
