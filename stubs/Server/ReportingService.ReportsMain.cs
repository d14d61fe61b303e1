// Stand-in for the missing server: favourite tiles, captured reports, the bulk clean-up and the SQL console of the report screens.
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Entities;
using Mono.Data.Sqlite;
using ReportEntities.Classes;
using ReportEntities.Reports;

namespace Server
{
    public partial class ReportingService
    {
        // The clean-up's table names, as the client gives them, and the table and key column each stands for here.
        private static readonly Dictionary<string, string[]> _cleanupTables = new Dictionary<string, string[]>
        {
            { "Entities", new[] { "Entity", "UID" } },
            { "Customers", new[] { "Entity", "UID" } },
            { "Policies", new[] { "Policy", "UID" } },
            { "Tasks", new[] { "Task", "UID" } },
            { "TaskResources", new[] { "TaskResource", "TaskUID" } },
            { "EntityTags", new[] { "EntityTags", "EntityUID" } },
            { "PolicyTags", new[] { "PolicyTags", "PolicyUID" } },
            { "NoteTags", new[] { "NoteTags", "NoteHeaderUID" } }
        };

        public List<ReportFavoritesView> ReturnReportFavoritesView(Guid userUID) =>
            Db.Query<ReportFavoritesView>("SELECT * FROM ReportFavoritesView WHERE UserUID = @p0 ORDER BY Sequence", userUID);

        public ReportActionForDisplayingReport GetReportActionForDisplayingReport(Guid reportActionUID)
        {
            ReportActionForDisplayingReport action = Db.QueryOne<ReportActionForDisplayingReport>("SELECT UID, LayoutUID, LetterUID, Type, Data FROM ReportAction WHERE UID = @p0", reportActionUID);
            if (action == null)
                return null;
            Guid reportUID = Guid.Parse(Db.Scalar("SELECT ReportUID FROM ReportAction WHERE UID = @p0", reportActionUID).ToString());
            action.Report = ReturnReport(reportUID);
            action.ReportDisplayFields = ReturnDisplayFields(reportUID);
            return action;
        }

        /// <summary>
        /// Applies one change to the picked records: a tag or task user added or removed, a field set
        /// (agency, CSR, producer, line, writing company, due date), records made inactive, tasks
        /// closed or comments removed.
        /// </summary>
        public void PerformMaintenanceCleanup(Guid userUID, string table, string field, List<Guid> uids, object value)
        {
            string[] target = _cleanupTables[table];
            foreach (Guid uid in uids)
            {
                switch (field)
                {
                    case "TagUID":
                        Db.Execute(string.Format("INSERT OR IGNORE INTO [{0}] ([{1}], TagUID) VALUES (@p0, @p1)", target[0], target[1]), uid, value);
                        break;
                    case "removeTagUID":
                        Db.Execute(string.Format("DELETE FROM [{0}] WHERE [{1}] = @p0 AND TagUID = @p1", target[0], target[1]), uid, value);
                        break;
                    case "UserUID":
                        if (Convert.ToInt32(Db.Scalar("SELECT COUNT(*) FROM TaskResource WHERE TaskUID = @p0 AND UserUID = @p1", uid, value)) == 0)
                            Db.Execute("INSERT INTO TaskResource (UID, TaskUID, UserUID) VALUES (@p0, @p1, @p2)", Guid.NewGuid(), uid, value);
                        break;
                    case "RemoveUserUID":
                        Db.Execute("DELETE FROM TaskResource WHERE TaskUID = @p0 AND UserUID = @p1", uid, value);
                        break;
                    case "Active":
                        Db.Execute(string.Format("UPDATE [{0}] SET Active = 0 WHERE UID = @p0", target[0]), uid);
                        break;
                    case "Status":
                        Db.Execute("UPDATE Task SET Completed = 1, PercentComplete = 100, Status = 'CM', CompletionDate = COALESCE(CompletionDate, @p1) WHERE UID = @p0", uid, DateTime.Now);
                        break;
                    case "Comments":
                        Db.Execute(string.Format("UPDATE [{0}] SET Comments = NULL WHERE UID = @p0", target[0]), uid);
                        break;
                    default:
                        if (!Db.Query<ColumnName>("SELECT name AS Name FROM pragma_table_info(@p0)", target[0]).Any(c => c.Name == field))
                            throw new InvalidOperationException(string.Format("{0} has no {1} to change.", table, field));
                        Db.Execute(string.Format("UPDATE [{0}] SET [{1}] = @p0 WHERE UID = @p1", target[0], field), value, uid);
                        break;
                }
            }
        }

        public DataSet ExecuteSQL(string sql)
        {
            string message = null;
            return ExecuteSQLWithMessage(sql, ref message);
        }

        /// <summary>
        /// Runs the statements and returns one table per result set; the message tells the rows
        /// they changed, or the error.
        /// </summary>
        public DataSet ExecuteSQLWithMessage(string sql, ref string message)
        {
            try
            {
                int recordsAffected;
                DataSet result = Db.QueryDataSet(Rewrite(sql), out recordsAffected);
                message = string.Format("({0} row(s) affected)", recordsAffected >= 0 ? recordsAffected : result.Tables.Cast<DataTable>().Sum(t => t.Rows.Count));
                return result;
            }
            catch (SqliteException ex)
            {
                message = ex.Message;
                throw;
            }
        }

        /// <summary>
        /// Writes the table's rows to TABLE_yyyyMMddHHmmss.xml in the folder.
        /// </summary>
        public void BackupTable(string table, string folder)
        {
            DataSet data = ExecuteSQL(string.Format("SELECT * FROM [{0}]", table.Replace("]", "]]")));
            data.Tables[0].TableName = table;
            Directory.CreateDirectory(folder);
            data.WriteXml(Path.Combine(folder, string.Format("{0}_{1:yyyyMMddHHmmss}.xml", table, DateTime.Now)), XmlWriteMode.WriteSchema);
        }

        /// <summary>
        /// A copy of the data file beside it (name.yyyyMMddHHmmss.bak); returns its name and size.
        /// </summary>
        public string PerformDiffBackup()
        {
            string dataFile = Db.Query<DatabaseFile>("PRAGMA database_list").First(d => d.Name == "main").File;
            string backup = string.Format("{0}.{1:yyyyMMddHHmmss}.bak", dataFile, DateTime.Now);
            Db.Execute("VACUUM INTO @p0", backup);
            return string.Format("{0} ({1} bytes)", Path.GetFileName(backup), new FileInfo(backup).Length);
        }

        /// <summary>
        /// SQL Server's catalog views that the SQL console reads, as SQLite's catalog.
        /// </summary>
        private static string Rewrite(string sql) =>
            ReportTSql.Rewrite(Regex.Replace(sql, @"\binformation_schema\.TABLES\b",
                "(SELECT name AS TABLE_NAME, CASE type WHEN 'table' THEN 'BASE TABLE' ELSE 'VIEW' END AS TABLE_TYPE FROM sqlite_master WHERE type IN ('table', 'view'))",
                RegexOptions.IgnoreCase));

        private class ColumnName
        {
            public string Name { get; set; }
        }

        private class DatabaseFile
        {
            public string Name { get; set; }
            public string File { get; set; }
        }
    }
}
