/*
 * These tests drive the schedule desktop, its vehicle and driver grids, the contact picker dialog
 * and the two schedule reports inside a started test session. Each test calls TestSession.Start
 * first. It then builds the controls on their own or inside a shown host form and checks what the
 * grids or reports display against data read back through the thin data service proxy. Private
 * members are reached through the Reach helper, and a DialogCloser answers the modal dialog that
 * the wrapped call opens. The shared Program collection keeps these tests from running in parallel
 * with others in that collection.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using Entities;
using Entities.Risks.Views;
using Proxies;
using SoldeLin.Contacts.Forms;
using SoldeLin.Core.Shared;
using SoldeLin.Schedules.Controls;
using SoldeLin.Schedules.Forms;
using Xunit;

namespace SoldeLin.Tests
{
    /// <summary>
    /// The customer schedules desktop and its reports, for Robert Miller.
    /// </summary>
    [Collection("Program")]
    public class SchedulesTests
    {
        /// <summary>
        /// Fixed customer key whose seeded schedules the first and last tests rely on, such as a
        /// Honda vehicle and a policy line in the report.
        /// </summary>
        private static readonly Guid RobertCustomer = new Guid("c1000000-0000-4000-8000-000000000001");

        [Fact]
        public void DesktopShowsTheCustomersVehicles()
        {
            TestSession.Start();
            using (var desktop = new ScheduleDesktopControl())
            {
                desktop.Display(RobertCustomer);

                var grid = PoliciesTests.Find<VehicleScheduleGridControl>(desktop);
                Assert.True(grid.Visible);
                Assert.Contains(ProxyManager.ThinDataServiceProxy.GetVehicleSchedules(RobertCustomer), v => v.Make == "Honda");
                // The grid's record count must equal the proxy's schedule count, so every schedule
                // is shown and none is filtered out.
                Assert.Equal(ProxyManager.ThinDataServiceProxy.GetVehicleSchedules(RobertCustomer).Count, grid.RecordCount);
            }
        }

        [Fact]
        public void RightClickingAnUntickedVehicleWhileAnotherIsTickedOpensTheMenuOnceForBoth()
        {
            TestSession.Start();
            using (var host = new Form())
            using (var desktop = new ScheduleDesktopControl { Dock = DockStyle.Fill })
            {
                // The desktop is placed on a shown form so that handles exist and the context menu
                // can actually become visible.
                host.Controls.Add(desktop);
                host.Show();
                desktop.Display(RobertCustomer);
                var grid = PoliciesTests.Find<VehicleScheduleGridControl>(desktop);
                // Swapping in two known rows fixes the indices: row 0 is Honda and row 1 is Ford.
                grid.DataSource = new List<VehicleSchedule>
                {
                    new VehicleSchedule { RiskUID = Guid.NewGuid(), Make = "Honda" },
                    new VehicleSchedule { RiskUID = Guid.NewGuid(), Make = "Ford" },
                };
                // Selects row 0, so it counts as the vehicle already ticked before the right-click
                // on row 1.
                Reach.Field<GridView>(grid, "gridView").SelectRow(0);
                int raised = 0;
                grid.RunClick += (s, e) => raised++;

                // The mouse event goes straight to the grid's inner DataGridView, which is where
                // the click handling runs.
                var rows = Reach.Field<GridControl>(grid, "gridControl").Controls.OfType<DataGridView>().Single();
                // Takes the Make cell rectangle of row 1, the unticked vehicle, and adds 2 pixels
                // so the click lands inside the cell and not on its border.
                var cell = rows.GetCellDisplayRectangle(rows.Columns.Cast<DataGridViewColumn>().Single(c => c.HeaderText == "Make").Index, 1, false);
                // Calling OnMouseClick through reflection simulates a right-click without real
                // input.
                Reach.Call(rows, "OnMouseClick", new MouseEventArgs(MouseButtons.Right, 1, cell.X + 2, cell.Y + 2, 0));

                // RunClick must fire exactly once even though two rows are involved, and both rows
                // end up ticked.
                Assert.Equal(1, raised);
                Assert.Equal(2, grid.GetCheckedItems().Count);
                var menu = Reach.Field<ContextMenuStrip>(desktop, "contextMenuStrip1");
                Assert.True(menu.Visible);
                Assert.False(menu.Items[0].Enabled);
                // Closing the menu keeps it from staying open after the host form is disposed.
                menu.Close();
            }
        }

        [Fact]
        public void DriversAndSelectContactGridsShowTheNamesAndThePickedContactBecomesADriver()
        {
            TestSession.Start();
            Guid lakeside = AcordFormsTests.Lakeside, omar = new Guid("c2000000-0000-4000-8000-000000000032");
            ProxyManager.ThinDataServiceProxy.SaveContact(new Contact { UID = omar, EntityUID = lakeside, FirstName = "Omar", LastName = "Diaz", MobilePhoneNumber = "(217) 555-0150" });
            AcordFormsTests.LakesideDrivers();
            // The text takes the form "caption,caption: row, row", with a row's cells joined by
            // spaces and rows joined by commas.
            Func<CustomControls.BaseGridControl, string> shown = grid =>
            {
                var view = (GridView)Reach.Field<GridControl>(grid, "gridControl").MainView;
                return string.Join(",", view.VisibleColumns.Select(c => c.GetCaption())) + ": " + string.Join(", ", Enumerable.Range(0, view.RowCount).Select(r => string.Join(" ", view.VisibleColumns.Select(c => view.GetRowCellDisplayText(r, c)))));
            };
            using (var desktop = new ScheduleDesktopControl())
            {
                // Choosing Drivers before Display makes the desktop show the driver grid instead
                // of the vehicle grid.
                Reach.Field<DevExpress.XtraBars.BarEditItem>(desktop, "optionsBarEditItem").EditValue = "Drivers";
                desktop.Display(lakeside);
                Assert.Equal("Driver,Date of Birth: Ana Ruiz 05/01/1990, Ben Cole 07/03/1985", shown(PoliciesTests.Find<DriverScheduleGridControl>(desktop)));

                string contacts = null;
                // Edit forms already open are recorded here so that the one opened by the
                // new-driver command can be singled out later.
                var before = UpdateManager.FMC.GetFormsOfType<ContactEditForm>();
                // While the picker is open, this captures its grid text, moves to the chosen
                // contact and presses OK.
                using (new DialogCloser(f => f is ContactSelectionForm, f =>
                {
                    var grid = Reach.Field<CustomControls.BaseGridControl>(f, "contactGridControl");
                    contacts = shown(grid);
                    grid.Locate("NameFormatted", "Omar Diaz");
                    Reach.Field<CustomControls.CustomSimpleButton>(Reach.Field<CustomControls.OkCancelControl>(f, "okCancelControl"), "okButton").PerformClick();
                }))
                    Reach.Call(desktop, "newDriverFromContactBarButtonItem_ItemClick", null, null);
                // Saving the new edit form is what sets the driver flag checked below.
                Reach.Call(UpdateManager.FMC.GetFormsOfType<ContactEditForm>().Except(before).Single(), "SaveClick", null, null);

                Assert.Equal("Contact,Phone: Karen Lund (217) 555-0130, Omar Diaz (217) 555-0150", contacts);
                Assert.True(ProxyManager.ThinDataServiceProxy.GetContact(omar).IsDriver);

                // The grid menu's Delete on a ticked driver takes away the driver status only.
                Assert.True(PoliciesTests.Find<DriverScheduleGridControl>(desktop).Locate("DisplayName", "Omar Diaz"));
                // Answers the delete confirmation by pressing its Yes button.
                using (new DialogCloser(f => f.GetType().Name.Contains("MessageBox"), f => f.Controls.OfType<System.Windows.Forms.Button>().First(b => b.Text.Contains("Yes")).PerformClick()))
                    Reach.Call(desktop, "deleteToolStripMenuItem_Click", null, null);
                Contact kept = ProxyManager.ThinDataServiceProxy.GetContact(omar);
                Assert.NotNull(kept);
                Assert.False(kept.IsDriver);
            }
        }

        [Fact]
        public void ScheduleReportsListTheVehiclesAndDrivers()
        {
            TestSession.Start();
            var vehicles = new Schedules.Classes.VehicleScheduleByPolicy { DataSource = ProxyManager.ThinDataServiceProxy.GetVehicleSchedules(RobertCustomer) };
            var drivers = new Schedules.Classes.DriverSchedule { DataSource = ProxyManager.ThinDataServiceProxy.GetDriverSchedules(RobertCustomer) };

            // Each report must be built before PrintingSystem.GetText can read any rendered text.
            vehicles.CreateDocument();
            drivers.CreateDocument();

            Assert.Contains("Policy: GLM-PA-50001", vehicles.PrintingSystem.GetText());
            Assert.Contains("Robert Miller", drivers.PrintingSystem.GetText());
        }
    }
}
