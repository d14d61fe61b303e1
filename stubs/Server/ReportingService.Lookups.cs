// Stand-in for the missing server: the report and dashboard code lists.
using System.Collections.Generic;
using ReportEntities.Reports;

namespace Server
{
    public partial class ReportingService
    {
        public List<DashboardCode> GetDashboardCodes() => Db.Query<DashboardCode>("SELECT * FROM DashboardCode ORDER BY Description");
        public List<ReportCustomField> ReturnFilterChangeFields() => Db.Query<ReportCustomField>("SELECT * FROM ReportCustomField ORDER BY DatasetCode, Description");
        public List<ReportCustomSourceField> GetSourceFields() => Db.Query<ReportCustomSourceField>("SELECT * FROM ReportCustomSourceField");
        public List<ReportDatasetCode> GetDatasetCodes() => Db.Query<ReportDatasetCode>("SELECT * FROM ReportDatasetCode ORDER BY Code");
        public List<ReportDataset> ReturnDatasets() => Db.Query<ReportDataset>("SELECT * FROM ReportDataset ORDER BY DisplayName");
        public List<LetterCategory> ReturnLetterCategories() => Db.Query<LetterCategory>("SELECT * FROM LetterCategory ORDER BY DisplayName");
        public List<ReportCategory> ReturnReportCategories() => Db.Query<ReportCategory>("SELECT * FROM ReportCategory ORDER BY DisplayName");
        public List<ReportTableLink> ReturnTableLinks() => Db.Query<ReportTableLink>("SELECT * FROM ReportTableLink");
    }
}
