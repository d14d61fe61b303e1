/*
 * Hosts a scheduler over a storage that is filled from two binding sources: appointments and users
 * (the resources), both fetched through the data service proxy. The constructor maps scheduler
 * fields to appointment and user properties. It then routes inserted, changed and deleted
 * appointments to SchedulerCommon with the same storage and binding source. UpdateAppointments
 * reloads both sources. It runs when the control becomes visible and either RefreshWhenAvailable
 * is set or nothing has loaded yet. It also runs on demand before an appointment is opened from
 * outside.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using CustomControls;
using DevExpress.XtraEditors;
using DevExpress.XtraScheduler;
using Proxies;
using SoldeLin.Appointments.Classes;
using SystemShared;

namespace SoldeLin.Appointments.Controls
{
    /// <summary>
    /// The scheduler desktop. An appointment message refreshes it at once when it is shown and not
    /// in a form edit; otherwise RefreshWhenAvailable asks for the refresh later.
    /// New, changed and deleted appointments are saved through SchedulerCommon, which keeps one
    /// user key per resource and announces the change (APPT).
    /// </summary>
    public class AppointmentDesktopControl : XtraUserControl
    {
        /// <summary>
        /// Storage exposes this same instance, and it is the one that carries the SchedulerCommon
        /// handlers.
        /// </summary>
        private readonly SchedulerStorage _schedulerStorage = new SchedulerStorage();
        private readonly SchedulerControl _schedulerControl = new SchedulerControl { Dock = DockStyle.Fill };
        /// <summary>
        /// A null DataSource here means nothing has loaded yet. Both
        /// EditAppointmentFromOutsideDesktop and OnVisibleChanged test for it.
        /// </summary>
        private readonly BindingSource _appointmentsBindingSource = new BindingSource();
        private readonly BindingSource _usersBindingSource = new BindingSource();

        public AppointmentDesktopControl()
        {
            // The scheduler is added before the designer check so it shows in the designer. The
            // mappings and handlers below are skipped there.
            Controls.Add(_schedulerControl);
            if (this.IsDesignerHosted())
            {
                return;
            }

            // Each custom field uses the same name on both sides, so the scheduler appointment
            // carries EntityUID, OutlookID, LastModified and UserUID from the source object.
            _schedulerStorage.Appointments.CustomFieldMappings.Add(new AppointmentCustomFieldMapping("EntityUID", "EntityUID"));
            _schedulerStorage.Appointments.CustomFieldMappings.Add(new AppointmentCustomFieldMapping("OutlookID", "OutlookID"));
            _schedulerStorage.Appointments.CustomFieldMappings.Add(new AppointmentCustomFieldMapping("LastModified", "LastModified"));
            _schedulerStorage.Appointments.CustomFieldMappings.Add(new AppointmentCustomFieldMapping("UserUID", "UserUID"));
            _schedulerStorage.Appointments.DataSource = _appointmentsBindingSource;
            _schedulerStorage.Appointments.Mappings.AllDay = "AllDay";
            // Mapping the appointment id to UID lets a scheduler item be matched back to its
            // record.
            _schedulerStorage.Appointments.Mappings.AppointmentId = "UID";
            _schedulerStorage.Appointments.Mappings.Description = "Note";
            _schedulerStorage.Appointments.Mappings.End = "EndDateTime";
            _schedulerStorage.Appointments.Mappings.Label = "DXLabel";
            _schedulerStorage.Appointments.Mappings.Location = "Location";
            _schedulerStorage.Appointments.Mappings.RecurrenceInfo = "DXRecurrences";
            _schedulerStorage.Appointments.Mappings.ReminderInfo = "DXReminders";
            _schedulerStorage.Appointments.Mappings.ResourceId = "DXResources";
            _schedulerStorage.Appointments.Mappings.Start = "StartDateTime";
            _schedulerStorage.Appointments.Mappings.Status = "DXStatus";
            _schedulerStorage.Appointments.Mappings.Subject = "Description";
            _schedulerStorage.Appointments.Mappings.Type = "DXType";
            // With resource sharing on, one appointment can belong to several users, held in
            // DXResources.
            _schedulerStorage.Appointments.ResourceSharing = true;
            _schedulerStorage.Resources.DataSource = _usersBindingSource;
            _schedulerStorage.Resources.Mappings.Caption = "DisplayName";
            _schedulerStorage.Resources.Mappings.Id = "UID";

            // Only inserts pass the signed-in user's UID. All three handlers get this storage, and
            // the insert and change handlers also get the appointments binding source.
            _schedulerStorage.AppointmentsInserted += (s, e) => SchedulerCommon.AppointmentsInserted(e.Objects, _schedulerStorage, _appointmentsBindingSource, SystemGlobals.User.UID, null, null, true);
            _schedulerStorage.AppointmentsChanged += (s, e) => SchedulerCommon.AppointmentsChanged(e.Objects, _schedulerStorage, _appointmentsBindingSource, true);
            _schedulerStorage.AppointmentDeleting += (s, e) => SchedulerCommon.AppointmentDeleting(e.Object, _schedulerStorage);
            // The storage is attached only after all mappings and handlers are in place.
            _schedulerControl.Storage = _schedulerStorage;
        }

        /// <summary>
        /// This is true only while EditAppointmentFromOutsideDesktop has the edit form open.
        /// </summary>
        public bool EditWithForm { get; set; }

        /// <summary>
        /// Callers set this to ask for a reload. OnVisibleChanged acts on it, and
        /// UpdateAppointments clears it.
        /// </summary>
        public bool RefreshWhenAvailable { get; set; }

        public SchedulerStorage Storage
        {
            get { return _schedulerStorage; }
        }

        /// <summary>
        /// Loads the users and the coming year's appointments again.
        /// </summary>
        public void UpdateAppointments()
        {
            // The flag is cleared first because this call is the requested refresh.
            RefreshWhenAvailable = false;
            _usersBindingSource.DataSource = ProxyManager.ThinDataServiceProxy.GetUsers(true);
            _appointmentsBindingSource.DataSource = ProxyManager.ThinDataServiceProxy.GetAppointments(365);
            // RefreshData makes the scheduler re-read the new sources, and Refresh then repaints
            // the control.
            _schedulerControl.RefreshData();
            Refresh();
        }

        /// <summary>
        /// Opens the edit form of an appointment linked from elsewhere (a summary's link).
        /// </summary>
        public void EditAppointmentFromOutsideDesktop(Guid appointmentUID)
        {
            // The storage is loaded first when it is empty, because otherwise there would be no
            // items to search.
            if (_appointmentsBindingSource.DataSource == null)
            {
                UpdateAppointments();
            }
            // The match uses the source entity's UID. An appointment outside the loaded set gives
            // null, and nothing opens.
            Appointment appointment = _schedulerStorage.Appointments.Items
                .FirstOrDefault(a => (a.GetSourceObject(_schedulerStorage) as Entities.Appointments.Appointment)?.UID == appointmentUID);
            if (appointment != null)
            {
                EditWithForm = true;
                _schedulerControl.ShowEditAppointmentForm(appointment);
                EditWithForm = false;
            }
        }

        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            // For example, if the control is hidden when RefreshWhenAvailable is set, the reload
            // waits until it is shown again.
            if (Visible && (RefreshWhenAvailable || _appointmentsBindingSource.DataSource == null) && !this.IsDesignerHosted())
            {
                UpdateAppointments();
            }
        }
    }
}
