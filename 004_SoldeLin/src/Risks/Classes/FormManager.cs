/*
 * Opens the vehicle edit dialog modally, for a new risk or an existing one, and returns true only
 * when it closes with OK. Each call builds a fresh VehicleEditForm, gives it the shared FMC from
 * UpdateManager and the caller's refresh callback, then calls New or Edit before showing it. The
 * overloads that take a customer ID wrap it in a DummyRiskParent instead of using a real parent.
 */
using CustomControls;
using Entities.Risks.Interfaces;
using System;

namespace SoldeLin.Risks.Classes {
    public static class FormManager {
        public static FormManagerControl FMC {
            get {
                return SoldeLin.Core.Shared.UpdateManager.FMC;
            }
        }

        public static bool NewVehicle(IRiskParent riskParent, Guid? vehicleUID, string riskType, Common.Constants.RefreshCallbackDelegate refreshMethod) {
            SoldeLin.Risks.Forms.VehicleEditForm form = new Forms.VehicleEditForm { FMC = FMC, RefreshCallbackMethod = refreshMethod };
            form.New(riskParent, vehicleUID, riskType);

            // Any result other than OK, including a cancel, yields false.
            return form.ShowDialog(false) == System.Windows.Forms.DialogResult.OK;
        }

        /// <summary>
        /// A new DummyRiskParent is built on every call, and no vehicle UID is passed to New.
        /// </summary>
        public static bool NewVehicle(Guid customerUID, string riskType, Common.Constants.RefreshCallbackDelegate refreshMethod) {
            SoldeLin.Risks.Forms.VehicleEditForm form = new Forms.VehicleEditForm { FMC = FMC, RefreshCallbackMethod = refreshMethod };
            form.New(new DummyRiskParent(customerUID), null, riskType);

            return form.ShowDialog(false) == System.Windows.Forms.DialogResult.OK;
        }

        public static bool EditVehicle(Entities.Risks.Risk risk, Common.Constants.RefreshCallbackDelegate refreshMethod) {
            SoldeLin.Risks.Forms.VehicleEditForm form = new Forms.VehicleEditForm { FMC = FMC, RefreshCallbackMethod = refreshMethod };
            form.Edit(risk);

            return form.ShowDialog(false) == System.Windows.Forms.DialogResult.OK;
        }

        public static bool EditVehicle(Entities.Risks.Risk risk, Guid customerUID, Common.Constants.RefreshCallbackDelegate refreshMethod) {
            SoldeLin.Risks.Forms.VehicleEditForm form = new Forms.VehicleEditForm { FMC = FMC, RefreshCallbackMethod = refreshMethod };
            // This overwrites RiskParent on the caller's own risk object, and the change stays
            // even if the dialog is canceled.
            risk.RiskParent = new DummyRiskParent(customerUID);
            form.Edit(risk);

            return form.ShowDialog(false) == System.Windows.Forms.DialogResult.OK;
        }
    }
}
