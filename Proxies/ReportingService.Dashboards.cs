/*
 * Declares the reporting service's dashboard calls: the user's dashboard lists and saved filters,
 * the data behind each tile, and status changes and deletes of report and merge actions. Most tile
 * queries take a List<DashboardFilter>, the form in which a dashboard's filters reach the service.
 * A dashboard code identifies one of a user's dashboards across GetUserDashboard,
 * SaveUserDashboards and SaveUserDashboardFilters.
 */
using System;
using System.Collections.Generic;
using Common;
using Entities;
using Entities.Accounting;
using Entities.Activities;
using Entities.Appointments;
using Entities.Claims;
using Entities.Merge;
using Entities.Policies;
using ReportEntities.Classes;
using ReportEntities.ReportViews;
using ReportEntities.Reports;

namespace Proxies.ReportingServiceProxy
{
    /// <summary>
    /// The dashboards: the user's tiles and saved filters, the tiles' lists and snapshots.
    /// </summary>
    public partial interface IReportingService
    {
        List<UserDashboard> GetUserDashboards(Guid userUID);
        /// <summary>
        /// Takes the chosen dashboard codes and, separately, the code of the default dashboard.
        /// Filters are not saved by this call; they go through SaveUserDashboardFilters, keyed on
        /// user and code.
        /// </summary>
        void SaveUserDashboards(Guid userUID, List<string> dashboardCodes, string defaultCode);
        UserDashboard GetUserDashboard(Guid userUID, string dashboardCode);
        /// <summary>
        /// Here the filters arrive as one string, while the tile queries take
        /// List&lt;DashboardFilter&gt;. The saved form therefore differs from the form the queries
        /// use.
        /// </summary>
        void SaveUserDashboardFilters(Guid userUID, string dashboardCode, string filters);

        List<PolicyProducer> GetAllPolicyProducersViews();
        List<ActivitiesView> GetRecentActivities(DateTime refreshTime, List<DashboardFilter> filters);
        SnapshotAgency GetSnapshotAgency();
        List<AppointmentsView> GetAppointmentSummary(DateTime start, DateTime end, Guid userUID);
        List<ClaimsView> GetDashboardClaimsViews(List<DashboardFilter> filters);
        SnapshotCustomerContainer GetSnapshotCustomers(DateTime date);
        List<CustomerTotalPolicyAggragatesResultsReport> GetCustomerTotalPolicyAggragatesResultsReports();
        List<CustomerTotalPolicyAggragatesResultsReport> GetCustomersByPolicyCount(int minimum, int maximum);
        /// <summary>
        /// The premium bounds are whole numbers (int), the same type as the policy-count bounds of
        /// GetCustomersByPolicyCount.
        /// </summary>
        List<CustomerTotalPolicyAggragatesResultsReport> GetCustomersByPremiumAmount(int minimum, int maximum);
        List<CreatedCustomersView> GetCreatedCustomersViews(List<DashboardFilter> filters);
        List<SnapshotDownload> GetSnapshotDownloads(int days, List<DashboardFilter> filters);
        List<LatestPoliciesView> GetExpiredLatestPolicies(List<DashboardFilter> filters);
        List<PoliciesView> GetHiddenPolicies(List<DashboardFilter> filters);
        List<LedgerTransactionsView> GetOpenInvoices();
        List<LatestPoliciesView> GetLostLatestPoliciesViews(List<DashboardFilter> filters);
        List<LatestPoliciesView> GetMonolineLatestPoliciesViews(List<DashboardFilter> filters);
        List<LatestPoliciesView> GetLatestNewBusinessPolicies(List<DashboardFilter> filters);
        /// <summary>
        /// The expired flag lets one call serve both expired and current latest policies.
        /// GetExpiredLatestPolicies is a separate call for the expired list.
        /// </summary>
        List<LatestPoliciesView> GetLatestPoliciesViews(bool expired, List<DashboardFilter> filters);
        LatestPoliciesView GetLatestPolicyView(Guid policyUID);
        List<PendingTransaction> GetPendingTransactions(List<DashboardFilter> filters);
        SnapshotPolicyContainer GetSnapshotPolicies(DateTime date, DateTime priorDate);
        DateTime GetSnapshotPoliciesDateForDatePicker();
        List<SnapshotCarrier> GetSnapshotCarriers(DateTime date);
        List<LedgerTransactionsView> GetRecentReceipts(int days, List<DashboardFilter> filters);
        List<PolicyRetention> GetPolicyRetentions(DateTime start, DateTime end, List<DashboardFilter> filters);
        PolicyRetention GetPolicyRetention(Guid policyTermUID);
        List<NewBusinessSalesRecord> GetNewBusinessSalesRecords(List<DashboardFilter> filters);
        List<TasksView> GetTaskViews(List<DashboardFilter> filters);
        List<ExDatesView> GetAllExDateViews(List<DashboardFilter> filters);

        List<ReportActionForViewing> GetReportActionsForViewing(List<DashboardFilter> filters);
        /// <summary>
        /// A report action's status change records the user and takes the status as a string. A
        /// merge action's status changes by its UID alone.
        /// </summary>
        void UpdateReportActionStatus(Guid reportActionUID, Guid userUID, string status);
        void DeleteReportAction(Guid reportActionUID);

        List<MergeActionView> GetMergeActionViews(List<DashboardFilter> filters);
        void UpdateMergeActionStatus(Guid mergeActionUID);
        void DeleteMergeAction(Guid mergeActionUID);
    }
}
