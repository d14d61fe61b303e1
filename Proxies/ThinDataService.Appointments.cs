/*
 * Declares appointment reads and saves, and the Outlook sync settings and items.
 * SaveAndReturnAppointment has the same parameters as SaveAppointment but hands back an
 * Appointment.
 */
using System;
using System.Collections.Generic;
using Entities.Appointments;

namespace Proxies.ThinDataServiceProxy
{
    /// <summary>
    /// The calls of appointments, their users and the Outlook sync.
    /// </summary>
    public partial interface IThinDataService
    {
        /// <summary>
        /// Appointments are requested by a count of days, with no user or start date given.
        /// </summary>
        List<Appointment> GetAppointments(int days);
        void SaveAppointment(Appointment appointment, Guid userUID, bool sendMessage);
        Appointment SaveAndReturnAppointment(Appointment appointment, Guid userUID, bool sendMessage);
        List<OutlookSyncItem> GetOutlookSyncItems(Guid appointmentUserUID);
        List<OutlookSyncSetting> GetOutlookSettingsInformation(Guid userUID);
        /// <summary>
        /// Takes a nullable last-sync time alongside the setting identifier.
        /// </summary>
        List<OutlookSyncItem> GetOutlookSyncKeys(DateTime? lastSyncRan, Guid outlookSettingUID);
        void SaveOutlookSyncSetting(OutlookSyncSetting setting);
    }
}
