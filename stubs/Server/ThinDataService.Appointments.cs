// Stand-in for the missing server: appointments, the users they are shared with and their Outlook sync.
using System;
using System.Collections.Generic;
using System.Linq;
using Entities;
using Entities.Appointments;
using Mono.Data.Sqlite;

namespace Server
{
    public partial class ThinDataService
    {
        /// <summary>
        /// Appointments from today on for the given number of days, and every recurring one, with
        /// their users and sync items.
        /// </summary>
        public List<Appointment> GetAppointments(int days) =>
            Db.Query<Appointment>("SELECT * FROM Appointment WHERE (StartDateTime >= @p0 AND StartDateTime < @p1) OR DXRecurrences IS NOT NULL ORDER BY StartDateTime",
                DateTime.Today, DateTime.Today.AddDays(days)).Select(WithUsers).ToList();

        private Appointment GetAppointment(Guid uid) => WithUsers(Db.QueryOne<Appointment>("SELECT * FROM Appointment WHERE UID = @p0", uid));

        private Appointment WithUsers(Appointment appointment)
        {
            if (appointment == null)
                return null;
            foreach (AppointmentUser user in Db.Query<AppointmentUser>("SELECT * FROM AppointmentUser WHERE AppointmentUID = @p0", appointment.UID))
            {
                foreach (OutlookSyncItem item in GetOutlookSyncItems(user.UID))
                    user.OutlookSyncItems.Add(item);
                appointment.AppointmentUsers.Add(user);
            }
            return appointment;
        }

        /// <summary>
        /// Writes the appointment as its state says (stamping LastModified), its users and their
        /// sync items; users no longer on it are removed, their sync items kept without a user so
        /// the next Outlook sync sees the change. A record that came in from Outlook whose item is
        /// already linked updates that item's appointment instead of adding another.
        /// </summary>
        public void SaveAppointment(Appointment appointment, Guid userUID, bool sendMessage)
        {
            DateTime now = DateTime.Now;
            if (appointment.FromOutlook)
            {
                OutlookSyncItem link = appointment.AppointmentUsers.SelectMany(u => u.OutlookSyncItems).FirstOrDefault(i => !string.IsNullOrEmpty(i.OutlookID));
                object existing = link == null ? null : Db.Scalar("SELECT u.AppointmentUID FROM OutlookSyncItem i JOIN AppointmentUser u ON u.UID = i.AppointmentUserUID " +
                    "WHERE i.OutlookID = @p0 AND i.OutlookSyncSettingUID = @p1 AND u.AppointmentUID <> @p2", link.OutlookID, link.OutlookSyncSettingUID, appointment.UID);
                if (existing != null)
                {
                    Db.Execute("UPDATE Appointment SET Description = @p1, Note = @p2, Location = @p3, StartDateTime = @p4, EndDateTime = @p5, AllDay = @p6, OutlookID = @p7, LastModified = @p8 WHERE UID = @p0",
                        existing, appointment.Description, appointment.Note, appointment.Location, appointment.StartDateTime, appointment.EndDateTime, appointment.AllDay, appointment.OutlookID, now);
                    return;
                }
            }

            List<Guid> keptUsers = appointment.ChangeTracker.State == ObjectState.Deleted ? new List<Guid>()
                : appointment.AppointmentUsers.Where(u => u.ChangeTracker.State != ObjectState.Deleted).Select(u => u.UID).ToList();
            foreach (AppointmentUser removed in Db.Query<AppointmentUser>("SELECT * FROM AppointmentUser WHERE AppointmentUID = @p0", appointment.UID).Where(u => !keptUsers.Contains(u.UID)))
                Db.Execute("UPDATE OutlookSyncItem SET AppointmentUserUID = NULL, LastModified = @p1 WHERE AppointmentUserUID = @p0", removed.UID, now);
            Db.Execute("DELETE FROM AppointmentUser WHERE AppointmentUID = @p0", appointment.UID);
            if (appointment.ChangeTracker.State == ObjectState.Deleted)
            {
                Db.Execute("DELETE FROM Appointment WHERE UID = @p0", appointment.UID);
                return;
            }

            appointment.LastModified = now;
            Db.Save("Appointment", appointment);
            foreach (AppointmentUser user in appointment.AppointmentUsers.Where(u => keptUsers.Contains(u.UID)))
            {
                user.AppointmentUID = appointment.UID;
                Db.Save("AppointmentUser", user);
                foreach (OutlookSyncItem item in user.OutlookSyncItems)
                {
                    item.AppointmentUserUID = user.UID;
                    Db.Save("OutlookSyncItem", item);
                }
            }
        }

        public Appointment SaveAndReturnAppointment(Appointment appointment, Guid userUID, bool sendMessage)
        {
            SaveAppointment(appointment, userUID, sendMessage);
            return GetAppointment(appointment.UID);
        }

        public List<OutlookSyncItem> GetOutlookSyncItems(Guid appointmentUserUID) =>
            Db.Query<OutlookSyncItem>("SELECT * FROM OutlookSyncItem WHERE AppointmentUserUID = @p0", appointmentUserUID);

        public List<OutlookSyncSetting> GetOutlookSettingsInformation(Guid userUID) =>
            Db.Query<OutlookSyncSetting>("SELECT * FROM OutlookSyncSetting WHERE UserUID = @p0", userUID);

        /// <summary>
        /// The setting's sync items changed since the last run (all of them before the first run),
        /// each in the graph of its appointment; an item whose user was removed comes alone.
        /// </summary>
        public List<OutlookSyncItem> GetOutlookSyncKeys(DateTime? lastSyncRan, Guid outlookSettingUID)
        {
            var keys = new List<OutlookSyncItem>();
            foreach (OutlookSyncItem row in Db.Query<OutlookSyncItem>("SELECT * FROM OutlookSyncItem WHERE OutlookSyncSettingUID = @p0 AND (@p1 IS NULL OR LastModified >= @p1)", outlookSettingUID, lastSyncRan))
            {
                Appointment appointment = row.AppointmentUserUID == null ? null
                    : GetAppointment(Guid.Parse(Db.Scalar("SELECT AppointmentUID FROM AppointmentUser WHERE UID = @p0", row.AppointmentUserUID).ToString()));
                keys.Add(appointment?.AppointmentUsers.SelectMany(u => u.OutlookSyncItems).FirstOrDefault(i => i.UID == row.UID) ?? row);
            }
            return keys;
        }

        public void SaveOutlookSyncSetting(OutlookSyncSetting setting) => Db.Save("OutlookSyncSetting", setting);
    }

    /// <summary>
    /// T-SQL's HOST_NAME(): the name of this computer.
    /// </summary>
    [SqliteFunction(Name = "HOST_NAME", Arguments = 0, FuncType = FunctionType.Scalar)]
    public class HostName : SqliteFunction
    {
        public override object Invoke(object[] args) => Environment.MachineName;
    }
}
