/*
 * Runs the appointment desktop and the Outlook sync end to end in a session that each constructor
 * starts. Each test makes its data under a subject with a fresh GUID suffix, then works through
 * the desktop control's storage, an Outlook calendar item, or both. It then reads back what the
 * data service stored. Stored finds the stored appointment by subject, OnDesktop reloads the
 * desktop before finding it there, and OutlookItem saves a one-hour calendar item. Syncs run
 * through OutlookSyncProcessor.PerformSync for the current user, or through the main window's
 * Tools menu in the last test.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using DevExpress.XtraScheduler;
using Entities.Messaging;
using Microsoft.Office.Interop.Outlook;
using Proxies;
using SoldeLin.Appointments.Classes;
using SoldeLin.Appointments.Controls;
using SoldeLin.Core.Shared;
using SystemShared;
using Xunit;
using Appointment = DevExpress.XtraScheduler.Appointment;

namespace SoldeLin.Tests
{
    public class AppointmentsTests
    {
        /// <summary>
        /// User IDs put on appointments as resources; they differ only in their last byte, 02
        /// against 03, so Jane sorts ahead of Tom.
        /// </summary>
        private static readonly Guid Jane = Guid.Parse("1f0e2d3c-4b5a-4968-8776-a5b4c3d2e102");
        private static readonly Guid Tom = Guid.Parse("1f0e2d3c-4b5a-4968-8776-a5b4c3d2e103");

        /// <summary>
        /// xUnit builds a new instance for each test, so TestSession.Start runs before every test
        /// in the class.
        /// </summary>
        public AppointmentsTests()
        {
            TestSession.Start();
        }

        private static Entities.Appointments.Appointment Stored(string subject)
        {
            // Looks through the appointments the proxy returns for the 365 argument;
            // SingleOrDefault gives null when none matches, which the delete check relies on, and
            // throws if two share the subject, hence the unique suffixes.
            return ProxyManager.ThinDataServiceProxy.GetAppointments(365).SingleOrDefault(a => a.Description == subject);
        }

        private static Appointment OnDesktop(AppointmentDesktopControl desktop, string subject)
        {
            // Reloads first so an appointment saved or changed through the service is seen in its
            // current state; Single throws if the subject is missing or repeated.
            desktop.UpdateAppointments();
            return desktop.Storage.Appointments.Items.Single(a => a.Subject == subject);
        }

        private static AppointmentItem OutlookItem(string subject, DateTime start)
        {
            // End is one hour after start; the item is saved before it is returned so a following
            // sync run has it and its EntryID can be compared.
            AppointmentItem item = new AppointmentItem(Calendar.DefaultFolderPath) { Subject = subject, Start = start, End = start.AddHours(1), Location = "Outlook" };
            item.Save();
            return item;
        }

        [Fact]
        public void An_appointment_made_changed_and_deleted_on_the_desktop_is_saved_with_its_users_and_announced()
        {
            // Completed by the first APPT message; TrySetResult ignores later ones, so the edit
            // and delete announcements don't throw.
            var announced = new TaskCompletionSource<Message>();
            // Registered before anything is added so the add's announcement is not missed.
            Globals.MessageSwitchboard.RegisterClient(Guid.NewGuid(), "APPT", message => announced.TrySetResult(message));
            var desktop = new AppointmentDesktopControl();
            desktop.UpdateAppointments();
            string subject = "Policy review " + Guid.NewGuid().ToString("N");

            Appointment appointment = desktop.Storage.CreateAppointment(AppointmentType.Normal);
            appointment.Subject = subject;
            appointment.Start = DateTime.Today.AddDays(2).AddHours(9);
            appointment.End = appointment.Start.AddHours(1);
            appointment.ResourceIds.Add(Jane);
            // Adding to the storage saves the appointment; the check right after expects the
            // resource user as the only stored user.
            desktop.Storage.Appointments.Add(appointment);

            Assert.Equal(new[] { Jane }, Stored(subject).AppointmentUsers.Select(u => u.UserUID));
            // Waits up to 5000 ms; the message Detail is cast to a list of user GUIDs that must
            // hold the resource user.
            Assert.True(announced.Task.Wait(5000));
            Assert.Contains(Jane, (List<Guid>)announced.Task.Result.Detail);

            // Taken from a fresh reload rather than reusing the object added above.
            appointment = OnDesktop(desktop, subject);
            // BeginUpdate and EndUpdate enclose the location and user change so both land in one
            // change when EndUpdate runs.
            appointment.BeginUpdate();
            appointment.Location = "Conference room";
            appointment.ResourceIds.Add(Tom);
            appointment.EndUpdate();
            Entities.Appointments.Appointment changed = Stored(subject);
            Assert.Equal("Conference room", changed.Location);
            // Sorted because stored user order is not asserted; the pair compares as Jane then
            // Tom.
            Assert.Equal(new[] { Jane, Tom }, changed.AppointmentUsers.Select(u => u.UserUID).OrderBy(u => u));

            // Deleting on the desktop removes the stored record, so Stored then returns null.
            OnDesktop(desktop, subject).Delete();
            Assert.Null(Stored(subject));
        }

        [Fact]
        public void Outlook_sync_brings_an_outlook_item_in_and_links_it_to_this_computer()
        {
            string subject = "Dentist " + Guid.NewGuid().ToString("N");
            AppointmentItem item = OutlookItem(subject, DateTime.Today.AddDays(3).AddHours(8));

            new OutlookSyncProcessor(SystemGlobals.User.UID).PerformSync();

            Entities.Appointments.Appointment imported = Stored(subject);
            // Single: the imported appointment carries exactly one user, the one the sync ran for.
            Entities.Appointments.AppointmentUser user = imported.AppointmentUsers.Single();
            Assert.Equal(SystemGlobals.User.UID, user.UserUID);
            // The link key on that user is the Outlook item's EntryID.
            Assert.Equal(item.EntryID, user.OutlookSyncItems.Single().OutlookID);
            // The settings row for this machine must record a sync run within the last minute.
            Assert.True(ProxyManager.ThinDataServiceProxy.GetOutlookSettingsInformation(SystemGlobals.User.UID)
                .Single(s => s.ComputerName == Environment.MachineName).LastSyncRan > DateTime.Now.AddMinutes(-1));
        }

        [Fact]
        public void Outlook_sync_leaves_out_an_outlook_item_older_than_sixty_days()
        {
            string subject = "Old meeting " + Guid.NewGuid().ToString("N");
            // Starts 90 days back, outside the sixty-day window the test names.
            OutlookItem(subject, DateTime.Today.AddDays(-90));

            new OutlookSyncProcessor(SystemGlobals.User.UID).PerformSync();

            // The settings row for this computer; its UID scopes the sync keys checked next.
            Guid settingUID = ProxyManager.ThinDataServiceProxy.GetOutlookSettingsInformation(SystemGlobals.User.UID).Single(s => s.ComputerName == Environment.MachineName).UID;
            // The null-conditional skips keys without an appointment user; no key may point to the
            // old item's subject.
            Assert.DoesNotContain(ProxyManager.ThinDataServiceProxy.GetOutlookSyncKeys(null, settingUID), k => k.AppointmentUser?.Appointment.Description == subject);
        }

        [Fact]
        public void Outlook_sync_runs_both_ways_and_the_newer_change_wins()
        {
            string subject = "Site visit " + Guid.NewGuid().ToString("N");
            AppointmentItem item = OutlookItem(subject, DateTime.Today.AddDays(4).AddHours(13));
            // First run imports the item so later runs have a link to compare both sides with.
            new OutlookSyncProcessor(SystemGlobals.User.UID).PerformSync();

            // Changed on the desktop after Outlook's change: the sync writes it into Outlook.
            var desktop = new AppointmentDesktopControl();
            Appointment appointment = OnDesktop(desktop, subject);
            appointment.BeginUpdate();
            appointment.Subject = subject + " (moved)";
            appointment.EndUpdate();
            // The desktop rename is newer than the item, so this run writes it into Outlook, read
            // back through the same item object.
            new OutlookSyncProcessor(SystemGlobals.User.UID).PerformSync();
            Assert.Equal(subject + " (moved)", item.Subject);

            // Then changed in Outlook: the sync brings Outlook's change back.
            item.Location = "Warehouse";
            // Saving makes the Outlook change the newer one for the next run.
            item.Save();
            new OutlookSyncProcessor(SystemGlobals.User.UID).PerformSync();
            // Looked up under the renamed subject, which the earlier run kept on the stored
            // record.
            Assert.Equal("Warehouse", Stored(subject + " (moved)").Location);
        }

        [Fact]
        public void An_appointment_moved_on_the_desktop_after_the_tools_menus_sync_is_synced_again_without_a_duplicate()
        {
            // Clicks Tools, then Sync with Outlook, in the main window's menu; menu texts are
            // matched with their access-key ampersands.
            System.Action sync = () => Reach.Field<System.Windows.Forms.MenuStrip>(TestSession.MainForm, "mainMenuStrip").Items.OfType<System.Windows.Forms.ToolStripMenuItem>()
                .Single(m => m.Text == "&Tools").DropDownItems.OfType<System.Windows.Forms.ToolStripItem>().Single(i => i.Text == "Sync with &Outlook").PerformClick();
            // Uses the shared desktop from UpdateManager instead of a new control, unlike the
            // other tests.
            AppointmentDesktopControl desktop = UpdateManager.AppointmentDesktop;
            desktop.UpdateAppointments();
            string subject = "Claim review " + Guid.NewGuid().ToString("N");
            Appointment appointment = desktop.Storage.CreateAppointment(AppointmentType.Normal);
            appointment.Subject = subject;
            appointment.Start = DateTime.Today.AddDays(6).AddHours(9);
            appointment.End = appointment.Start.AddHours(1);
            // The current user is the resource, the same user the sync runs for.
            appointment.ResourceIds.Add(SystemGlobals.User.UID);
            desktop.Storage.Appointments.Add(appointment);
            sync();
            // After the menu sync the calendar item's EntryID is the link key on the appointment's
            // single user.
            Assert.Equal(Calendar.Items(Calendar.DefaultFolderPath).Single(i => i.Subject == subject).EntryID, Stored(subject).AppointmentUsers.Single().OutlookSyncItems.Single().OutlookID);

            // Taken straight from the storage, without a reload.
            appointment = desktop.Storage.Appointments.Items.Single(a => a.Subject == subject);
            appointment.BeginUpdate();
            // Start moves from 9:00 to 11:00 and End is set one hour after the new start.
            appointment.Start = appointment.Start.AddHours(2);
            appointment.End = appointment.Start.AddHours(1);
            appointment.EndUpdate();
            // The second sync must update the linked item: the Single on the calendar lookup below
            // throws if a duplicate appears.
            sync();

            // Both sides must now start at 11:00 on day six.
            Assert.Equal(DateTime.Today.AddDays(6).AddHours(11), Calendar.Items(Calendar.DefaultFolderPath).Single(i => i.Subject == subject).Start);
            Assert.Equal(DateTime.Today.AddDays(6).AddHours(11), Stored(subject).StartDateTime);
        }
    }
}
