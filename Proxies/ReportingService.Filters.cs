/*
 * Declares the calls behind the report filter panel, the report data sources and the report
 * editor. They run report SQL, load and save reports together with their display fields and sort
 * orders, and supply the value lists the filters offer. A report's display fields and order-bys
 * are saved and deleted by the report's UID, so those parts are tied to that key.
 */
using System;
using System.Collections.Generic;
using Entities;
using Entities.Activities;
using ReportEntities;
using ReportEntities.Reports;

namespace Proxies.ReportingServiceProxy
{
    /// <summary>
    /// The report filter panel and the report data source methods: lists of the filters, saved
    /// reports and their parts, and the runs of report SQL.
    /// </summary>
    public partial interface IReportingService
    {
        /// <summary>
        /// Runs the SQL and returns a List of the dataset's class (ReportViews.name, or
        /// Classes.alternativeName when given).
        /// </summary>
        object GetReportResults(string name, string sql, List<ParameterItem> parameters, string alternativeName);
        /// <summary>
        /// Returns object, like GetReportResults, so the caller must know which type comes back.
        /// </summary>
        object GetCustomerSummaryReport(string sql);
        List<Item> GetSourceList(ReportCustomField field, bool activeOnly);
        List<string> GetClaimNoteTypes();

        Report CreateNewReport();
        Report ReturnReport(Guid reportUID);
        /// <summary>
        /// Returns the saved report's Guid; newFlag and the saving user's UID are passed along with
        /// the report.
        /// </summary>
        Guid SaveReport(Report report, bool newFlag, Guid userUID);
        void DeleteReport(Guid reportUID);
        List<Report> ReturnAllReports();
        List<Report> ReturnReports(Guid datasetUID, bool find);
        List<Report> ReturnUnlockedReports();
        List<Report> ReturnInvoiceReceiptReports();
        void SaveDataset(ReportDataset dataset);
        List<ReportDisplayField> ReturnDisplayFields(Guid reportUID);
        /// <summary>
        /// Selects display fields by dataset code rather than by report, with the distinct and
        /// displayInSearch flags choosing which fields.
        /// </summary>
        List<ReportDisplayField> GetDisplayFields(string datasetCode, bool distinct, bool displayInSearch);
        void SaveDisplayFields(List<ReportDisplayField> fields, Guid reportUID);
        void DeleteReportDisplayFields(Guid reportUID);
        /// <summary>
        /// reportUID is nullable here, unlike in the other per-report calls.
        /// </summary>
        List<ReportOrderBy> ReturnOrderBys(Guid? reportUID);
        void SaveOrderBys(List<ReportOrderBy> orderBys, Guid reportUID);
        void DeleteReportOrderBys(Guid reportUID);
        List<ReportLayout> ReturnLayouts();
        List<ReportFavorite> ReturnReportFavorites(Guid userUID);
        EntitiesView GetSearchEntity(Guid entityUID);

        List<AL3LOBCodesView> GetAL3Lines();
        List<AL3TransactionCodes> GetTransactionTypes();
        List<string> GetAL3MachineAddresses();
        List<WritingCompany> GetWritingCompanies();
        List<ActivityType> GetActivityTypes();
        List<ActivityType> GetExDateActivityTypes();
        List<Section> GetSections();
        List<string> GetVehicleMakes();
        List<string> GetVehicleModels();
        List<string> GetVehicleCoverageCodes();
        List<string> GetAlertTypes();
        List<string> GetAlertLOBs();
        List<string> GetCounties();
    }
}
