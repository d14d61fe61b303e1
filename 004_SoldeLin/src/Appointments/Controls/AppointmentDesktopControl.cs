using DevExpress.XtraEditors;

namespace SoldeLin.Appointments.Controls
{
    /// <summary>
    /// The scheduler desktop. An appointment message refreshes it at once when it is shown and not
    /// in a form edit; otherwise RefreshWhenAvailable asks for the refresh later.
    /// </summary>
    public class AppointmentDesktopControl : XtraUserControl
    {
        public bool EditWithForm { get; set; }

        public bool RefreshWhenAvailable { get; set; }

        public void UpdateAppointments()
        {
            RefreshWhenAvailable = false;
            Refresh();
        }
    }
}
