/*
 * Holds in static properties the UI controls and per-record callbacks that other code assigns, and
 * turns incoming switchboard messages into refreshes of them. Message handlers first drop messages
 * this user and application sent without IncludeSelf. Then they refresh controls directly (tasks,
 * appointments), raise an event (users, instant messages, calls), or pass the message detail to
 * the delegate for its topic through UpdateRecord. Controls such as AppointmentDesktop,
 * TasksInScheduler, ActionRequired and the search controls are used without null checks, so they
 * must be assigned before messages for their topics arrive. The remaining methods open and close
 * the wait form and forward batch jobs to the data and reporting services.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CustomControls;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;
using DevExpress.XtraSplashScreen;
using DevExpress.XtraWaitForm;
using Entities;
using Entities.Constants;
using SoldeLin.AgencyRecords.Controls;
using SoldeLin.Appointments.Controls;
using SoldeLin.Customers.Controls;
using SoldeLin.Entity.Controls;
using SoldeLin.Tasks.Controls;
using Proxies;
using SystemShared;

namespace SoldeLin.Core.Shared
{
    using Common;
    using Entities.Messaging;
    using Entities.Messaging.Constants;
    using Views;
    using CloudPhoneSystems.Interfaces;

    public static class UpdateManager
    {

        /// <summary>
        /// Set to true just before KillIms ends the process, so code that runs during exit can tell
        /// the shutdown came from a message.
        /// </summary>
        public static bool CloseFromMessage = false;

        public static TaskFilterControl TaskOnSideBar { get; set; }
        public static TaskSummaryGridControl TasksInScheduler { get; set; }

        /// <summary>
        /// Filled by UpdateFilteredTasks and read by UpdateActionRequired; null until the first
        /// task refresh.
        /// </summary>
        public static List<TasksView> UnverifiedTasks { get; set; }

        /// <summary>
        /// Layout group that is shown only while UnverifiedTasks has entries.
        /// </summary>
        public static LayoutControlGroup ActionRequired { get; set; }

        public static IList<SummaryBarUserControl> SummaryBars { get; set; }

        public static FormManagerControl FMC { get; set; }

        public static SplashScreenManager SplashScreenManager { get; set; }

        public static AppointmentDesktopControl AppointmentDesktop { get; set; }

        public static CustomerSearchControl CustomerSearchControl { get; set; }

        public static AgencyRecordSearchControl AgencyRecordSearchControl { get; set; }

        public static ICloudPhoneSystem CloudPhoneSystem { get; set; }

        /// <summary>
        /// Per-record callbacks, each optional: when one is null, the matching Update method does
        /// nothing. Each receives the message Detail unchanged, so its type depends on what the
        /// sender put there.
        /// </summary>
        public static UpdateRecordDelegate PolicyUpdated { get; set; }
        public static UpdateRecordDelegate TaskUpdated { get; set; }
        public static UpdateRecordDelegate NoteUpdated { get; set; }
        public static UpdateRecordDelegate InvoiceUpdated { get; set; }
        public static UpdateRecordDelegate ReceiptUpdated { get; set; }
        public static UpdateRecordDelegate ClaimUpdated { get; set; }
        public static UpdateRecordDelegate CustomerUpdated { get; set; }
        public static UpdateRecordDelegate AlertUpdated { get; set; }
        public static UpdateRecordDelegate XDateUpdated { get; set; }
        public static UpdateRecordDelegate ActivityUpdated { get; set; }
        public static UpdateRecordDelegate AppointmentUpdated { get; set; }
        public static UpdateRecordDelegate GenericUpdated { get; set; }
        public static UpdateRecordDelegate TemplateUpdated { get; set; }

        /// <summary>
        /// Cleared by UpdatePolicy on every call, whether or not PolicyUpdated is set.
        /// </summary>
        public static bool PoliciesUpdating { get; set; }
        static UpdateManager()
        {
            // Starting with an empty list lets UpdateSummary run before any summary bar is added.
            SummaryBars = new List<SummaryBarUserControl>();
            PoliciesUpdating = false;
        }

        /// <summary>
        /// Bars are updated in turn and each one's exceptions are swallowed, so one failing bar
        /// does not stop the rest.
        /// </summary>
        public static void UpdateSummary()
        {
            Trace.WriteLine(string.Format("{0} - Updating Summaries", DateTime.Now.ToString()));
            foreach (var summarybar in SummaryBars)
            {
                try 
                { 
                    summarybar.UpdateSummary(); 
                }
                catch { }
            }
            Trace.WriteLine(string.Format("{0} - Done Updating Summaries", DateTime.Now.ToString()));
        }

        /// <summary>
        /// Does nothing until TaskOnSideBar is assigned.
        /// </summary>
        public static void UpdateTasksToolbar()
        {
            if (TaskOnSideBar != null)
            {
                Trace.WriteLine(string.Format("{0} - Updating Tasks On SideBar", DateTime.Now.ToString()));
                TaskOnSideBar.TaskGrid.UpdateToolbar();
                Trace.WriteLine(string.Format("{0} - Done Updating Tasks on SideBar", DateTime.Now.ToString()));
            }
        }

        /// <summary>
        /// Does nothing until TaskOnSideBar is set, and then also needs TasksInScheduler and
        /// ActionRequired. Both service calls run on the calling thread; only the data-source
        /// assignment and the Action Required update go to Methods.InvokeMethod with the main form.
        /// </summary>
        public static void UpdateFilteredTasks()
        {
            if (TaskOnSideBar != null)
            {
                var tasks = ProxyManager.ThinDataServiceProxy.GetFilteredTasks(TaskOnSideBar.StartDate, TaskOnSideBar.EndDate, TaskOnSideBar.UserUID,
                TaskOnSideBar.IncludeCompleted, TaskOnSideBar.TaskContains);

                if (!SystemGlobals.User.Profile.HasAgencyRecordRights)
                {
                    // Keeps a task when it has no agency or its agency is one of the user's;
                    // without agency record rights it also drops tasks of entity type "R". Any is
                    // false on an empty list, so a user with no agencies gets no tasks, not even
                    // ones without an agency. Example: with agencies A and B, tasks on A, on C and
                    // on no agency leave the A task and the no-agency task.
                    tasks = tasks.Where(d => SystemGlobals.User.Agencies.Any(a => !d.AgencyUID.HasValue || a.UID == d.AgencyUID.Value) && d.EntityType != "R").ToList();
                }
                else
                {
                    tasks = tasks.Where(d => SystemGlobals.User.Agencies.Any(a => !d.AgencyUID.HasValue || a.UID == d.AgencyUID.Value)).ToList();
                }

                // Fetched before the UI delegates are queued, so UpdateActionRequired reads the
                // list from this refresh.
                UnverifiedTasks = ProxyManager.ThinDataServiceProxy.GetUnverifiedTasks(SystemGlobals.User.UID);
                Methods.InvokeMethod(new MethodInvoker(() =>
                {
                    TaskOnSideBar.TaskGrid.DataSource = tasks;
                    TasksInScheduler.DataSource = tasks;
                }), (Control)SystemGlobals.MainForm);

                Methods.InvokeMethod(new MethodInvoker(UpdateActionRequired), (Control)SystemGlobals.MainForm);
            }
        }

        private static void UpdateActionRequired()
        {
            Trace.WriteLine(string.Format("{0} - Updating Action Required", DateTime.Now.ToString()));
            ActionRequired.Visibility = UnverifiedTasks.Any() ? LayoutVisibility.Always : LayoutVisibility.Never;
            Trace.WriteLine(string.Format("{0} - Done Updating Action Required", DateTime.Now.ToString()));
        }

        /// <summary>
        /// Refreshes the task lists and summaries every time but calls TaskUpdated only when a
        /// value is passed, so a call without a value refreshes without notifying that delegate.
        /// </summary>
        public static void UpdateTaskControls(object value = null)
        {
            Trace.WriteLine(string.Format("{0} - Updating Task Controls", DateTime.Now.ToString()));
            UpdateFilteredTasks();
            UpdateSummary();
            if (TaskUpdated != null && value != null)
            {
                TaskUpdated(value);
            }
            Trace.WriteLine(string.Format("{0} - Done Updating Task Controls", DateTime.Now.ToString()));
        }

        public static void ShowWaitForm(string description, ShowFormOnTopMode mode)
        {
            WaitFormManager.ShowWaitForm(description, mode);
        }

        /// <summary>
        /// Defaults the placement to AboveParent.
        /// </summary>
        public static void ShowWaitForm(string description)
        {
            ShowWaitForm(description, ShowFormOnTopMode.AboveParent);
        }

        public static void CloseWaitForm()
        {
            WaitFormManager.CloseWaitForm();
        }

        /// <summary>
        /// Drops a message only when all three hold: IncludeSelf is false, the sender is this user,
        /// and the sender area equals this application's UID. A message from this user sent with
        /// some other area Guid is therefore not skipped.
        /// </summary>
        private static bool SkipSelf(Message message)
        {
            if (!message.IncludeSelf && message.SenderUID == SystemGlobals.User.UID && message.SenderAreaUID == SystemGlobals.ApplicationUID)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Expects Detail to be a List&lt;Guid&gt; of user UIDs; any other Detail makes the as-cast
        /// null and Any throws ArgumentNullException.
        /// </summary>
        private static bool SelfInMessageDetails(Message message)
        {
            return (message.Detail as List<Guid>).Any(u => u == SystemGlobals.User.UID);
        }

        /// <summary>
        /// Appointment messages need a List&lt;Guid&gt; Detail and are ignored unless this user's
        /// UID is in it. The desktop is refreshed at once only when it is visible and not editing
        /// through a form; otherwise RefreshWhenAvailable is set instead. AppointmentUpdated is
        /// then called with null in both cases.
        /// </summary>
        public static void UpdateAppointments(Message message)
        {
            if (SkipSelf(message))
            {
                return;
            }

            if (!SelfInMessageDetails(message))
            {
                return;
            }

            Trace.WriteLine(string.Format("{0} - Updating Appointments from Message Received", DateTime.Now.ToString()));
            if (!AppointmentDesktop.EditWithForm && AppointmentDesktop.Visible)
            {
                AppointmentDesktop.UpdateAppointments();
            }
            else
            {
                AppointmentDesktop.RefreshWhenAvailable = true;
            }
            UpdateAppointment(null);
            Trace.WriteLine(string.Format("{0} - Done Updating Appointments from Message Received", DateTime.Now.ToString()));
        }

        public static void UpdateTasks(Message message)
        {
            // && binds tighter than ||, so this returns on a self-sent message or on a List<Guid>
            // detail that lacks this user. Any other detail, such as a single record, passes
            // through and reaches TaskUpdated.
            if (SkipSelf(message) || message.Detail is List<Guid> && !SelfInMessageDetails(message))
            {
                return;
            }

            Trace.WriteLine(string.Format("{0} - Updating Tasks from Message Received", DateTime.Now.ToString()));
            
            // Exceptions from the service refresh or UI update are logged here, so they do not
            // reach the switchboard, where an exception stops delivery to later receivers.
            try
            {
                if (message.Detail is List<Guid>)
                {
                    UpdateTaskControls();
                }
                else
                {
                    UpdateTaskControls(message.Detail);
                }
            }
            catch (Exception e)
            {
                SystemGlobals.EventTracking.LogException(MethodBase.GetCurrentMethod(), e);
            }

            Trace.WriteLine(string.Format("{0} - Done Updating Tasks from Message Received", DateTime.Now.ToString()));
        }

        public static void UpdateUsers(Message message)
        {
            if (SkipSelf(message))
            {
                return;
            }

            Trace.WriteLine(string.Format("{0} - Updating Users from Message Received", DateTime.Now.ToString()));
            if (AddRemoveUser != null)
            {
                // The message Detail, not the message itself, is passed as the event sender.
                AddRemoveUser(message.Detail, new EventArgs());
            }

            Trace.WriteLine(string.Format("{0} - Done Updating Users from Message Received", DateTime.Now.ToString()));
        }

        /// <summary>
        /// Takes a UID rather than a Message, so no self check applies; CustomerSearchControl must
        /// already be assigned.
        /// </summary>
        public static void UpdateCustomers(Guid uid)
        {
            CustomerSearchControl.RefreshByUID(uid);
        }

        /// <summary>
        /// Same as UpdateCustomers, for AgencyRecordSearchControl.
        /// </summary>
        public static void UpdateAgencyRecords(Guid uid)
        {
            AgencyRecordSearchControl.RefreshByUID(uid);
        }

        public static void UpdateInstantMessages(Message message)
        {
            if (SkipSelf(message))
            {
                return;
            }

            DebugHelpers.DropDebugBreadcrumb("");
            if (UpdateInstantMessenger != null)
            {
                // The whole message is the event sender, so handlers read Topic and Detail from
                // it.
                UpdateInstantMessenger(message, new EventArgs());
            }
        }

        public static void UpdateCallCenter(Message message)
        {
            if (SkipSelf(message))
            {
                return;
            }

            Trace.WriteLine(string.Format("{0} - Updating CallCenter from Message Received", DateTime.Now.ToString()));
            if (UpdateCall != null)
            {
                UpdateCall(message, new EventArgs());
            }

            Trace.WriteLine(string.Format("{0} - Done Updating CallCenter from Message Received", DateTime.Now.ToString()));
        }


        /// <summary>
        /// Topics with no case here, such as Claim, XDate, Generic or Main, are only traced.
        /// </summary>
        public static void UpdateRecord(Message message)
        {
            if (SkipSelf(message))
            {
                return;
            }

            Trace.WriteLine(string.Format("{0} - Updating Record from Message Received. Topic = {1}", DateTime.Now.ToString(), message.Topic.ToString()));
            switch (message.Topic)
            {
                case Topics.Policy:
                    UpdatePolicy(message.Detail);
                    break;
                case Topics.Task:
                    UpdateTask(message.Detail);
                    break;
                case Topics.Note:
                    UpdateNote(message.Detail);
                    break;
                case Topics.Activity:
                    UpdateActivity(message.Detail);
                    break;
                case Topics.Alert:
                    UpdateAlert(message.Detail);
                    break;
                case Topics.Customer:
                    UpdateCustomer(message.Detail);
                    break;
                case Topics.Invoice:
                    UpdateInvoice(message.Detail);
                    break;
                case Topics.Receipt:
                    UpdateReceipt(message.Detail);
                    break;
                case Topics.Template:
                    UpdateTemplate(message.Detail);
                    break;
                case Topics.Appointments:
                    UpdateAppointment(message.Detail);
                    break;
            }
            Trace.WriteLine(string.Format("{0} - Done Updating Record from Message Received. Topic = {1}", DateTime.Now.ToString(), message.Topic.ToString()));
        }

        /// <summary>
        /// Forwards the value to PolicyUpdated whatever its type, then clears PoliciesUpdating even
        /// when no delegate is set.
        /// </summary>
        public static void UpdatePolicy(object value)
        {
            if (value is Guid && PolicyUpdated != null)
            {
                PolicyUpdated((Guid)value);
            }
            else if (PolicyUpdated != null)
            {
                PolicyUpdated(value);
            }
            PoliciesUpdating = false;
        }

        public static void UpdateCustomer(object value)
        {
            // The detail is the customer's Guid, or its created-customers row after a save.
            if (value != null && CustomerUpdated != null)
            {
                CustomerUpdated(value);
            }
        }

        public static void UpdateTask(object value)
        {
            if (TaskUpdated != null)
            {
                TaskUpdated(value);
            }
        }

        public static void UpdateNote(object value)
        {
            if (NoteUpdated != null)
            {
                NoteUpdated(value);
            }
        }

        public static void UpdateInvoice(object value)
        {
            if (InvoiceUpdated != null)
            {
                InvoiceUpdated(value);
            }
        }

        public static void UpdateReceipt(object value)
        {
            if (ReceiptUpdated != null)
            {
                ReceiptUpdated(value);
            }
        }

        public static void UpdateClaim(object value)
        {
            if (ClaimUpdated != null)
            {
                ClaimUpdated(value);
            }
        }

        public static void UpdateAlert(object value)
        {
            if (AlertUpdated != null)
            {
                AlertUpdated(value);
            }
        }

        public static void UpdateXDate(object value)
        {
            if (XDateUpdated != null)
            {
                XDateUpdated(value);
            }
        }

        public static void UpdateActivity(object value)
        {
            if (ActivityUpdated != null)
            {
                ActivityUpdated(value);
            }
        }

        public static void UpdateAppointment(object value)
        {
            if (AppointmentUpdated != null)
            {
                AppointmentUpdated(value);
            }
        }

        public static void UpdateGeneric(object value)
        {
            if (GenericUpdated != null)
            {
                GenericUpdated(value);
            }
        }

        public static void UpdateTemplate(object value)
        {
            if (TemplateUpdated != null)
            {
                TemplateUpdated(value);
            }
        }

        /// <summary>
        /// Ends the process only when Detail is a Client whose user and application both match this
        /// instance; a Client for another application of the same user is ignored.
        /// Environment.Exit(0) means nothing after it in this method runs.
        /// </summary>
        public static void KillIms(Message message)
        {
            if (SkipSelf(message))
            {
                return;
            }

            if (message.Detail is Client)
            {
                Client cl = message.Detail as Client;
                if (cl.UserUID == SystemGlobals.User.UID && cl.ApplicationID == SystemGlobals.ApplicationUID)
                {
                    CloseFromMessage = true;
                    Environment.Exit(0);
                }
            }
        }

        /// <summary>
        /// Does only the trigger-flag processing on the data service.
        /// </summary>
        public static void ProcessFlatTables()
        {
            ProcessFlaggedByTriggers();
        }

        public static void ProcessFlaggedByTriggers()
        {
             ProxyManager.ThinDataServiceProxy.ProcessFlaggedByTriggers();
        }

        /// <summary>
        /// Raised synchronously by the message handlers above; an exception from a subscriber
        /// propagates through UpdateUsers, UpdateInstantMessages or UpdateCallCenter, none of which
        /// catch it.
        /// </summary>
        public static event EventHandler AddRemoveUser;
        public static event EventHandler UpdateInstantMessenger;
        public static event EventHandler UpdateCall;

        /// <summary>
        /// Runs downloads, customers and policies in that order; carriers and activities are not
        /// part of this batch and have their own methods.
        /// </summary>
        public static void UpdateSnapshotTables()
        {
            PopulateSnapshotDownloads();
            PopulateSnapshotCustomers();
            PopulateSnapshotPolicies();
        }

        public static void PopulateSnapshotCustomers()
        {
            ProxyManager.ReportingServiceProxy.PopulateSnapshotCustomers();
        }

        public static void PopulateSnapshotDownloads()
        {
            ProxyManager.ReportingServiceProxy.PopulateSnapshotDownloads();
        }

        public static void PopulateSnapshotPolicies()
        {
            ProxyManager.ReportingServiceProxy.PopulateSnapshotPolicies();
        }

        public static void PopulateSnapshotCarriers()
        {
            ProxyManager.ReportingServiceProxy.PopulateSnapshotCarriers();
        }

        public static void PopulateActivities()
        {
             ProxyManager.ReportingServiceProxy.PopulateActivities();
        }
    }
}
