using System;
using System.Collections.Generic;
using System.Data;
using ReportEntities.Classes;
using ReportEntities.Reports;

namespace Proxies.ReportingServiceProxy
{
    /// <summary>
    /// The report screens: favourite tiles, reports captured by actions, the bulk clean-up and the
    /// SQL console.
    /// </summary>
    public partial interface IReportingService
    {
        List<ReportFavoritesView> ReturnReportFavoritesView(Guid userUID);
        ReportActionForDisplayingReport GetReportActionForDisplayingReport(Guid reportActionUID);
        void PerformMaintenanceCleanup(Guid userUID, string table, string field, List<Guid> uids, object value);
        DataSet ExecuteSQL(string sql);
        DataSet ExecuteSQLWithMessage(string sql, ref string message);
        void BackupTable(string table, string folder);
        string PerformDiffBackup();
    }
}
