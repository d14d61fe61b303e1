/*
 * Wires every dashboard into the main form at startup. The scheduler is created first. Next come
 * the shared full views and tiles in DashboardGlobals, then one manager per dashboard, each built
 * from its full view and tile and passed to DashboardGlobals.AddManager. Building a manager is
 * what connects its tile and full view to data. RetentionManager, for example, hooks tile events
 * and the policy-update event in its constructor. DashboardControl later adds tiles by walking
 * Globals.DashboardManagers, so a dashboard shows up there only if a manager is registered here.
 * Three dashboards register a tile without a full view.
 */
using Dashboards.Classes;
using Dashboards.Controls.Activities;
using Dashboards.Controls.Agency;
using Dashboards.Controls.Alerts;
using Dashboards.Controls.Appointments;
using Dashboards.Controls.Claims;
using Dashboards.Controls.CustomerCredits;
using Dashboards.Controls.Customers;
using Dashboards.Controls.Downloads;
using Dashboards.Controls.Expirations;
using Dashboards.Controls.Hidden;
using Dashboards.Controls.IMS_User_Group;
using Dashboards.Controls.Invoices;
using Dashboards.Controls.LostPolicies;
using Dashboards.Controls.Memos;
using Dashboards.Controls.MergeActions;
using Dashboards.Controls.Messages;
using Dashboards.Controls.MonoLinePolicies;
using Dashboards.Controls.NewBusiness;
using Dashboards.Controls.Partners;
using Dashboards.Controls.Pending;
using Dashboards.Controls.Policies;
using Dashboards.Controls.Receipts;
using Dashboards.Controls.Renewals;
using Dashboards.Controls.ReportActions;
using Dashboards.Controls.Retention;
using Dashboards.Controls.Sales;
using Dashboards.Controls.Tasks;
using Dashboards.Controls.XDates;
using DashboardGlobals = Dashboards.Classes.Globals;

namespace SoldeLin
{
    public partial class MainForm
    {
        /// <summary>
        /// The dashboards' start: the scheduler, every full view and tile, and one manager per
        /// tile registered with the dashboards. The tile area takes the managers' tiles when it
        /// first shows, and the first showing refreshes them all.
        /// </summary>
        private static void SetUpDashboards()
        {
            // Gets the Quartz scheduler through the factory and blocks on Result until it is
            // available, so this method finishes only once a scheduler is assigned.
            DashboardGlobals.Scheduler = new Quartz.Impl.StdSchedulerFactory().GetScheduler().Result;
            // The full views and tiles must exist before the managers below, because each manager
            // is handed them from DashboardGlobals.
            DashboardGlobals.CreateMaximizedControls();
            DashboardGlobals.CreatePreviewControls();

            // Each constructor links its pair of controls and subscribes to events, so building a
            // manager is enough to make it live.
            AddDashboardManager(new MemoManager(DashboardGlobals.MemoMaximizedControl, DashboardGlobals.MemoPreviewControl));
            AddDashboardManager(new TaskManager(DashboardGlobals.TaskMaximizedControl, DashboardGlobals.TaskPreviewControl));
            AddDashboardManager(new ActivitiesManager(DashboardGlobals.ActivitiesMaximizedControl, DashboardGlobals.ActivitiesPreviewControl));
            AddDashboardManager(new AgencyManager(DashboardGlobals.AgencyMaximizedControl, DashboardGlobals.AgencyPreviewControl));
            AddDashboardManager(new AlertManager(DashboardGlobals.AlertMaximizedControl, DashboardGlobals.AlertPreviewControl));
            AddDashboardManager(new AppointmentManager(DashboardGlobals.AppointmentMaximizedControl, DashboardGlobals.AppointmentPreviewControl));
            AddDashboardManager(new ClaimsManager(DashboardGlobals.ClaimsMaximizedControl, DashboardGlobals.ClaimsPreviewControl));
            AddDashboardManager(new CustomersManager(DashboardGlobals.CustomersMaximizedControl, DashboardGlobals.CustomersPreviewControl));
            AddDashboardManager(new RecentCustomerManager(DashboardGlobals.RecentCustomerMaximizedControl, DashboardGlobals.RecentCustomerPreviewControl));
            AddDashboardManager(new DownloadsManager(DashboardGlobals.DownloadsByCarrierMaximizedControl, DashboardGlobals.DownloadsByCarrierPreviewControl));
            AddDashboardManager(new ExpirationManager(DashboardGlobals.ExpirationsMaximizedControl, DashboardGlobals.ExpirationsPreviewControl));
            AddDashboardManager(new HiddenPolicyManager(DashboardGlobals.HiddenPolicyMaximizedControl, DashboardGlobals.HiddenPolicyPreviewControl));
            AddDashboardManager(new LostPolicyManager(DashboardGlobals.LostPolicyMaximizedControl, DashboardGlobals.LostPolicyPreviewControl));
            AddDashboardManager(new MergeActionManager(DashboardGlobals.MergeActionMaximizedControl, DashboardGlobals.MergeActionPreviewControl));
            AddDashboardManager(new MonolineManager(DashboardGlobals.MonolineMaximizedControl, DashboardGlobals.MonolinePreviewControl));
            AddDashboardManager(new NewBusinessManager(DashboardGlobals.NewBusinessMaximizedControl, DashboardGlobals.NewBusinessPreviewControl));
            AddDashboardManager(new OpenInvoicesManager(DashboardGlobals.OpenInvoicesMaximizedControl, DashboardGlobals.OpenInvoicesPreviewControl));
            AddDashboardManager(new PendingManager(DashboardGlobals.PendingMaximizedControl, DashboardGlobals.PendingPreviewControl));
            AddDashboardManager(new PoliciesManager(DashboardGlobals.PoliciesMaximizedControl, DashboardGlobals.PoliciesPreviewControl));
            AddDashboardManager(new RecentReceiptsManager(DashboardGlobals.RecentReceiptsMaximizedControl, DashboardGlobals.RecentReceiptsPreviewControl));
            AddDashboardManager(new RenewalManager(DashboardGlobals.RenewalMaximizedControl, DashboardGlobals.RenewalPreviewControl));
            AddDashboardManager(new ReportManager(DashboardGlobals.ReportMaximizedControl, DashboardGlobals.ReportPreviewControl));
            // RetentionManager subscribes to UpdateManager.PolicyUpdated in its constructor, so it
            // receives policy updates from here on.
            AddDashboardManager(new RetentionManager(DashboardGlobals.RetentionMaximizedControl, DashboardGlobals.RetentionPreviewControl));
            AddDashboardManager(new SalesManager(DashboardGlobals.SalesMaximizedControl, DashboardGlobals.SalesPreviewControl));
            AddDashboardManager(new XDateManager(DashboardGlobals.XDateMaximizedControl, DashboardGlobals.XDatePreviewControl));
            AddDashboardManager(new OfflineMessagesManager(DashboardGlobals.OfflineMessagesMaximizedControl, DashboardGlobals.OfflineMessagesPreviewControl));
            AddDashboardManager(new CustomerCreditsManager(DashboardGlobals.CustomerCreditsMaximizedControl, DashboardGlobals.CustomerCreditsPreviewControl));
            // These managers get null for the full view. DashboardControl.DisplayDefault returns
            // without showing anything when a manager's PrimaryMaximizedControl is null.
            AddDashboardManager(new UserGroupManager(null, DashboardGlobals.UserGroupPreviewControl));
            AddDashboardManager(new PartnerManager(null, DashboardGlobals.PartnerPreviewControl));
            // This tile is created here instead of being taken from DashboardGlobals.
            AddDashboardManager(new Dashboards.Controls.IVANS_Exchange.IvansExchangeManager(null, new Dashboards.Controls.IVANS_Exchange.IvansExchangePreviewControl()));
        }

        private static void AddDashboardManager(BaseDashboardManager manager)
        {
            // Every manager is registered with null for both further AddManager arguments.
            DashboardGlobals.AddManager(manager, null, null);
        }
    }
}
