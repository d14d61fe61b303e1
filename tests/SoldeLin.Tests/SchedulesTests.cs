using System;
using System.Linq;
using DevExpress.XtraGrid;
using Proxies;
using SoldeLin.Schedules.Controls;
using Xunit;

namespace SoldeLin.Tests
{
    /// <summary>
    /// The customer schedules desktop and its reports (issue 10), for Robert Miller.
    /// </summary>
    [Collection("Program")]
    public class SchedulesTests
    {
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
                Assert.Equal(ProxyManager.ThinDataServiceProxy.GetVehicleSchedules(RobertCustomer).Count, grid.RecordCount);
            }
        }

        [Fact]
        public void ScheduleReportsListTheVehiclesAndDrivers()
        {
            TestSession.Start();
            var vehicles = new Schedules.Classes.VehicleScheduleByPolicy { DataSource = ProxyManager.ThinDataServiceProxy.GetVehicleSchedules(RobertCustomer) };
            var drivers = new Schedules.Classes.DriverSchedule { DataSource = ProxyManager.ThinDataServiceProxy.GetDriverSchedules(RobertCustomer) };

            vehicles.CreateDocument();
            drivers.CreateDocument();

            Assert.Contains("Policy: GLM-PA-50001", vehicles.PrintingSystem.GetText());
            Assert.Contains("Robert Miller", drivers.PrintingSystem.GetText());
        }
    }
}
