// Stand-in for the missing server: the report filter panel's lists, saved reports and their parts, and the runs of report SQL.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using Entities;
using Entities.Activities;
using ReportEntities;
using ReportEntities.Reports;

namespace Server
{
    public partial class ReportingService
    {
        /// <summary>
        /// Runs the client's report SQL: its @names become the Db's positional parameters, and the
        /// rows map to the dataset's class (ReportViews.name, or Classes.alternativeName).
        /// </summary>
        public object GetReportResults(string name, string sql, List<ParameterItem> parameters, string alternativeName)
        {
            var assembly = typeof(Report).Assembly;
            Type type = string.IsNullOrEmpty(alternativeName) ? assembly.GetType("ReportEntities.ReportViews." + name, true) : assembly.GetType("ReportEntities.Classes." + alternativeName, true);
            var values = new List<object>();
            string text = Regex.Replace(ReportTSql.Rewrite(sql), @"@(\w+)", match =>
            {
                ParameterItem parameter = parameters?.FirstOrDefault(p => p.Name == match.Groups[1].Value);
                if (parameter == null)
                    return match.Value;
                // A True/False condition's value comes as the text "True"/"False", which SQL Server turns into a bit.
                values.Add(parameter.Value is string word && bool.TryParse(word, out bool flag) ? flag : parameter.Value);
                return "@p" + (values.Count - 1);
            });
            return typeof(Db).GetMethod("Query").MakeGenericMethod(type).Invoke(Db, new object[] { text, values.ToArray() });
        }

        public object GetCustomerSummaryReport(string sql) => GetReportResults("CustomerSummaryReport", sql, null, null);

        /// <summary>
        /// The pick list of a lookup column, from the table its ReportSourceList row names; Guid
        /// columns get Guid values.
        /// </summary>
        public List<Item> GetSourceList(ReportCustomField field, bool activeOnly)
        {
            ReportSourceList source = Db.QueryOne<ReportSourceList>("SELECT * FROM ReportSourceList WHERE UID = @p0", field.SourceUID);
            if (source == null)
                return new List<Item>();
            string active = string.IsNullOrEmpty(source.ActiveField) ? string.Empty : " WHERE " + source.ActiveField + " = 1 OR @p0 = 0";
            List<Item> items = Db.Query<Item>("SELECT " + source.DescriptionField + " AS Description, " + source.ValueField + " AS Value FROM " + source.TableName + active + " ORDER BY 1", activeOnly);
            if (field.FieldType == "System.Guid")
                items.ForEach(i => i.Value = Guid.Parse(i.Value.ToString()));
            return items;
        }

        public List<string> GetClaimNoteTypes() => Strings("SELECT DISTINCT ClaimNoteType AS Value FROM ClaimNote WHERE ClaimNoteType IS NOT NULL ORDER BY 1");

        public Report CreateNewReport() => new Report { UID = Guid.NewGuid() };

        public Report ReturnReport(Guid reportUID) => WithParts(Db.QueryOne<Report>("SELECT * FROM Report WHERE UID = @p0", reportUID));

        /// <summary>
        /// Writes the report with its pieces and required fields; a new report gets a new UID.
        /// </summary>
        public Guid SaveReport(Report report, bool newFlag, Guid userUID)
        {
            if (newFlag || report.UID == Guid.Empty)
                report.UID = Guid.NewGuid();
            report.Locked = report.Locked ?? false;
            Db.Save("Report", report);
            Db.Execute("DELETE FROM ReportPiece WHERE ReportUID = @p0", report.UID);
            Db.Execute("DELETE FROM ReportRequiredField WHERE ReportUID = @p0", report.UID);
            foreach (ReportPiece piece in report.ReportPieces.Where(p => p.ChangeTracker.State != ObjectState.Deleted))
            {
                piece.ReportUID = report.UID;
                Db.Save("ReportPiece", piece);
            }
            foreach (ReportRequiredField field in report.ReportRequiredFields.Where(f => f.ChangeTracker.State != ObjectState.Deleted))
            {
                field.ReportUID = report.UID;
                Db.Save("ReportRequiredField", field);
            }
            return report.UID;
        }

        public void DeleteReport(Guid reportUID)
        {
            Db.Execute("DELETE FROM ReportPiece WHERE ReportUID = @p0", reportUID);
            Db.Execute("DELETE FROM ReportRequiredField WHERE ReportUID = @p0", reportUID);
            Db.Execute("DELETE FROM Report WHERE UID = @p0", reportUID);
        }

        public List<Report> ReturnAllReports() => Db.Query<Report>("SELECT * FROM Report ORDER BY Name").Select(WithParts).ToList();

        public List<Report> ReturnReports(Guid datasetUID, bool find) => Db.Query<Report>("SELECT * FROM Report WHERE DatasetUID = @p0 AND IsFind = @p1 ORDER BY Name", datasetUID, find).Select(WithParts).ToList();

        public List<Report> ReturnUnlockedReports() => Db.Query<Report>("SELECT * FROM Report WHERE Locked = 0 ORDER BY Name").Select(WithParts).ToList();

        /// <summary>
        /// The reports of the invoice and receipt datasets (CIRR, CRRR, LIRR).
        /// </summary>
        public List<Report> ReturnInvoiceReceiptReports() => Db.Query<Report>("SELECT r.* FROM Report r JOIN ReportDataset d ON d.UID = r.DatasetUID WHERE d.ResultCode IN ('CIRR', 'CRRR', 'LIRR') ORDER BY r.Name").Select(WithParts).ToList();

        public void SaveDataset(ReportDataset dataset) => Db.Save("ReportDataset", dataset);

        public List<ReportDisplayField> ReturnDisplayFields(Guid reportUID) => Db.Query<ReportDisplayField>("SELECT * FROM ReportDisplayField WHERE ReportUID = @p0 ORDER BY SequenceNumber", reportUID);

        /// <summary>
        /// The default fields of a dataset: those saved with no report.
        /// </summary>
        public List<ReportDisplayField> GetDisplayFields(string datasetCode, bool distinct, bool displayInSearch) =>
            Db.Query<ReportDisplayField>("SELECT * FROM ReportDisplayField WHERE ReportUID IS NULL AND DatasetCode = @p0 AND (@p1 = 0 OR DistinctField = 1) AND (@p2 = 0 OR DisplayInSearch = 1) ORDER BY SequenceNumber",
                datasetCode, distinct, displayInSearch);

        public void SaveDisplayFields(List<ReportDisplayField> fields, Guid reportUID)
        {
            foreach (ReportDisplayField field in fields)
            {
                if (field.ChangeTracker.State == ObjectState.Deleted)
                    Db.Execute("DELETE FROM ReportDisplayField WHERE UID = @p0", field.UID);
                else
                    Db.Save("ReportDisplayField", field);
            }
        }

        public void DeleteReportDisplayFields(Guid reportUID) => Db.Execute("DELETE FROM ReportDisplayField WHERE ReportUID = @p0", reportUID);

        public List<ReportOrderBy> ReturnOrderBys(Guid? reportUID) => Db.Query<ReportOrderBy>("SELECT * FROM ReportOrderBy WHERE ReportUID = @p0 ORDER BY SequenceNumber", reportUID);

        public void SaveOrderBys(List<ReportOrderBy> orderBys, Guid reportUID) => orderBys.ForEach(o => Db.Save("ReportOrderBy", o));

        public void DeleteReportOrderBys(Guid reportUID) => Db.Execute("DELETE FROM ReportOrderBy WHERE ReportUID = @p0", reportUID);

        public List<ReportLayout> ReturnLayouts() => Db.Query<ReportLayout>("SELECT * FROM ReportLayout ORDER BY DisplayName");

        public List<ReportFavorite> ReturnReportFavorites(Guid userUID) => Db.Query<ReportFavorite>("SELECT * FROM ReportFavorite WHERE UserUID = @p0", userUID);

        /// <summary>
        /// The entity a search is opened for, typed as the search screen reads it: "R" for an
        /// agency record, "C" for a customer or prospect.
        /// </summary>
        public EntitiesView GetSearchEntity(Guid entityUID) => Db.QueryOne<EntitiesView>(
            "SELECT UID, EntityName, EntityName AS DisplayName, CASE WHEN EntityType IN ('Agency Record', 'R') THEN 'R' ELSE 'C' END AS EntityType FROM Entity WHERE UID = @p0", entityUID);

        public List<AL3LOBCodesView> GetAL3Lines() => Db.Query<AL3LOBCodesView>("SELECT * FROM AL3LOBCodesView ORDER BY AL3CodeDescription");

        public List<AL3TransactionCodes> GetTransactionTypes() => Db.Query<AL3TransactionCodes>("SELECT * FROM AL3TransactionCodes ORDER BY AL3CodeDescription");

        public List<string> GetAL3MachineAddresses() => Strings("SELECT DISTINCT MachineAddress AS Value FROM AL3Download WHERE MachineAddress IS NOT NULL ORDER BY 1");

        public List<WritingCompany> GetWritingCompanies() => Db.Query<WritingCompany>("SELECT * FROM WritingCompany ORDER BY DisplayName");

        public List<ActivityType> GetActivityTypes() => Db.Query<ActivityType>("SELECT * FROM ActivityType WHERE IsExDate = 0 ORDER BY Description");

        public List<ActivityType> GetExDateActivityTypes() => Db.Query<ActivityType>("SELECT * FROM ActivityType WHERE IsExDate = 1 ORDER BY Description");

        public List<Section> GetSections() => Db.Query<Section>("SELECT * FROM ActivitySection ORDER BY Description");

        public List<string> GetVehicleMakes() => Strings("SELECT DISTINCT Make AS Value FROM Vehicle WHERE Make IS NOT NULL ORDER BY 1");

        public List<string> GetVehicleModels() => Strings("SELECT DISTINCT Model AS Value FROM Vehicle WHERE Model IS NOT NULL ORDER BY 1");

        public List<string> GetVehicleCoverageCodes() => Strings("SELECT DISTINCT CoverageCode AS Value FROM Vehicle WHERE CoverageCode IS NOT NULL ORDER BY 1");

        public List<string> GetAlertTypes() => Strings("SELECT DISTINCT AlertType AS Value FROM PolicyAlert WHERE AlertType IS NOT NULL ORDER BY 1");

        public List<string> GetAlertLOBs() => Strings("SELECT DISTINCT AlertLOB AS Value FROM PolicyAlert WHERE AlertLOB IS NOT NULL ORDER BY 1");

        public List<string> GetCounties() => Strings("SELECT DISTINCT County AS Value FROM PolicyAlert WHERE County IS NOT NULL ORDER BY 1");

        private List<string> Strings(string sql) => Db.Query<StringRow>(sql).Select(r => r.Value).ToList();

        private Report WithParts(Report report)
        {
            if (report == null)
                return null;
            report.ReportPieces = Db.Query<ReportPiece>("SELECT * FROM ReportPiece WHERE ReportUID = @p0", report.UID);
            report.ReportRequiredFields = Db.Query<ReportRequiredField>("SELECT * FROM ReportRequiredField WHERE ReportUID = @p0", report.UID);
            report.ReportOrderBys = Db.Query<ReportOrderBy>("SELECT * FROM ReportOrderBy WHERE ReportUID = @p0 ORDER BY SequenceNumber", report.UID);
            report.ReportDisplayFields = ReturnDisplayFields(report.UID);
            return report;
        }

        private class StringRow
        {
            public string Value { get; set; }
        }

        private class ReportSourceList
        {
            public Guid UID { get; set; }
            public string TableName { get; set; }
            public string DescriptionField { get; set; }
            public string ValueField { get; set; }
            public string ActiveField { get; set; }
        }
    }
}
