using System;
using System.Collections.Generic;
using System.Linq;
using Entities;
using Entities.Risks;
using Proxies;
using SoldeLin.Policies.Forms;
using SoldeLin.Risks.Classes;
using SoldeLin.Risks.Forms;
using Xunit;

namespace SoldeLin.Tests
{
    /// <summary>
    /// Vehicles (issue 10): Robert Miller's 2019 Accord, driven by Robert.
    /// </summary>
    [Collection("Program")]
    public class RisksTests
    {
        private static readonly Guid RobertCustomer = new Guid("c1000000-0000-4000-8000-000000000001");
        private static readonly Guid RobertPolicy = new Guid("d1000000-0000-4000-8000-000000000001");
        private static readonly Guid Accord = new Guid("d4000000-0000-4000-8000-000000000001");

        [Fact]
        public void NewVehicleOnATermIsSavedWithThePolicyAndItsDriver()
        {
            TestSession.Start();
            Guid fordUID;
            using (var policyForm = new PolicyEditForm())
            {
                policyForm.Edit(RobertPolicy);
                PolicyTerm term = policyForm.PolicyEditPresenter.Transaction.PolicyTerm;
                using (var form = new VehicleEditForm())
                {
                    form.New(term, null, "5VEH");
                    var risk = (Risk)form.Presenter.Entity;
                    risk.Vehicle.Make = "Ford";
                    risk.Vehicle.Year = 2022;
                    var drivers = (List<DriversView>)form.DriversGridControl.DataSource;
                    drivers[0].UseCode = "O";
                    form.DriversGridControl.CheckedRows.SelectRow(0, true);

                    form.Presenter.Save();
                    fordUID = risk.UID;

                    Assert.Equal(drivers[0].DriverUID, risk.Vehicle.VehicleDrivers.Single().DriverUID);
                }

                policyForm.Presenter.Save();
            }

            var ford = ProxyManager.ThinDataServiceProxy.GetVehicleSchedules(RobertCustomer).Single(v => v.RiskUID == fordUID);
            Assert.Equal("GLM-PA-50001", ford.PolicyNumber);
            Assert.Single(ProxyManager.ThinDataServiceProxy.GetVehicleRisk(ford.RiskUID).Vehicle.VehicleDrivers);
        }

        [Fact]
        public void VehicleEditedFromTheSchedulesIsSavedAndKeepsItsDriver()
        {
            TestSession.Start();
            VehicleRisk risk = ProxyManager.ThinDataServiceProxy.GetVehicleRisk(Accord);
            risk.RiskParent = new DummyRiskParent(RobertCustomer);
            using (var form = new VehicleEditForm())
            {
                form.Edit(risk);
                risk.Vehicle.PlateNumber = "IL XYZ 789";

                form.Presenter.Save();
            }

            VehicleRisk saved = ProxyManager.ThinDataServiceProxy.GetVehicleRisk(Accord);
            Assert.Equal("IL XYZ 789", saved.Vehicle.PlateNumber);
            Assert.Equal("P", saved.Vehicle.VehicleDrivers.Single().UseCode);
        }

        [Fact]
        public void CheckedDriversNeedAUseCode()
        {
            TestSession.Start();
            VehicleRisk risk = ProxyManager.ThinDataServiceProxy.GetVehicleRisk(Accord);
            risk.RiskParent = new DummyRiskParent(RobertCustomer);
            using (var form = new VehicleEditForm())
            {
                form.Edit(risk);
                ((List<DriversView>)form.DriversGridControl.DataSource)[0].UseCode = null;

                Assert.False(((RiskEditPresenter)form.Presenter).ValidateDrivers());
            }
        }
    }
}
