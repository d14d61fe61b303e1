/*
 * Shows the appointments handed to RefreshAppointmentData in a docked summary control, which
 * filters and displays them itself. The list is stored, passed through the base RefreshData, then
 * given to the summary, in that order. LoadControls runs the base setup only once.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Dashboards.Controls.Base;
using Entities.Appointments;

namespace Dashboards.Controls.Appointments
{
    /// <summary>The full view of the appointments tile: today's appointments of the user.</summary>
    public class AppointmentMaximizedControl : BaseMaximizedControl
    {
        private readonly AppointmentSummaryBase _summary;

        public AppointmentMaximizedControl()
        {
            _summary = new AppointmentSummaryBase { Dock = DockStyle.Fill, Name = "appointmentSummaryBase" };
            Controls.Add(_summary);
            Controls.SetChildIndex(_summary, 0);
            Code = "APPT";
        }

        public List<AppointmentsView> Appointments { get; private set; }

        public void RefreshAppointmentData(List<AppointmentsView> appointments)
        {
            Appointments = appointments;
            RefreshData(appointments);
            // The summary receives the same list object that Appointments holds, so both see the
            // same items.
            _summary.FilterAndDisplay(appointments);
        }

        public override void LoadControls()
        {
            if (IsSetup)
                return;

            LoadControls(false, false, false);
            IsSetup = true;
        }

        public override void SetDefaults()
        {
        }
    }
}
