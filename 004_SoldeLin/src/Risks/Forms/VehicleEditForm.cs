/*
 * Edits one vehicle risk: its description, location, vehicle fields, drivers and coverages. A
 * RiskEditPresenter holds the risk and does the loading, saving and checks. New or Edit hands the
 * risk to the presenter. SetBindings binds the editors to it and shows the commercial or personal
 * vehicle panel by risk type. ValidateData checks the drivers before the base checks run. The New
 * Location button asks the presenter for a new location and reloads the address list on OK.
 */
using System;
using System.Windows.Forms;
using CustomControls;
using Entities.Risks.Interfaces;
using SoldeLin.Policies.Controls;
using SoldeLin.Risks.Classes;
using SoldeLin.Risks.Controls;
using SoldeLin.Risks.Interfaces;

namespace SoldeLin.Risks.Forms
{
    /// <summary>
    /// Edit window of a vehicle risk: the vehicle, its location and its drivers.
    /// </summary>
    public partial class VehicleEditForm : BaseEditForm, IVehicleEditView
    {
        public VehicleEditForm()
        {
            InitializeComponent();
            // At design time the presenter and the handlers are skipped. Only at run time are they
            // set up.
            if (!CustomControlMethods.IsDesignerHosted(this))
            {
                Presenter = new RiskEditPresenter(this);
                saveButtonItem.ItemClick += (s, e) => Presenter.Save();
                cancelButtonItem.ItemClick += (s, e) => Presenter.Cancel();
                newLocationButton.Text = "New Location";
                newLocationButton.Click += (s, e) => NewLocation();
            }
        }

        private RiskEditPresenter RiskEditPresenter
        {
            // This is null if Presenter is not a RiskEditPresenter, and every call made through it
            // would then throw.
            get { return Presenter as RiskEditPresenter; }
        }

        public VehicleEditControl VehicleEditControl { get { return vehicleEditControl; } }

        public PersonalVehicleEditControl PersonalVehicleEditControl { get { return personalVehicleEditControl; } }

        public DriversGridControl DriversGridControl { get { return driversGridControl; } }

        public CoveragesGridControl CoveragesGridControl { get { return coveragesGridControl; } }

        /// <summary>
        /// A new vehicle of the risk type under the parent (a policy term, or a customer through a
        /// DummyRiskParent).
        /// </summary>
        public void New(IRiskParent riskParent, Guid? vehicleUID, string riskType)
        {
            RiskEditPresenter.New(riskParent, riskType);
        }

        public void Edit(Entities.Risks.Risk risk)
        {
            RiskEditPresenter.Edit(risk);
        }

        public override void SetBindings()
        {
            var risk = RiskEditPresenter.Risk;
            // The address list is reloaded on each call. Items show DisplayAddress and store the
            // address UID into the risk's LocationUID.
            locationLookUpEdit.Properties.DataSource = RiskEditPresenter.GetLocationAddresses();
            locationLookUpEdit.Properties.DisplayMember = "DisplayAddress";
            locationLookUpEdit.Properties.ValueMember = "UID";
            // This clears the form's own bindings so SetBindings can run again. The editors inside
            // the two vehicle panels are rebound by their own DataSource assignment below.
            foreach (Control control in layoutPanel.Controls)
            {
                control.DataBindings.Clear();
            }
            descriptionTextEdit.DataBindings.Add("EditValue", risk, "Description", true, DataSourceUpdateMode.OnPropertyChanged);
            locationLookUpEdit.DataBindings.Add("EditValue", risk, "LocationUID", true, DataSourceUpdateMode.OnPropertyChanged);

            // Commercial vehicles (5VEH, a commercial customer's on the schedules) show the fleet fields;
            // the others the personal ones.
            bool commercial = risk.RiskType == "5VEH";
            // For example, RiskType "5VEH" shows the commercial panel, while "5veh" or any other
            // text shows the personal one, since the match is exact. Both panels still get the
            // same body types and the same Vehicle.
            vehicleEditControl.Visible = commercial;
            personalVehicleEditControl.Visible = !commercial;
            var bodyTypes = RiskEditPresenter.GetBodyTypeCodes();
            vehicleEditControl.BodyTypes = bodyTypes;
            personalVehicleEditControl.BodyTypes = bodyTypes;
            vehicleEditControl.DataSource = risk.Vehicle;
            personalVehicleEditControl.DataSource = risk.Vehicle;

            RiskEditPresenter.SetDrivers();
        }

        public override bool ValidateData()
        {
            // A failed driver check stops here with a warning, and the base checks are not run.
            if (!RiskEditPresenter.ValidateDrivers())
            {
                MessageBox.Show("Each checked driver needs a use code.", "Drivers", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }

            return base.ValidateData();
        }

        private void NewLocation()
        {
            // The list is reloaded only on OK. ReadValue then reads the risk's LocationUID into
            // the editor again so it matches against the new list. SetBindings must have run
            // first, because the EditValue binding is looked up by name.
            if (RiskEditPresenter.NewLocation() == DialogResult.OK)
            {
                locationLookUpEdit.Properties.DataSource = RiskEditPresenter.GetLocationAddresses();
                locationLookUpEdit.DataBindings["EditValue"].ReadValue();
            }
        }
    }
}
