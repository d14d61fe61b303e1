/*
 * Tests the vehicle risk window, VehicleEditForm, both when opened from a policy being edited in
 * PolicyEditForm and when opened on a stored vehicle, then reads results back through
 * ThinDataServiceProxy. Each test calls TestSession.Start first. A vehicle loaded on its own is
 * given a DummyRiskParent for its customer before Edit. A new vehicle on a term is saved by the
 * vehicle presenter, and then the policy presenter saves the policy. OpenedVehicle inspects and
 * cancels a vehicle window that an action opens, using a WinForms timer that ticks only while that
 * action pumps messages.
 */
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
    /// Vehicles: Robert Miller's 2019 Accord, driven by Robert.
    /// </summary>
    [Collection("Program")]
    public class RisksTests
    {
        /// <summary>
        /// These are fixed UIDs of a seeded customer, its policy and a vehicle risk, shared by the
        /// tests.
        /// </summary>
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
                    // New adds a fresh risk to the term. The close-box test shows that closing the
                    // window without saving takes the risk off again.
                    form.New(term, null, "5VEH");
                    var risk = (Risk)form.Presenter.Entity;
                    risk.Vehicle.Make = "Ford";
                    risk.Vehicle.Year = 2022;
                    // The drivers grid is bound to a List<DriversView>. Setting a use code on row
                    // 0 and checking that row makes the driver part of the vehicle, as the
                    // assertion then shows.
                    var drivers = (List<DriversView>)form.DriversGridControl.DataSource;
                    drivers[0].UseCode = "O";
                    form.DriversGridControl.CheckedRows.SelectRow(0, true);

                    // The vehicle presenter saves first and the policy presenter saves afterwards.
                    // Only after both does the schedule lookup find the vehicle under the policy
                    // number.
                    form.Presenter.Save();
                    fordUID = risk.UID;

                    Assert.Equal(drivers[0].DriverUID, risk.Vehicle.VehicleDrivers.Single().DriverUID);
                }

                policyForm.Presenter.Save();
            }

            // Single requires exactly one schedule row for the new risk's UID.
            var ford = ProxyManager.ThinDataServiceProxy.GetVehicleSchedules(RobertCustomer).Single(v => v.RiskUID == fordUID);
            Assert.Equal("GLM-PA-50001", ford.PolicyNumber);
            // The risk is read back from the service, so this checks the stored driver rather than
            // the in-memory one.
            Assert.Single(ProxyManager.ThinDataServiceProxy.GetVehicleRisk(ford.RiskUID).Vehicle.VehicleDrivers);
        }

        /// <summary>
        /// A new vehicle whose window is closed with its close box (Form.Close), not with Cancel, is taken off the term.
        /// </summary>
        [Fact]
        public void NewVehicleClosedWithTheCloseBoxLeavesTheTermAsItWas()
        {
            TestSession.Start();
            using (var policyForm = new PolicyEditForm())
            {
                policyForm.Edit(RobertPolicy);
                PolicyTerm term = policyForm.PolicyEditPresenter.Transaction.PolicyTerm;
                // The risk count is recorded before the window adds a new risk, so it can be
                // compared after the window closes.
                int risks = term.Risks.Count;
                using (var form = new VehicleEditForm())
                {
                    form.New(term, null, "5VEH");
                    // The window is shown so that Close goes through a real window close rather
                    // than through the presenter's Cancel.
                    form.Show();
                    form.Close();
                }

                Assert.Equal(risks, term.Risks.Count);
            }
        }

        [Fact]
        public void VehicleEditedFromTheSchedulesIsSavedAndKeepsItsDriver()
        {
            TestSession.Start();
            VehicleRisk risk = ProxyManager.ThinDataServiceProxy.GetVehicleRisk(Accord);
            // A stored vehicle loaded without its policy still needs a risk parent. This one ties
            // it to the customer.
            risk.RiskParent = new DummyRiskParent(RobertCustomer);
            using (var form = new VehicleEditForm())
            {
                form.Edit(risk);
                // The plate is changed on the entity after Edit, and Save must persist it.
                risk.Vehicle.PlateNumber = "IL XYZ 789";

                form.Presenter.Save();
            }

            VehicleRisk saved = ProxyManager.ThinDataServiceProxy.GetVehicleRisk(Accord);
            Assert.Equal("IL XYZ 789", saved.Vehicle.PlateNumber);
            // Saving must keep the vehicle's existing driver and its stored use code "P".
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

        [Fact]
        public void DriversAndCoveragesGridsShowCaptionedColumns()
        {
            TestSession.Start();
            VehicleRisk risk = ProxyManager.ThinDataServiceProxy.GetVehicleRisk(Accord);
            risk.RiskParent = new DummyRiskParent(RobertCustomer);
            using (var form = new VehicleEditForm())
            {
                form.Edit(risk);
                // The DevExpress GridControl is a private field named "gridControl" inside
                // BaseGridControl, so it is reached through Reach.Field; its MainView is a
                // GridView.
                Func<CustomControls.BaseGridControl, DevExpress.XtraGrid.Views.Grid.GridView> view = grid => (DevExpress.XtraGrid.Views.Grid.GridView)Reach.Field<DevExpress.XtraGrid.GridControl>(grid, "gridControl").MainView;

                // The first visible driver column has a caption of a single space.
                Assert.Equal(" ,Driver,License,Use Code,Use %", string.Join(",", view(form.DriversGridControl).VisibleColumns.Select(c => c.GetCaption())));
                Assert.Equal("Robert Miller P", view(form.DriversGridControl).GetRowCellDisplayText(0, "DisplayName") + " " + view(form.DriversGridControl).GetRowCellDisplayText(0, "UseCode"));
                Assert.Equal("Coverage,Description,Limit,Deductible,Premium", string.Join(",", view(form.CoveragesGridControl).VisibleColumns.Select(c => c.GetCaption())));
            }
        }

        /// <summary>
        /// Robert (personal) gets a car from his auto policy, Lakeside (commercial) a commercial vehicle from the schedules;
        /// the cancelled car leaves the policy's vehicles as they were.
        /// </summary>
        [Fact]
        public void VehicleWindowShowsTheFieldsAndBodyTypesOfAPersonalOrCommercialVehicle()
        {
            TestSession.Start();
            using (var policyForm = new PolicyEditForm())
            {
                policyForm.Edit(RobertPolicy);
                int risks = policyForm.PolicyEditPresenter.Transaction.PolicyTerm.Risks.Count;
                // NewVehicle is invoked by reflection. The regex needs the personal edit control
                // and a body-type list containing Sedan.
                Assert.Matches("^personal:.*Sedan", OpenedVehicle(() => Reach.Call(policyForm, "NewVehicle")));
                // The vehicle window is cancelled inside OpenedVehicle, so the term's risk count
                // must be unchanged.
                Assert.Equal(risks, policyForm.PolicyEditPresenter.Transaction.PolicyTerm.Risks.Count);
            }
            // CustomerLine is set in the initializer, before Display loads the customer.
            using (var desktop = new SoldeLin.Schedules.Controls.ScheduleDesktopControl { CustomerLine = "C" })
            {
                desktop.Display(new Guid("c1000000-0000-4000-8000-000000000003"));
                // PerformClick on the private new-vehicle bar item opens the window the same way a
                // click would.
                Assert.Matches("^commercial:.*Tractor", OpenedVehicle(() => Reach.Field<DevExpress.XtraBars.BarItem>(desktop, "newVehicleBarButtonItem").PerformClick()));
            }
        }

        /// <summary>
        /// The kind of fields shown by the vehicle window that opens and its body types; the window is then cancelled (its Cancel).
        /// </summary>
        private static string OpenedVehicle(Action open)
        {
            // This stays null if no VehicleEditForm appears while open() runs.
            string shown = null;
            // A WinForms timer ticks on the UI thread only while messages are pumped, so it fires
            // inside the message loop that open() runs while the window is up.
            var timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                VehicleEditForm form = System.Windows.Forms.Application.OpenForms.OfType<VehicleEditForm>().FirstOrDefault();
                // Until the window exists, each tick returns and the timer tries again 100 ms
                // later.
                if (form == null)
                    return;
                // The timer is stopped first so the inspection runs only once.
                timer.Stop();
                // Whichever of the personal or commercial edit control is visible decides which
                // control's private body-type lookup is read.
                bool personal = form.PersonalVehicleEditControl.Visible;
                var bodyTypes = Reach.Field<DevExpress.XtraEditors.LookUpEdit>(personal ? (object)form.PersonalVehicleEditControl : form.VehicleEditControl, "bodyTypeLookUpEdit").Properties.DataSource;
                // A null body-type source is treated as an empty list, giving just "personal:" or
                // "commercial:".
                shown = (personal ? "personal:" : "commercial:") + string.Join(",", ((IEnumerable<AL3VehicleBodyTypeCodesView>)bodyTypes ?? new AL3VehicleBodyTypeCodesView[0]).Select(b => b.AL3CodeDescription));
                // Cancel closes the window, which ends open()'s message loop and lets open()
                // return.
                form.Presenter.Cancel();
            };
            timer.Start();
            open();
            timer.Dispose();
            return shown;
        }
    }
}
