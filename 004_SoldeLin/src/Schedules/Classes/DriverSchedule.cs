/*
 * Builds the driver schedule as plain text lines: a title, a column header, then one fixed-width
 * line per driver row, all laid out by one shared format string.
 */
using System.Collections.Generic;
using System.Linq;
using DevExpress.XtraReports.UI;

namespace SoldeLin.Schedules.Classes
{
    /// <summary>
    /// The driver schedule report: one line per driver (Entities.Risks.Views.DriverSchedule rows).
    /// </summary>
    public class DriverSchedule : XtraReport
    {
        /// <summary>
        /// Columns are left-aligned and padded to 30, 10, 16 and 5 characters. A longer value is
        /// not cut, so it pushes the later columns to the right.
        /// </summary>
        private const string LineFormat = "{0,-30} {1,-10} {2,-16} {3,-5} {4}";

        protected override IEnumerable<string> RenderLines()
        {
            yield return "Driver Schedule";
            yield return string.Format(LineFormat, "Driver", "Born", "License", "State", "Violations");
            foreach (var driver in Rows().OfType<Entities.Risks.Views.DriverSchedule>())
            {
                // A driver with no birth date gets an empty Born column instead of a default date.
                yield return string.Format(LineFormat, driver.DisplayName, driver.DateOfBirth.HasValue ? driver.DateOfBirth.Value.ToString("MM/dd/yyyy") : string.Empty,
                    driver.LicenseNumber, driver.LicenseState, driver.Violations);
            }
        }
    }
}
