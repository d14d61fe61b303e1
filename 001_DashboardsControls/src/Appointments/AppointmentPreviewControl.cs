/*
 * Builds the APPT tile; Code is set before SetupControl, which uses it to look up caption, icon
 * and colour.
 */
using Dashboards.Controls.Base;

namespace Dashboards.Controls.Appointments
{
    /// <summary>The APPT tile.</summary>
    public class AppointmentPreviewControl : BasePreviewControl
    {
        public AppointmentPreviewControl()
        {
            Code = "APPT";
            SetupControl(false);
        }
    }
}
