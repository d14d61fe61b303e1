/*
 * Drives the editing of one risk and its vehicle for a risk view, tracking whether the risk is new
 * or being edited and choosing how it is saved. New and Edit set SaveMethod: DummySave only copies
 * the checked driver rows into the vehicle, while RealSave, chosen for a DummyRiskParent, also
 * sends data to the data service. Edit keeps a clone so that Cancel can restore an edited risk,
 * and Cancel on a new risk removes it from its parent. The driver methods read the grid through
 * IVehicleEditView.
 */
using CustomControls;
using Entities;
using Entities.Risks;
using Entities.Risks.Interfaces;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace SoldeLin.Risks.Classes {
    public class RiskEditPresenter : BaseEditPresenter {
        /// <summary>
        /// A typed view of the base class's _entity; the getter is null when the entity is not a
        /// Risk.
        /// </summary>
        public Entities.Risks.Risk Risk {
            get {
                return _entity as Entities.Risks.Risk;
            }
            set {
                _entity = value;
            }
        }

        /// <summary>
        /// All three views cast the same _view, and each one is null when the view lacks that
        /// interface.
        /// </summary>
        private Interfaces.IRiskEditView RiskEditView {
            get {
                return _view as SoldeLin.Risks.Interfaces.IRiskEditView;
            }
        }

        private Interfaces.IVehicleEditView VehicleEditView {
            get {
                return _view as SoldeLin.Risks.Interfaces.IVehicleEditView;
            }
        }

        private Interfaces.IDwellingEditView DwellingEditView {
            get {
                return _view as SoldeLin.Risks.Interfaces.IDwellingEditView;
            }
        }

        /// <summary>
        /// Set in Edit only for parents that are not a DummyRiskParent; when it is null, Cancel
        /// restores nothing.
        /// </summary>
        private Risk OriginalRisk { get; set; }

        public RiskEditPresenter(Interfaces.IRiskEditView view) {
            this._view = view;
            this.SplashScreenManager = Core.Shared.UpdateManager.SplashScreenManager;
        }

        /// <summary>
        /// Copies the checked drivers into Risk.Vehicle and sends nothing to the data service.
        /// </summary>
        public void DummySave(object risk) {
            UpdateDrivers();
        }

        /// <summary>
        /// A PolicyTerm parent saves all of its risks in one call, while a DummyRiskParent saves
        /// only this risk. Under any other parent nothing is saved, and the drivers are not copied
        /// either.
        /// </summary>
        public void RealSave(object risk) {
            PolicyTerm policyTerm = (risk as Risk).RiskParent as Entities.PolicyTerm;
            if (policyTerm != null) {
                UpdateDrivers();
                Proxies.ProxyManager.ThinDataServiceProxy.SavePolicyTermRisks(policyTerm);
            }
            else if ((risk as Risk).RiskParent is Classes.DummyRiskParent) {
                UpdateDrivers();
                Proxies.ProxyManager.ThinDataServiceProxy.SaveRisk(risk as Risk);
            }
        }

        /// <summary>
        /// A new risk gets a fresh UID and an empty Vehicle, so the driver methods can use
        /// Risk.Vehicle at once.
        /// </summary>
        private Risk NewUnitAtRisk(string riskType) {
            Risk risk = new Risk {
                UID = Guid.NewGuid(),
                RiskType = riskType,
                Vehicle = new Vehicle()
            };

            return risk;
        }

        public void New(IRiskParent riskParent, string riskType) {
            SaveMethod = DummySave;
            Risk risk = NewUnitAtRisk(riskType);

            // The risk joins the parent's list before the parent type is checked. RiskParent is
            // assigned below only for a dummy parent.
            riskParent.Risks.Add(risk);

            if (riskParent is Classes.DummyRiskParent) {
                SaveMethod = RealSave;
                risk.RiskParent = riskParent;
            }

            _entity = risk;
            // Cancel reads this state to decide between removing the risk and restoring it, and
            // UpdateView passes it to the view.
            DataState = CustomControls.Constants.DataState.New;
            UpdateView("New");
        }

        public void Edit(Risk risk) {
            SaveMethod = DummySave;
            if (risk.RiskParent is Classes.DummyRiskParent) {
                SaveMethod = RealSave;
                OriginalRisk = null;
            }
            else {
                // This snapshot is taken before any change is made, and Cancel copies back its
                // Vehicle, Description and change-tracker state.
                OriginalRisk = Entities.Classes.Clonehelper.Clone<Risk>(risk);
            }

            _entity = risk;
            DataState = CustomControls.Constants.DataState.Edit;
            UpdateView(risk.UID.ToString());
        }

        public override void Cancel() {
            CleanupOnCancel();

            base.Cancel();
        }

        private void CleanupOnCancel() {
            // A risk added in this session is taken off its parent instead of restored. Otherwise
            // tracking stops, and the clone's values are copied back only when a clone exists.
            if (DataState == CustomControls.Constants.DataState.New) {
                Risk.RiskParent.RemoveRisk(Risk);
            }
            else {
                Risk.StopTracking();
                Risk.Vehicle.StopTracking();
                if (OriginalRisk != null) {
                    // The clone's Vehicle object replaces the edited one. Other properties, such
                    // as LocationUID, keep their edited values.
                    Risk.Vehicle = OriginalRisk.Vehicle;
                    Risk.Description = OriginalRisk.Description;
                    Risk.ChangeTracker.State = OriginalRisk.ChangeTracker.State;
                }
            }
        }

        protected override void UpdateView(string uidText) {
            if (HasView) {
                _view.DataState = DataState;
                // The caption is built from the risk's Description.
                _view.BuildCaption(Risk.Description, "Risk", "");
            }

            base.UpdateView(uidText);
        }

        public List<Entities.AddressesView> GetLocationAddresses() {
            // The lookup uses the parent's CustomerUID, so for a dummy parent it is the customer
            // ID given to FormManager.
            return Proxies.ProxyManager.ThinDataServiceProxy.GetAddresses(Risk.RiskParent.CustomerUID);
        }

        public DialogResult NewLocation() {
            Contacts.Forms.AddressEditForm form = new Contacts.Forms.AddressEditForm();
            form.New(Risk.RiskParent.CustomerUID);
            DialogResult result = form.ShowDialog(false);
            // Only an OK result links the new address to the risk; the form is disposed in both
            // cases.
            if (result == DialogResult.OK) {
                Risk.LocationUID = form.Address.UID;
            }

            form.Dispose();
            return result;
        }

        public List<Entities.Item> GetCustomerRiskParents() {
            return Proxies.ProxyManager.ThinDataServiceProxy.GetCustomerRiskParents(Risk.RiskParent.CustomerUID);
        }

        public IEnumerable<Entities.AL3VehicleBodyTypeCodesView> GetBodyTypeCodes() {
            // Body codes are filtered by AL3ReferenceID according to the risk type. Any type other
            // than the two listed returns null, so callers must allow for null.
            switch (Risk.RiskType) {
                case "5VEH":
                    return SystemShared.SystemTypes.AL3VehicleBodyTypeCodes.Where(b => b.AL3ReferenceID == "BODCD");

                case "5CAR":
                    return SystemShared.SystemTypes.AL3VehicleBodyTypeCodes.Where(b => b.AL3ReferenceID == "CBDCD");

                default:
                    return null;
            }
        }

        /// <summary>
        /// Returns false at the first checked row that lacks a UseCode. With no rows checked, it
        /// returns true.
        /// </summary>
        public bool ValidateDrivers() {
            for (int i=0; i<VehicleEditView.DriversGridControl.CheckedRows.SelectedCount; i++) {
                if (string.IsNullOrEmpty(((VehicleEditView.DriversGridControl.CheckedRows.GetSelectedRow(i) as Entities.DriversView).UseCode))) {
                    return false;
                }
            }

            return true;
        }

        public void SetDrivers() {
            // Every driver of the customer is loaded, and the rows whose DriverUID matches a
            // vehicle driver are checked. Each matched row then receives the stored UseCode and
            // UsePercent. A vehicle driver with no matching row is skipped.
            List<Entities.DriversView> drivers = Proxies.ProxyManager.ThinDataServiceProxy.GetDrivers(Risk.RiskParent.CustomerUID);
            VehicleEditView.DriversGridControl.DataSource = drivers;
            VehicleEditView.DriversGridControl.CheckRowsFromCollection(Risk.Vehicle.VehicleDrivers.ToList(), "DriverUID");
            foreach (Entities.Risks.VehicleDriver vehicleDriver in Risk.Vehicle.VehicleDrivers) {
                Entities.DriversView driver = drivers.FirstOrDefault(d => d.DriverUID == vehicleDriver.DriverUID);
                if (driver != null) {
                    driver.UseCode = vehicleDriver.UseCode;
                    driver.UsePercent = vehicleDriver.UsePercent;
                }
            }
        }

        public void UpdateDrivers() {
            // Validate runs first so that a cell still being edited is written to its row before
            // the rows are read.
            VehicleEditView.DriversGridControl.Validate();
            List<Entities.Risks.VehicleDriver> vehicleDrivers = new List<Entities.Risks.VehicleDriver>();
            for (int i=0; i<VehicleEditView.DriversGridControl.CheckedRows.SelectedCount; i++) {
                Entities.DriversView driver = VehicleEditView.DriversGridControl.CheckedRows.GetSelectedRow(i) as Entities.DriversView;
                vehicleDrivers.Add(new Entities.Risks.VehicleDriver { DriverUID = driver.DriverUID, UseCode = driver.UseCode, UsePercent = driver.UsePercent });
                Entities.Risks.VehicleDriver vehicleDriver = Risk.Vehicle.VehicleDrivers.Where(v => v.DriverUID == driver.DriverUID).FirstOrDefault();
                if (vehicleDriver != null) {
                    vehicleDriver.UseCode = driver.UseCode;
                    vehicleDriver.UsePercent = driver.UsePercent;
                    // A driver still in the Added state keeps that state rather than being marked
                    // modified.
                    if (vehicleDriver.ChangeTracker.State != ObjectState.Added) {
                        vehicleDriver.MarkAsModified();
                    }
                }
            }

            // Example: the checked rows are A and B while the vehicle holds A and C. A is updated
            // in place above, the list holds A and B, and that list goes with the DriverUID key to
            // UpdateEntityKeyCollection.
            Risk.Vehicle.VehicleDrivers.UpdateEntityKeyCollection(vehicleDrivers, "DriverUID", true);
        }
    }
}
