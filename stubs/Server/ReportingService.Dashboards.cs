// Stand-in for the missing server: the dashboards' calls (user tiles and filters, tile lists, snapshots, report and merge actions).
using System;
using System.Collections.Generic;
using System.Linq;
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

namespace Server
{
    public partial class ReportingService
    {
        public List<UserDashboard> GetUserDashboards(Guid userUID) =>
            Db.Query<UserDashboard>("SELECT * FROM UserDashboard WHERE UserUID = @p0", userUID);

        /// <summary>The user's tiles become exactly these; saved filters of tiles kept stay.</summary>
        public void SaveUserDashboards(Guid userUID, List<string> dashboardCodes, string defaultCode)
        {
            foreach (var dashboard in GetUserDashboards(userUID).Where(d => !dashboardCodes.Contains(d.DashboardCode)))
                Db.Execute("DELETE FROM UserDashboard WHERE UID = @p0", dashboard.UID);
            foreach (string code in dashboardCodes)
                Db.Execute("INSERT OR IGNORE INTO UserDashboard (UID, UserUID, DashboardCode) SELECT @p0, @p1, @p2 WHERE NOT EXISTS (SELECT 1 FROM UserDashboard WHERE UserUID = @p1 AND DashboardCode = @p2)", Guid.NewGuid(), userUID, code);
            Db.Execute("UPDATE UserDashboard SET UserDefault = (DashboardCode = @p1) WHERE UserUID = @p0", userUID, defaultCode ?? string.Empty);
        }

        public UserDashboard GetUserDashboard(Guid userUID, string dashboardCode) =>
            Db.QueryOne<UserDashboard>("SELECT * FROM UserDashboard WHERE UserUID = @p0 AND DashboardCode = @p1", userUID, dashboardCode);

        /// <summary>Keeps the filters (XML of a list of DashboardFilter) on the user's tile, added when the user has none; null clears them.</summary>
        public void SaveUserDashboardFilters(Guid userUID, string dashboardCode, string filters)
        {
            string xml = filters;
            Db.Execute("INSERT INTO UserDashboard (UID, UserUID, DashboardCode) SELECT @p0, @p1, @p2 WHERE NOT EXISTS (SELECT 1 FROM UserDashboard WHERE UserUID = @p1 AND DashboardCode = @p2)", Guid.NewGuid(), userUID, dashboardCode);
            Db.Execute("UPDATE UserDashboard SET DashboardFilter = @p2 WHERE UserUID = @p0 AND DashboardCode = @p1", userUID, dashboardCode, xml);
        }

        public List<PolicyProducer> GetAllPolicyProducersViews() =>
            Db.Query<PolicyProducer>("SELECT t.PolicyUID, p.UID AS ProducerUID, p.DisplayName AS ProducerName FROM PolicyTermProducer tp JOIN PolicyTerm t ON t.UID = tp.PolicyTermUID JOIN Producer p ON p.UID = tp.ProducerUID");

        public List<ActivitiesView> GetRecentActivities(DateTime refreshTime, List<DashboardFilter> filters) =>
            Db.Query<ActivitiesView>("SELECT * FROM ActivitiesView WHERE EntryStamp >= @p0 ORDER BY EntryStamp DESC", DateTime.Today.AddDays(-30));

        public SnapshotAgency GetSnapshotAgency() =>
            Db.QueryOne<SnapshotAgency>("SELECT COUNT(*) AS ActiveCustomers FROM Customer WHERE Active = 1");

        public List<AppointmentsView> GetAppointmentSummary(DateTime start, DateTime end, Guid userUID) =>
            Db.Query<AppointmentsView>("SELECT a.UID, a.Description, a.Location, a.StartDateTime, a.EndDateTime, au.UserUID FROM Appointment a JOIN AppointmentUser au ON au.AppointmentUID = a.UID WHERE au.UserUID = @p0 AND a.StartDateTime <= @p2 AND a.EndDateTime >= @p1 ORDER BY a.StartDateTime", userUID, start, end);

        public List<ClaimsView> GetDashboardClaimsViews(List<DashboardFilter> filters) =>
            Db.Query<ClaimsView>("SELECT * FROM ClaimsView WHERE IsClosed = 0 ORDER BY LossDate DESC");

        /// <summary>The active customers holding a policy in force on the date, with those policies' count and premium.</summary>
        public SnapshotCustomerContainer GetSnapshotCustomers(DateTime date) => new SnapshotCustomerContainer
        {
            Date = date,
            CurrentCustomers = Db.Query<SnapshotCustomer>("SELECT c.UID AS CustomerUID, c.DisplayName AS CustomerName, COUNT(t.PolicyTermUID) AS PolicyCount, IFNULL(SUM(t.FullTermPremium), 0) AS FullTermPremium FROM Customer c JOIN DashboardPolicyTermsView t ON t.CustomerUID = c.UID AND t.Active = 1 AND t.EffectiveDate <= @p0 AND t.ExpirationDate > @p0 WHERE c.Active = 1 GROUP BY c.UID", date)
        };

        public List<CustomerTotalPolicyAggragatesResultsReport> GetCustomerTotalPolicyAggragatesResultsReports() =>
            Db.Query<CustomerTotalPolicyAggragatesResultsReport>("SELECT r.entityUID AS CustomerUID, c.DisplayName AS CustomerName, r.PolicyCount, r.FullTermPremium AS TotalPremium FROM CustomerTotalPolicyAggragatesResultsReport r JOIN Customer c ON c.UID = r.entityUID");

        public List<CustomerTotalPolicyAggragatesResultsReport> GetCustomersByPolicyCount(int minimum, int maximum) =>
            GetCustomerTotalPolicyAggragatesResultsReports().Where(c => c.PolicyCount >= minimum && c.PolicyCount <= maximum).OrderBy(c => c.CustomerName).ToList();

        public List<CustomerTotalPolicyAggragatesResultsReport> GetCustomersByPremiumAmount(int minimum, int maximum) =>
            GetCustomerTotalPolicyAggragatesResultsReports().Where(c => c.TotalPremium >= minimum && c.TotalPremium <= maximum).OrderBy(c => c.CustomerName).ToList();

        public List<CreatedCustomersView> GetCreatedCustomersViews(List<DashboardFilter> filters) =>
            Db.Query<CreatedCustomersView>("SELECT * FROM CreatedCustomersView ORDER BY CreateDate DESC");

        public List<SnapshotDownload> GetSnapshotDownloads(int days, List<DashboardFilter> filters) =>
            Db.Query<SnapshotDownload>("SELECT * FROM DashboardDownloadsView WHERE Date >= DATE(@p0)", DateTime.Today.AddDays(-days))
                .Select(d => { d.UID = Guid.NewGuid(); return d; }).ToList();

        public List<LatestPoliciesView> GetExpiredLatestPolicies(List<DashboardFilter> filters) =>
            Db.Query<LatestPoliciesView>("SELECT * FROM DashboardLatestPoliciesView WHERE ExpirationDate < @p0 AND IFNULL(Hidden, 0) = 0 ORDER BY ExpirationDate DESC", DateTime.Today);

        public List<PoliciesView> GetHiddenPolicies(List<DashboardFilter> filters) =>
            Db.Query<PoliciesView>("SELECT * FROM PoliciesView WHERE Hidden = 1 ORDER BY CustomerName");

        public List<LedgerTransactionsView> GetOpenInvoices() =>
            Db.Query<LedgerTransactionsView>("SELECT v.*, c.AgencyUID FROM LedgerTransactionsView v JOIN Customer c ON c.UID = v.CustomerUID WHERE v.TransactionType = 'INV' AND v.Voided = 0 AND v.InvoiceBalance > 0 ORDER BY v.Date");

        public List<LatestPoliciesView> GetLostLatestPoliciesViews(List<DashboardFilter> filters) =>
            Db.Query<LatestPoliciesView>("SELECT * FROM DashboardLatestPoliciesView WHERE Active = 0 AND IFNULL(Hidden, 0) = 0 ORDER BY TransactionEffectiveDate DESC");

        public List<LatestPoliciesView> GetMonolineLatestPoliciesViews(List<DashboardFilter> filters) =>
            Db.Query<LatestPoliciesView>("SELECT * FROM DashboardLatestPoliciesView WHERE Active = 1 AND CustomerActivePolicies = 1 AND IFNULL(Hidden, 0) = 0 ORDER BY CustomerName");

        public List<LatestPoliciesView> GetLatestNewBusinessPolicies(List<DashboardFilter> filters) =>
            Db.Query<LatestPoliciesView>("SELECT * FROM DashboardLatestPoliciesView WHERE Active = 1 AND TermCount <= 1 AND IFNULL(Hidden, 0) = 0 ORDER BY EffectiveDate DESC");

        /// <summary>Active policies whose latest term ends from today on (expired false), or before today.</summary>
        public List<LatestPoliciesView> GetLatestPoliciesViews(bool expired, List<DashboardFilter> filters) =>
            Db.Query<LatestPoliciesView>("SELECT * FROM DashboardLatestPoliciesView WHERE Active = 1 AND IFNULL(Hidden, 0) = 0 AND (ExpirationDate < @p0) = @p1 ORDER BY ExpirationDate", DateTime.Today, expired);

        public LatestPoliciesView GetLatestPolicyView(Guid policyUID) =>
            Db.QueryOne<LatestPoliciesView>("SELECT * FROM DashboardLatestPoliciesView WHERE UID = @p0", policyUID);

        public List<PendingTransaction> GetPendingTransactions(List<DashboardFilter> filters) =>
            Db.Query<PendingTransaction>("SELECT * FROM DashboardPendingTransactionsView ORDER BY ImportStamp DESC");

        public SnapshotPolicyContainer GetSnapshotPolicies(DateTime date, DateTime priorDate) => new SnapshotPolicyContainer
        {
            Date = date,
            CurrentPolicies = SnapshotPoliciesOn(date, true),
            PriorPolicies = SnapshotPoliciesOn(priorDate, false)
        };

        private List<SnapshotPolicy> SnapshotPoliciesOn(DateTime date, bool current) =>
            Db.Query<SnapshotPolicy>("SELECT PolicyUID, PolicyNumber, CarrierUID, Carrier, PolicyLineUID, PolicyLine, FullTermPremium, @p1 AS Current FROM DashboardPolicyTermsView WHERE EffectiveDate <= @p0 AND ExpirationDate > @p0", date, current);

        public DateTime GetSnapshotPoliciesDateForDatePicker()
        {
            object first = Db.Scalar("SELECT MIN(EffectiveDate) FROM PolicyTerm");
            return first == null || first is DBNull ? DateTime.Today : (DateTime)Db.FromDb(first, typeof(DateTime));
        }

        public List<SnapshotCarrier> GetSnapshotCarriers(DateTime date) =>
            Db.Query<SnapshotCarrier>("SELECT CarrierUID, Carrier, SUM(EffectiveDate <= @p0 AND ExpirationDate > @p0) AS CurrentPolicies, SUM(CASE WHEN EffectiveDate <= @p0 AND ExpirationDate > @p0 THEN FullTermPremium ELSE 0 END) AS CurrentPremium, SUM(EffectiveDate <= @p1 AND ExpirationDate > @p1) AS PriorPolicies, SUM(CASE WHEN EffectiveDate <= @p1 AND ExpirationDate > @p1 THEN FullTermPremium ELSE 0 END) AS PriorPremium FROM DashboardPolicyTermsView GROUP BY CarrierUID", date, date.AddYears(-1));

        public List<LedgerTransactionsView> GetRecentReceipts(int days, List<DashboardFilter> filters) =>
            Db.Query<LedgerTransactionsView>("SELECT v.*, c.AgencyUID FROM LedgerTransactionsView v JOIN Customer c ON c.UID = v.CustomerUID WHERE v.TransactionType = 'RECPT' AND v.Date >= @p0 ORDER BY v.Date DESC", DateTime.Today.AddDays(-days));

        /// <summary>The terms that expired in the period, renewed (a later term exists) or lost, with their producers.</summary>
        public List<PolicyRetention> GetPolicyRetentions(DateTime start, DateTime end, List<DashboardFilter> filters)
        {
            var retentions = Db.Query<PolicyRetention>("SELECT * FROM DashboardPolicyTermsView WHERE ExpirationDate >= @p0 AND ExpirationDate <= @p1", start, end);
            var producers = Db.Query<TermProducer>("SELECT tp.PolicyTermUID, p.UID AS ProducerUID, p.DisplayName AS ProducerName FROM PolicyTermProducer tp JOIN Producer p ON p.UID = tp.ProducerUID");
            foreach (var retention in retentions)
                retention.PolicyProducers = producers.Where(p => p.PolicyTermUID == retention.PolicyTermUID)
                    .Select(p => new PolicyProducer { PolicyUID = retention.PolicyUID, ProducerUID = p.ProducerUID, ProducerName = p.ProducerName }).ToList();
            return retentions;
        }

        private class TermProducer
        {
            public Guid PolicyTermUID { get; set; }
            public Guid ProducerUID { get; set; }
            public string ProducerName { get; set; }
        }

        public PolicyRetention GetPolicyRetention(Guid policyTermUID) =>
            GetPolicyRetentions(DateTime.MinValue, DateTime.MaxValue, null).FirstOrDefault(r => r.PolicyTermUID == policyTermUID);

        /// <summary>New business: each policy's first term, dated by its effective date.</summary>
        public List<NewBusinessSalesRecord> GetNewBusinessSalesRecords(List<DashboardFilter> filters)
        {
            var calendar = System.Globalization.CultureInfo.CurrentCulture;
            var records = Db.Query<NewBusinessSalesRecord>("SELECT PolicyTermUID, PolicyUID, CustomerUID AS EntityUID, CustomerName, PolicyNumber, CarrierUID, Carrier, ProducerUID, PolicyLine, EffectiveDate, ExpirationDate, FullTermPremium FROM DashboardPolicyTermsView WHERE EffectiveDate = FirstEffectiveDate AND EffectiveDate >= @p0", new DateTime(DateTime.Today.Year - 1, 1, 1));
            foreach (var record in records)
            {
                record.Year = record.EffectiveDate.Year;
                record.Month = record.EffectiveDate.Month;
                record.Week = calendar.Calendar.GetWeekOfYear(record.EffectiveDate, calendar.DateTimeFormat.CalendarWeekRule, calendar.DateTimeFormat.FirstDayOfWeek);
            }
            return records;
        }

        public List<TasksView> GetTaskViews(List<DashboardFilter> filters) =>
            Db.Query<TasksView>("SELECT v.*, v.AssignedToUID AS UserUID, v.Completed AS IsCompleted, e.CustomerType FROM TasksView v LEFT JOIN Entity e ON e.UID = v.EntityUID WHERE v.Completed = 0 ORDER BY v.DueDate");

        public List<ExDatesView> GetAllExDateViews(List<DashboardFilter> filters) =>
            Db.Query<ExDatesView>("SELECT v.*, x.ProducerUID, x.CarrierUID, e.CSRUID, 1 AS Active, x.Status AS ExDatePrimaryStatusCode FROM ExDatesView v JOIN ExDate x ON x.UID = v.UID LEFT JOIN Entity e ON e.UID = v.CustomerUID ORDER BY v.ExDate");

        public List<ReportActionForViewing> GetReportActionsForViewing(List<DashboardFilter> filters) =>
            Db.Query<ReportActionForViewing>("SELECT * FROM DashboardReportActionsView ORDER BY RunDate DESC");

        public void UpdateReportActionStatus(Guid reportActionUID, Guid userUID, string status) =>
            Db.Execute("INSERT OR REPLACE INTO ReportActionUser (ReportActionUID, UserUID, StatusCode) VALUES (@p0, @p1, @p2)", reportActionUID, userUID, status);

        public void DeleteReportAction(Guid reportActionUID) =>
            Db.Execute("DELETE FROM ReportAction WHERE UID = @p0", reportActionUID);

        /// <summary>The unsent merge actions; the sent ones too when the "Read" filter (the tile's Include Sent Actions) is on.</summary>
        public List<MergeActionView> GetMergeActionViews(List<DashboardFilter> filters) =>
            Db.Query<MergeActionView>("SELECT m.UID, m.EntityUID, e.EntityName, m.RecordUID, m.RecordType, m.RecordType AS RecordTypeDescription, m.RunDate, m.Description, m.Sent, m.MergeActionSection, m.ScheduleUID, m.UserUID FROM MergeAction m LEFT JOIN Entity e ON e.UID = m.EntityUID WHERE (m.Sent = 0 OR @p0 = 1) ORDER BY m.RunDate DESC",
                Equals(filters?.FirstOrDefault(f => f.FilterName == "Read")?.FilterValue, true));

        public void UpdateMergeActionStatus(Guid mergeActionUID) =>
            Db.Execute("UPDATE MergeAction SET Sent = 1 WHERE UID = @p0", mergeActionUID);

        public void DeleteMergeAction(Guid mergeActionUID) =>
            Db.Execute("DELETE FROM MergeAction WHERE UID = @p0", mergeActionUID);
    }
}
