/*
 * Prints the vehicle rows in blocks, one per policy number in sorted order. Each block has a
 * heading and a column header, and reuses VehicleSchedule's format and line builder.
 */
using System.Collections.Generic;
using System.Linq;
using DevExpress.XtraReports.UI;

namespace SoldeLin.Schedules.Classes
{
    /// <summary>
    /// The vehicle schedule grouped by policy: a heading per policy number, then its vehicles.
    /// </summary>
    public class VehicleScheduleByPolicy : XtraReport
    {
        protected override IEnumerable<string> RenderLines()
        {
            yield return "Vehicle Schedule by Policy";
            // A null policy number is grouped under the empty key, so all such vehicles form one
            // block. That block sorts first and is labelled "(none)".
            foreach (var policy in Rows().OfType<Entities.Risks.Views.VehicleSchedule>().GroupBy(v => v.PolicyNumber ?? string.Empty).OrderBy(g => g.Key))
            {
                // A blank line comes before every policy block, including the first.
                yield return string.Empty;
                yield return "Policy: " + (policy.Key.Length == 0 ? "(none)" : policy.Key);
                yield return string.Format(VehicleSchedule.LineFormat, "#", "Year", "Make", "Model", "VIN", "Plate", "Policy");
                foreach (var vehicle in policy)
                {
                    yield return VehicleSchedule.Line(vehicle);
                }
            }
        }
    }
}
