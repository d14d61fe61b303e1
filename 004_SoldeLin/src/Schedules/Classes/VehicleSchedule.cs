/*
 * Builds the vehicle schedule as text lines. Its format and per-vehicle line are public so the
 * by-policy report lays out vehicles in exactly the same way.
 */
using System.Collections.Generic;
using System.Linq;
using DevExpress.XtraReports.UI;

namespace SoldeLin.Schedules.Classes
{
    /// <summary>
    /// The vehicle schedule report: one line per vehicle (Entities.Risks.Views.VehicleSchedule rows).
    /// </summary>
    public class VehicleSchedule : XtraReport
    {
        /// <summary>
        /// VehicleScheduleByPolicy also uses this for its headers, so changing a width changes both
        /// reports. Padding widens a column but never truncates a longer value.
        /// </summary>
        public const string LineFormat = "{0,-4} {1,-6} {2,-14} {3,-16} {4,-19} {5,-10} {6}";

        protected override IEnumerable<string> RenderLines()
        {
            yield return "Vehicle Schedule";
            yield return string.Format(LineFormat, "#", "Year", "Make", "Model", "VIN", "Plate", "Policy");
            // OfType keeps only vehicle schedule rows and drops nulls and rows of any other type.
            foreach (var vehicle in Rows().OfType<Entities.Risks.Views.VehicleSchedule>())
            {
                yield return Line(vehicle);
            }
        }

        /// <summary>
        /// VehicleScheduleByPolicy calls this for each of its vehicles, so both reports share one
        /// line layout.
        /// </summary>
        public static string Line(Entities.Risks.Views.VehicleSchedule vehicle)
        {
            return string.Format(LineFormat, vehicle.CompanyVehicleNumber, vehicle.Year, vehicle.Make, vehicle.Model, vehicle.VIN, vehicle.PlateNumber, vehicle.PolicyNumber);
        }
    }
}
