/*
 * Declares the lists of report and dashboard definitions: dashboard codes, filter fields, source
 * fields, dataset codes and datasets, letter and report categories, and table links. None of these
 * calls takes an argument.
 */
using System.Collections.Generic;
using ReportEntities.Reports;

namespace Proxies.ReportingServiceProxy
{
    /// <summary>
    /// The report and dashboard code lists that SystemTypes loads.
    /// </summary>
    public partial interface IReportingService
    {
        List<DashboardCode> GetDashboardCodes();
        List<ReportCustomField> ReturnFilterChangeFields();
        List<ReportCustomSourceField> GetSourceFields();
        List<ReportDatasetCode> GetDatasetCodes();
        List<ReportDataset> ReturnDatasets();
        List<LetterCategory> ReturnLetterCategories();
        List<ReportCategory> ReturnReportCategories();
        List<ReportTableLink> ReturnTableLinks();
    }
}
