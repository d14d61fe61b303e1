/*
 * Maps dashboard tile codes to colour style strings and bitmaps, caches lookup lists and per-tile
 * data fetched from the service proxies, and routes change notifications to the matching dashboard
 * managers. Lookup lists load once when empty, except policy producers, which also reload after
 * five minutes. Each per-tile field loads on first use and reloads whenever its getter is called
 * with refresh set. A change reported through AddRefreshQueueItem updates the tiles at once on the
 * main form's thread while the dashboard is visible. Otherwise it waits in Globals.RefreshQueue,
 * guarded by RefreshQueueLock, until RefreshFromQueue replays it and refreshes the summary tiles.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using Common;
using DevExpress.Utils;
using Entities;
using Entities.Accounting;
using Entities.Activities;
using Entities.Appointments;
using Entities.Claims;
using Entities.Conversation;
using Entities.Policies;
using Entities.PolicyAlerts;
using SoldeLin.PolicyAlerts.Classes;
using Proxies;
using Proxies.ReportingServiceProxy;
using ReportEntities.Classes;
using ReportEntities.ReportViews;
using ReportEntities.Reports;
using SystemShared;

namespace Dashboards.Classes
{
    public static class DashboardMethods
    {
        #region Properties

        /// <summary>
        /// Policy producer cache. An empty list means "not loaded", so GetPolicyProducersViews
        /// fetches while it is empty and again once five minutes have passed since
        /// LastPolicyProducerLoadTime.
        /// </summary>
        private static List<PolicyProducer> PolicyProducers { get; set; } = new List<PolicyProducer>();
        private static List<AgenciesView> AgenciesViews { get; set; } = new List<AgenciesView>();
        private static List<UsersView> UserViews { get; set; } = new List<UsersView>();
        private static List<CSRsView> CSRViews { get; set; } = new List<CSRsView>();
        private static List<ProducersView> ProducerViews { get; set; } = new List<ProducersView>();
        private static List<PolicyLinesView> PolicyLineViews { get; set; } = new List<PolicyLinesView>();
        private static List<CarriersView> CarrierViews { get; set; } = new List<CarriersView>();
        /// <summary>
        /// Starts at MinValue, so the elapsed time on the first call is far past five minutes.
        /// </summary>
        private static DateTime LastPolicyProducerLoadTime { get; set; } = DateTime.MinValue;
        /// <summary>
        /// Guards every read and write of Globals.RefreshQueue made by this class, because items
        /// are added from other threads while the dashboard is hidden.
        /// </summary>
        private static object RefreshQueueLock { get; set; } = new object();

        public static bool SettingUp { get; set; } = false;

        #endregion
        #region Private Variables
        /// <summary>
        /// Per-tile caches. Null means not yet fetched; each getter below fetches when its field is
        /// null or refresh is true, and otherwise returns the list it already holds. A proxy that
        /// returns null leaves the field null, so the next call fetches again.
        /// </summary>
        private static List<ActivitiesView> _activitiesViews;
        private static SnapshotAgency _snapshotAgency;
        private static List<AlertHeadersView> _alertHeadersViews;
        private static List<AppointmentsView> _appointmentViews;
        private static List<ClaimsView> _claimsViews;
        private static SnapshotCustomerContainer _snapshotCustomerContainer;
        private static List<CustomerTotalPolicyAggragatesResultsReport> _customerTotalPolicyAggragatesResultsReports;
        private static List<CreatedCustomersView> _recentCustomersViews;
        private static List<SnapshotDownload> _snapshotDownloads;
        private static List<LatestPoliciesView> _expiredLatestPoliciesViews;
        private static List<LatestPoliciesView> _nbsLatestPoliciesViews;
        private static List<LatestPoliciesView> _lostLatestPoliciesViews;
        private static List<LatestPoliciesView> _monolineLatestPoliciesViews;
        private static List<LatestPoliciesView> _renewedLatestPoliciesViews;
        private static List<PoliciesView> _hiddenPoliciesViews;
        private static List<LedgerTransactionsView> _openInvoicesView;
        private static List<OfflineMessage> _conversationMessageList;
        private static List<CustomerWithCredits> _customersWithCredits;
        private static List<PendingTransaction> _pendingTransactions;
        private static SnapshotPolicyContainer _snapshotPolicyContainer;
        private static List<SnapshotCarrier> _snapshotCarriers;
        private static List<LedgerTransactionsView> _recentReceiptsView;
        private static List<PolicyRetention> _policyRetentions;
        private static List<NewBusinessSalesRecord> _salesRecords;
        private static List<TasksView> _taskViews;
        private static List<ExDatesView> _exDateViews;
        #endregion
        #region Public Methods
        #region Helper methods
        /// <summary>
        /// Returns the tile style string for a dashboard code. Codes share one string per group,
        /// and any code not listed, such as "CLAIM" or "MONO", gets an empty string.
        /// </summary>
        public static string GetPreviewControlColorString(string code)
        {
            switch (code)
            {
                //Dark Blue
                case "CUST":
                case "CUSTR":
                case "ACTV":
                case "DOWNC":
                case "DOWNL":
                case "POL":
                case "AGNCY":
                    return "Opacity[1] Colors[Style1:#2d89ef;Style2:#2d89ef]";
                //Red
                case "INVOP":
                case "XPRD":
                case "RNWL":
                case "ALERT":
                    return "Opacity[1] Colors[Style1:#ee1111;Style2:#ee1111]";
                //Yellow
                case "XDATE":
                case "TASK":
                    return "Opacity[1] Colors[Style1:#e3a21a;Style2:#e3a21a]";
                // These two codes share a style string of their own.
                case "RCPTR":
                case "NBS":
                    return "Opacity[1] Colors[Style1:#00a300;Style2:#00a300]";
                default:
                    return string.Empty;
            }
        }
        /// <summary>
        /// Picks the colour image when active is true and the grey image otherwise. An unknown code
        /// returns null, so callers must allow for a tile with no image.
        /// </summary>
        public static Bitmap GetImageForControl(string code, bool active)
        {
            switch (code)
            {
                case "TASK":
                    return active ? Properties.Resources.tasksColorGifSmall : Properties.Resources.tasksGreyGifSmall;
                case "CUST":
                    return active ? Properties.Resources.customersColorGifSmaller : Properties.Resources.customersGreyGifSmaller;
                case "CUSTR":
                    return active ? Properties.Resources.RecentlyAddedColorGifSmaller : Properties.Resources.recentAddedGreyGifSmaller;
                case "ACTV":
                    return active ? Properties.Resources.activitiesColorGifSmaller : Properties.Resources.activitiesGreyGifSmaller;
                case "DOWNC":
                case "DOWNL":
                    return active ? Properties.Resources.downloadColorGifSmall : Properties.Resources.downloadGreyGifSmall;
                case "POL":
                    return active ? Properties.Resources.policiesColorGifSmaller : Properties.Resources.policiesGreyGifSmall;
                case "AGNCY":
                    return active ? Properties.Resources.agencyColorGif : Properties.Resources.agencyGreyGif;
                case "INVOP":
                    return active ? Properties.Resources.invoicesColorGifSmaller : Properties.Resources.invoicesGreyGifSmaller;
                case "XPRD":
                    return active ? Properties.Resources.expiredPoliciesColorGifSmaller : Properties.Resources.expiredPoliciesGreyGifSmall;
                case "RNWL":
                    return active ? Properties.Resources.renewalColorGifSmall : Properties.Resources.renewalGreyGifSmaller;
                case "ALERT":
                    return active ? Properties.Resources.alertsColorGifSmaller : Properties.Resources.alertsGreyGifSmaller;
                case "RCPTR":
                    return active ? Properties.Resources.receiptsColorGifSmaller : Properties.Resources.receiptsGrayGifSmaller;
                case "NBS":
                    return active ? Properties.Resources.nbsColorGifSmaller : Properties.Resources.nbsGreyGifSmaller;
                case "XDATE":
                    return active ? Properties.Resources.xdatesColorGifSmall : Properties.Resources.xdatesGreyGifSmall;
                case "CLAIM":
                    return active ? Properties.Resources.claimsColorGifSmaller : Properties.Resources.claimsGreyGifSmaller;
                case "MONO":
                    return active ? Properties.Resources.monolineColorGifSmaller : Properties.Resources.monolineGreyGifSmaller;
                case "LOST":
                    return active ? Properties.Resources.lostPoliciesColorGiSmallf : Properties.Resources.lostPoliciesGreyGifSmaller;
                case "MEMOS":
                    return active ? Properties.Resources.MemoColorGifSmaller : Properties.Resources.MemoGreyGifSmaller;
                case "APPT":
                    return active ? Properties.Resources.appointmentsColorGifSmaller : Properties.Resources.appointmentsGreyGifSmall;
                // From here down, each code has a single image and the active flag is ignored.
                case "HDDN":
                    return Properties.Resources.Ghost;
                case "PNDTR":
                    return Properties.Resources.PendingTile;
                case "RTNTP":
                    return Properties.Resources.RetentionTile;
                case "SALES":
                    return Properties.Resources.SalesTile;
                case "PRTNS":
                    return Properties.Resources.partnersColorGifSmaller;
                case "IVANS":
                    return Properties.Resources.ivansResize;
                case "USRGP":
                    return Properties.Resources.usersGroupResize;
                case "CCRED":
                    return Properties.Resources.CreditTile;
                case "RPRT":
                    return Properties.Resources.ReportActionTile;
                case "OFFMS":
                    return Properties.Resources.OfflineMessages;
                case "MRGAC":
                    return Properties.Resources.MergeActionTile;
                default:
                    return null;
            }
        }
        /// <summary>
        /// Time-limited cache. If the list was loaded 4 minutes ago, the cached list is returned;
        /// at 5 minutes or more, it is fetched again and the load time is reset. An empty result
        /// from the service keeps the list empty, so every call refetches until data arrives.
        /// </summary>
        public static List<PolicyProducer> GetPolicyProducersViews()
        {
            var timeSinceLastLookup = DateTime.Now - LastPolicyProducerLoadTime;

            if (!PolicyProducers.Any() || timeSinceLastLookup.TotalMinutes >= 5)
            {
                PolicyProducers = ProxyManager.ReportingServiceProxy.GetAllPolicyProducersViews();
                LastPolicyProducerLoadTime = DateTime.Now;
            }

            return PolicyProducers;
        }
        /// <summary>
        /// Load-once cache with no expiry. After the first non-empty result, every call returns
        /// that same list instance, so changes a caller makes to it are seen by every other caller.
        /// </summary>
        public static List<AgenciesView> GetAgencyViews()
        {
            if (!AgenciesViews.Any())
            {
                AgenciesViews = ProxyManager.ThinDataServiceProxy.GetAgenciesViews(true);
            }

            return AgenciesViews;
        }
        /// <summary>
        /// Same load-once pattern as GetAgencyViews, for users.
        /// </summary>
        public static List<UsersView> GetUserViews()
        {
            if (!UserViews.Any())
            {
                UserViews = ProxyManager.ThinDataServiceProxy.GetUsers(true);
            }

            return UserViews;
        }
        /// <summary>
        /// Same load-once pattern, for CSRs.
        /// </summary>
        public static List<CSRsView> GetCSRViews()
        {
            if (!CSRViews.Any())
            {
                CSRViews = ProxyManager.ThinDataServiceProxy.GetCSRs(true);
            }

            return CSRViews;
        }
        /// <summary>
        /// Same load-once pattern, for producers.
        /// </summary>
        public static List<ProducersView> GetProducerViews()
        {
            if (!ProducerViews.Any())
            {
                ProducerViews = ProxyManager.ThinDataServiceProxy.GetProducers(true);
            }

            return ProducerViews;
        }
        /// <summary>
        /// Same load-once pattern, for policy lines.
        /// </summary>
        public static List<PolicyLinesView> GetPolicyLineViews()
        {
            if (!PolicyLineViews.Any())
            {
                PolicyLineViews = ProxyManager.ThinDataServiceProxy.GetPolicyLines(true);
            }
            return PolicyLineViews;
        }
        /// <summary>
        /// Same load-once pattern, for carriers.
        /// </summary>
        public static List<CarriersView> GetCarrierViews()
        {
            if (!CarrierViews.Any())
            {
                CarrierViews = ProxyManager.ThinDataServiceProxy.GetCarriersView(true);
            }
            return CarrierViews;
        }

        #endregion

        /// <summary>
        /// Shuts down Globals.Scheduler when one exists. Any exception from the shutdown is
        /// swallowed, so the caller never sees a failure here.
        /// </summary>
        public static void StopScheduler()
        {
            try
            {
                if (Globals.Scheduler != null)
                    Globals.Scheduler.Shutdown();
            }
            catch (Exception)
            {
                //Dont worry about it.
            }
        }
        /// <summary>
        /// Delivers a change for one section. While the dashboard is visible, it refreshes the
        /// tiles straight away. Otherwise it queues the change, keeping at most one item per
        /// section. If two policies with different ids are saved while hidden, only the first id is
        /// queued for "POL", and the second is dropped.
        /// </summary>
        public static void AddRefreshQueueItem(string section, object value)
        {
            if (Globals.Visible)
            {
                // Saves and messages report from their own threads (a policy save's, the message
                // service's); the tiles are filled on the main window's thread.
                Common.Methods.InvokeMethod(() => RefreshDashboard(section, value), SystemGlobals.MainForm);
            }
            else
            {
                lock (RefreshQueueLock)
                {
                    // The duplicate check and the add run inside one lock, so two threads
                    // reporting the same section cannot both add an item.
                    if (!Globals.RefreshQueue.Any(q => q.Description == section))
                        Globals.RefreshQueue.Add(new Item(section, value));
                }
            }
        }

        /// <summary>
        /// Drops every queued item for the section, under the same lock that AddRefreshQueueItem
        /// and RefreshFromQueue use.
        /// </summary>
        public static void ClearQueue(string section)
        {
            lock (RefreshQueueLock)
            {
                Globals.RefreshQueue.RemoveAll(q => q.Description == section);
            }
        }

        /// <summary>
        /// Turns a section code and its id into a record and hands the record to the manager with
        /// the same code. For "ALERT", "CLAIM", "XDATE" and "TASK", value must be a boxed Guid:
        /// null throws NullReferenceException and any other type throws InvalidCastException. The
        /// service call runs even when no manager has that code.
        /// </summary>
        private static void RefreshDashboard(string section, object value)
        {
            BaseDashboardManager mgr = null;

            switch (section)
            {
                case "ALERT":
                    mgr = Globals.DashboardManagers.FirstOrDefault(m => m.Code == "ALERT");
                    value = ProxyManager.ThinDataServiceProxy.GetAlertHeadersView((Guid)value);
                    break;
                case "CLAIM":
                    mgr = Globals.DashboardManagers.FirstOrDefault(m => m.Code == "CLAIM");
                    value = ProxyManager.ThinDataServiceProxy.GetClaimsView((Guid)value);
                    break;
                case "CUST":
                    RefreshCustomerDashboards(value);
                    break;
                case "XDATE":
                    mgr = Globals.DashboardManagers.FirstOrDefault(m => m.Code == "XDATE");
                    value = ProxyManager.ThinDataServiceProxy.GetExDateView((Guid)value);
                    break;
                case "POL":
                    RefreshPolicyDashboards(value);
                    break;
                case "TASK":
                    mgr = Globals.DashboardManagers.FirstOrDefault(m => m.Code == "TASK");
                    value = ProxyManager.ThinDataServiceProxy.GetTaskView((Guid)value);
                    break;
            }
            // mgr stays null for "CUST", "POL" and any unknown section, so those update nothing
            // here.
            if (mgr != null)
                mgr.UpdateRecord(value);
        }

        /// <summary>
        /// A customer change updates the "CUSTR" tile with the created-customer view for that id.
        /// The "CUST" tile is reloaded in bulk by RefreshSummaryDashboards instead.
        /// </summary>
        private static void RefreshCustomerDashboards(object value)
        {
            var mgr = Globals.DashboardManagers.FirstOrDefault(m => m.Code == "CUSTR");
            value = ProxyManager.ReportingServiceProxy.GetCreatedCustomersView((Guid)value);

            if (mgr != null)
                mgr.UpdateRecord(value);
        }

        /// <summary>
        /// One policy id feeds several tiles. "HDDN" gets the policy view. "RTNTP" gets the
        /// retention record only when the service returns one. A single latest-policy view is then
        /// shared by "LOST", "MONO", "NBS", "RNWL" and "XPRD". All three service calls run whether
        /// or not those managers exist.
        /// </summary>
        private static void RefreshPolicyDashboards(object value)
        {
            var mgr = Globals.DashboardManagers.FirstOrDefault(m => m.Code == "HDDN");
            var policyView = ProxyManager.ThinDataServiceProxy.GetPolicyView((Guid)value, false);

            if (mgr != null)
                mgr.UpdateRecord(policyView);

            mgr = Globals.DashboardManagers.FirstOrDefault(m => m.Code == "RTNTP");
            var policyRentention = ProxyManager.ReportingServiceProxy.GetPolicyRetention((Guid)value);

            if (mgr != null && policyRentention != null)
                mgr.UpdateRecord(policyRentention);

            // value is replaced by the fetched view here. Every use of the id as a Guid has to
            // come before this line.
            value = ProxyManager.ReportingServiceProxy.GetLatestPolicyView((Guid)value);

            mgr = Globals.DashboardManagers.FirstOrDefault(m => m.Code == "LOST");
            if (mgr != null)
                mgr.UpdateRecord(value);

            mgr = Globals.DashboardManagers.FirstOrDefault(m => m.Code == "MONO");
            if (mgr != null)
                mgr.UpdateRecord(value);

            mgr = Globals.DashboardManagers.FirstOrDefault(m => m.Code == "NBS");
            if (mgr != null)
                mgr.UpdateRecord(value);

            mgr = Globals.DashboardManagers.FirstOrDefault(m => m.Code == "RNWL");
            if (mgr != null)
                mgr.UpdateRecord(value);

            mgr = Globals.DashboardManagers.FirstOrDefault(m => m.Code == "XPRD");
            if (mgr != null)
                mgr.UpdateRecord(value);
        }

        /// <summary>
        /// Reloads the tiles whose data is not tied to a single record. Each present manager
        /// reloads through RefreshData(false, false), and a missing manager is skipped.
        /// </summary>
        private static void RefreshSummaryDashboards()
        {
            var mgr = Globals.DashboardManagers.FirstOrDefault(m => m.Code == "AGNCY");
            if (mgr != null)
                mgr.RefreshData(false, false);

            mgr = Globals.DashboardManagers.FirstOrDefault(m => m.Code == "PNDTR");
            if (mgr != null)
                mgr.RefreshData(false, false);

            mgr = Globals.DashboardManagers.FirstOrDefault(m => m.Code == "CUST");
            if (mgr != null)
                mgr.RefreshData(false, false);

            mgr = Globals.DashboardManagers.FirstOrDefault(m => m.Code == "POL");
            if (mgr != null)
                mgr.RefreshData(false, false);

            mgr = Globals.DashboardManagers.FirstOrDefault(m => m.Code == "DOWNC");
            if (mgr != null)
                mgr.RefreshData(false, false);

            mgr = Globals.DashboardManagers.FirstOrDefault(m => m.Code == "ALERT");
            if (mgr != null)
                mgr.RefreshData(false, false);

            // "INVOP" and "RCPTR" go through UpdateRecord with null rather than RefreshData. Their
            // managers decide what a null record means.
            mgr = Globals.DashboardManagers.FirstOrDefault(m => m.Code == "INVOP");
            if (mgr != null)
                mgr.UpdateRecord(null);

            mgr = Globals.DashboardManagers.FirstOrDefault(m => m.Code == "RCPTR");
            if (mgr != null)
                mgr.UpdateRecord(null);

            mgr = Globals.DashboardManagers.FirstOrDefault(m => m.Code == "ACTV");
            if (mgr != null)
                mgr.RefreshData(false, false);

            mgr = Globals.DashboardManagers.FirstOrDefault(m => m.Code == "APPT");
            if (mgr != null)
                mgr.RefreshData(false, false);
        }

        /// <summary>
        /// Replays the changes that were queued while the dashboard was hidden. Until
        /// Globals.InitialRefreshDone is set, queued items are thrown away and Globals.RefreshAll
        /// reloads everything. After that, each item is replayed in the order it was queued, the
        /// queue is emptied, and the summary tiles are reloaded.
        /// </summary>
        public static void RefreshFromQueue()
        {
            if (!Globals.InitialRefreshDone)
            {
                lock (RefreshQueueLock)
                    Globals.RefreshQueue.Clear();

                // Runs outside the lock, so items queued by other threads during the full refresh
                // stay in the queue for the next call.
                Globals.RefreshAll(string.Empty);
                return;
            }
            // The lock is held through every service call made by the replay. Threads calling
            // AddRefreshQueueItem or ClearQueue wait until the whole replay ends, and no other
            // thread can change the list during the foreach.
            lock (RefreshQueueLock)
            {
                foreach (var item in Globals.RefreshQueue)
                {
                    RefreshDashboard(item.Description, item.Value);
                }
                Globals.RefreshQueue.Clear();
            }

            // Runs after the lock is released, and runs even when the queue was empty.
            RefreshSummaryDashboards();
        }

        #region Data Load

        public static void LoadDashboardData()
        {
            GetDashboardCodesForLoad();
            return;
        }

        /// <summary>
        /// Builds the list of dashboard codes the current user may open. Codes from the user's
        /// saved dashboards that are not in SystemTypes.DashboardCodes are skipped. Admins get
        /// every known code. Other users get a code only when its RightsSection is one of the six
        /// handled cases and they hold that right, so a section such as "Accounting" without
        /// HasAccountingRights is skipped. Duplicate saved dashboards produce duplicate codes.
        /// </summary>
        private static List<string> GetDashboardCodesForLoad()
        {
            //Get the User Dashboards
            var codes = new List<string>();

            //Get the users dashboards lists
            var uDs = ProxyManager.ReportingServiceProxy.GetUserDashboards(SystemGlobals.User.UID);
            // The profile is read once and reused for every dashboard in the loop.
            var p = SystemGlobals.User.Profile;
            foreach (var s in uDs)
            {
                var dBC = SystemTypes.DashboardCodes.FirstOrDefault(c => c.Code == s.DashboardCode);

                if (dBC != null)
                {
                    if (p.HasAdminRights)
                    {
                        codes.Add(s.DashboardCode);
                    }
                    else
                    {
                        // A RightsSection not matched by any case adds nothing, so for non-admins
                        // that code is left out.
                        switch (dBC.RightsSection)
                        {
                            case "All":
                                codes.Add(s.DashboardCode);
                                break;
                            case "Policy":
                                // Inside the foreach, continue moves on to the next saved
                                // dashboard, the same result as breaking out of the switch without
                                // adding the code.
                                if (!p.HasPolicyRights)
                                    continue;
                                codes.Add(s.DashboardCode);
                                break;
                            case "AL3":
                                if (!p.HasAL3Rights)
                                    continue;
                                codes.Add(s.DashboardCode);
                                break;
                            case "Note":
                                if (!p.HasNoteRights)
                                    continue;
                                codes.Add(s.DashboardCode);
                                break;
                            case "Customer":
                                if (!p.HasCustomerRights)
                                    continue;
                                codes.Add(s.DashboardCode);
                                break;
                            case "Accounting":
                                if (!p.HasAccountingRights)
                                    continue;
                                codes.Add(s.DashboardCode);
                                break;
                        }
                    }
                }
            }

            return codes;
        }

        /// <summary>
        /// refreshTime and filters are used only when a fetch happens. A call with new filters but
        /// refresh false returns the list fetched with the earlier filters, so callers that change
        /// filters must pass refresh true.
        /// </summary>
        public static List<ActivitiesView> GetActivitiesViews(DateTime refreshTime, List<DashboardFilter> filters, bool refresh)
        {
            if (_activitiesViews == null || refresh)
            {
                _activitiesViews = ProxyManager.ReportingServiceProxy.GetRecentActivities(refreshTime, filters);
            }
            return _activitiesViews;
        }

        /// <summary>
        /// Cache-or-fetch with no arguments to the service, so only refresh or a null field
        /// triggers a reload.
        /// </summary>
        public static SnapshotAgency GetSnapshotAgency(bool refresh)
        {
            if (_snapshotAgency == null || refresh)
            {
                _snapshotAgency = ProxyManager.ReportingServiceProxy.GetSnapshotAgency();
            }
            return _snapshotAgency;
        }

        /// <summary>
        /// Loads through AlertMethods rather than a proxy directly. As with the other getters,
        /// filters count only when a fetch happens.
        /// </summary>
        public static List<AlertHeadersView> GetAlertHeadersViews(List<DashboardFilter> filters, bool refresh)
        {
            if (_alertHeadersViews == null || refresh)
            {
                _alertHeadersViews = AlertMethods.GetAlertHeadersViews(filters, true);
            }
            return _alertHeadersViews;
        }

        /// <summary>
        /// Asks for appointments from today at midnight to 23:59 of the same day (Today plus one
        /// day minus one minute), for the signed-in user. The window is fixed at fetch time, so a
        /// cached list keeps its original day until a refresh.
        /// </summary>
        public static List<AppointmentsView> GetAppointmentViews(bool refresh)
        {
            if (_appointmentViews == null || refresh)
            {
                _appointmentViews = ProxyManager.ReportingServiceProxy.GetAppointmentSummary(DateTime.Today, DateTime.Today.AddDays(1).AddMinutes(-1), SystemGlobals.User.UID);
            }
            return _appointmentViews;
        }

        public static List<ClaimsView> GetClaimsViews(List<DashboardFilter> filters, bool refresh)
        {
            if (_claimsViews == null || refresh)
            {
                _claimsViews = ProxyManager.ReportingServiceProxy.GetDashboardClaimsViews(filters);
            }
            return _claimsViews;
        }

        /// <summary>
        /// date is used only on a fetch. A later call with a different date but refresh false
        /// returns the container built for the earlier date.
        /// </summary>
        public static SnapshotCustomerContainer GetSnapshotCustomerContainer(DateTime date, bool refresh)
        {
            if (_snapshotCustomerContainer == null || refresh)
            {
                _snapshotCustomerContainer = ProxyManager.ReportingServiceProxy.GetSnapshotCustomers(date);
            }
            return _snapshotCustomerContainer;
        }

        /// <summary>
        /// Not cached: every call goes to the reporting service.
        /// </summary>
        public static DateTime GetSnapshotCustomerDateForDatePicker()
        {
            return ProxyManager.ReportingServiceProxy.GetSnapshotPoliciesDateForDatePicker();
        }

        /// <summary>
        /// Cache-or-fetch with no filters; the whole report list is cached until refresh.
        /// </summary>
        public static List<CustomerTotalPolicyAggragatesResultsReport> GetCustomerTotalPolicyAggragatesResultsReports(bool refresh)
        {
            if (_customerTotalPolicyAggragatesResultsReports == null || refresh)
            {
                _customerTotalPolicyAggragatesResultsReports = ProxyManager.ReportingServiceProxy.GetCustomerTotalPolicyAggragatesResultsReports();
            }
            return _customerTotalPolicyAggragatesResultsReports;
        }

        /// <summary>
        /// Filters apply only when the list is fetched.
        /// </summary>
        public static List<CreatedCustomersView> GetRecentCustomersViews(List<DashboardFilter> filters, bool refresh)
        {
            if (_recentCustomersViews == null || refresh)
            {
                _recentCustomersViews = ProxyManager.ReportingServiceProxy.GetCreatedCustomersViews(filters);
            }
            return _recentCustomersViews;
        }

        /// <summary>
        /// The fixed argument 180 is passed through with the filters on each fetch.
        /// </summary>
        public static List<SnapshotDownload> GetSnapshotDownloads(List<DashboardFilter> filters, bool refresh)
        {
            if (_snapshotDownloads == null || refresh)
            {
                _snapshotDownloads = ProxyManager.ReportingServiceProxy.GetSnapshotDownloads(180, filters);
            }
            return _snapshotDownloads;
        }

        /// <summary>
        /// Filters apply only when the list is fetched.
        /// </summary>
        public static List<LatestPoliciesView> GetExpiredLatestPoliciesViews(List<DashboardFilter> filters, bool refresh)
        {
            if (_expiredLatestPoliciesViews == null || refresh)
            {
                _expiredLatestPoliciesViews = ProxyManager.ReportingServiceProxy.GetExpiredLatestPolicies(filters);
            }
            return _expiredLatestPoliciesViews;
        }
        
        /// <summary>
        /// Filters apply only when the list is fetched.
        /// </summary>
        public static List<PoliciesView> GetHiddenPoliciesViews(List<DashboardFilter> filters, bool refresh)
        {
            if (_hiddenPoliciesViews == null || refresh)
            {
                _hiddenPoliciesViews = ProxyManager.ReportingServiceProxy.GetHiddenPolicies(filters);
            }
            return _hiddenPoliciesViews;
        }

        /// <summary>
        /// No filters are taken, so one cached list serves every caller until refresh.
        /// </summary>
        public static List<LedgerTransactionsView> GetOpenInvoicesView(bool refresh)
        {
            if (_openInvoicesView == null || refresh)
            {
                _openInvoicesView = ProxyManager.ReportingServiceProxy.GetOpenInvoices();
            }
            return _openInvoicesView;
        }

        /// <summary>
        /// userUID is used only on a fetch. A call for a second user with refresh false returns the
        /// first user's messages, so a change of user needs refresh true.
        /// </summary>
        public static List<OfflineMessage> GetConversationMessages(Guid userUID, bool refresh)
        {
            if (_conversationMessageList == null || refresh)
            {
                _conversationMessageList = ProxyManager.ThinDataServiceProxy.GetConversations(userUID);
            }
            return _conversationMessageList;
        }

        /// <summary>
        /// No filters; one cached list until refresh.
        /// </summary>
        public static List<CustomerWithCredits> GetCustomersWithCredit(bool refresh)
        {
            if (_customersWithCredits == null || refresh)
            {
                _customersWithCredits = ProxyManager.ThinDataServiceProxy.GetCustomersWithCredits();
            }
            return _customersWithCredits;
        }

        /// <summary>
        /// Filters apply only when the list is fetched.
        /// </summary>
        public static List<LatestPoliciesView> GetLostLatestPoliciesViews(List<DashboardFilter> filters, bool refresh)
        {
            if (_lostLatestPoliciesViews == null || refresh)
            {
                _lostLatestPoliciesViews = ProxyManager.ReportingServiceProxy.GetLostLatestPoliciesViews(filters);
            }
            return _lostLatestPoliciesViews;
        }

        /// <summary>
        /// Filters apply only when the list is fetched.
        /// </summary>
        public static List<LatestPoliciesView> GetMonolineLatestPoliciesViews(List<DashboardFilter> filters, bool refresh)
        {
            if (_monolineLatestPoliciesViews == null || refresh)
            {
                _monolineLatestPoliciesViews = ProxyManager.ReportingServiceProxy.GetMonolineLatestPoliciesViews(filters);
            }
            return _monolineLatestPoliciesViews;
        }

        /// <summary>
        /// Filters apply only when the list is fetched.
        /// </summary>
        public static List<LatestPoliciesView> GetNewBusinessLatestPoliciesViews(List<DashboardFilter> filters, bool refresh)
        {
            if (_nbsLatestPoliciesViews == null || refresh)
            {
                _nbsLatestPoliciesViews = ProxyManager.ReportingServiceProxy.GetLatestNewBusinessPolicies(filters);
            }
            return _nbsLatestPoliciesViews;
        }

        /// <summary>
        /// Filters apply only when the list is fetched.
        /// </summary>
        public static List<PendingTransaction> GetPendingTransactions(List<DashboardFilter> filters, bool refresh)
        {
            if (_pendingTransactions == null || refresh)
            {
                _pendingTransactions = ProxyManager.ReportingServiceProxy.GetPendingTransactions(filters);
            }
            return _pendingTransactions;
        }

        /// <summary>
        /// For a date D, the fetch passes D and then D minus one year. The parameter order is
        /// refresh first, then date, unlike GetSnapshotCustomerContainer. The date is ignored when
        /// the cache is used.
        /// </summary>
        public static SnapshotPolicyContainer GetSnapshotPolicyContainer(bool refresh, DateTime date)
        {
            if (_snapshotPolicyContainer == null || refresh)
            {
                _snapshotPolicyContainer = ProxyManager.ReportingServiceProxy.GetSnapshotPolicies(date, date.AddYears(-1));
            }
            return _snapshotPolicyContainer;
        }

        /// <summary>
        /// Not cached: every call goes to the reporting service.
        /// </summary>
        public static DateTime GetSnapshotPoliciesDateForDatePicker()
        {
            return ProxyManager.ReportingServiceProxy.GetSnapshotPoliciesDateForDatePicker();
        }

        /// <summary>
        /// date is used only on a fetch; a cached list keeps the date it was built for.
        /// </summary>
        public static List<SnapshotCarrier> GetSnapshotCarriers(bool refresh, DateTime date)
        {
            if (_snapshotCarriers == null || refresh)
            {
                _snapshotCarriers = ProxyManager.ReportingServiceProxy.GetSnapshotCarriers(date);
            }
            return _snapshotCarriers;
        }

        /// <summary>
        /// The fixed argument 120 is passed through with the filters on each fetch.
        /// </summary>
        public static List<LedgerTransactionsView> GetRecentReceiptsView(List<DashboardFilter> filters, bool refresh)
        {
            if (_recentReceiptsView == null || refresh)
            {
                _recentReceiptsView = ProxyManager.ReportingServiceProxy.GetRecentReceipts(120, filters);
            }
            return _recentReceiptsView;
        }

        /// <summary>
        /// The window runs from 120 days before today's midnight up to today's midnight, and it is
        /// fixed when the list is fetched.
        /// </summary>
        public static List<PolicyRetention> GetPolicyRetentions(List<DashboardFilter> filters, bool refresh)
        {
            if (_policyRetentions == null || refresh)
            {
                _policyRetentions = ProxyManager.ReportingServiceProxy.GetPolicyRetentions(DateTime.Today.AddDays(-120), DateTime.Today, filters);
            }
            return _policyRetentions;
        }

        /// <summary>
        /// Passes false to GetLatestPoliciesViews along with the filters, which apply only when the
        /// list is fetched.
        /// </summary>
        public static List<LatestPoliciesView> GetRenewedLatestPoliciesViews(List<DashboardFilter> filters, bool refresh)
        {
            if (_renewedLatestPoliciesViews == null || refresh)
            {
                _renewedLatestPoliciesViews = ProxyManager.ReportingServiceProxy.GetLatestPoliciesViews(false, filters);
            }
            return _renewedLatestPoliciesViews;
        }

        /// <summary>
        /// Filters apply only when the list is fetched.
        /// </summary>
        public static List<NewBusinessSalesRecord> GetSalesRecords(List<DashboardFilter> filters, bool refresh)
        {
            if (_salesRecords == null || refresh)
            {
                _salesRecords = ProxyManager.ReportingServiceProxy.GetNewBusinessSalesRecords(filters);
            }
            return _salesRecords;
        }

        /// <summary>
        /// Filters apply only when the list is fetched.
        /// </summary>
        public static List<TasksView> GetTaskViews(List<DashboardFilter> filters, bool refresh)
        {
            if (_taskViews == null || refresh)
            {
                _taskViews = ProxyManager.ReportingServiceProxy.GetTaskViews(filters);
            }
            return _taskViews;
        }

        /// <summary>
        /// Filters apply only when the list is fetched; the cached list is returned as is
        /// otherwise.
        /// </summary>
        public static List<ExDatesView> GetExDateViews(List<DashboardFilter> filters, bool refresh)
        {
            if (_exDateViews == null || refresh)
            {
                _exDateViews = ProxyManager.ReportingServiceProxy.GetAllExDateViews(filters);
            }
            return _exDateViews;
        }
        #endregion
        #endregion
    }
}
