// Stand-in for the missing server's SQL Server: the T-SQL that the client's SQL uses, run on SQLite.
using System;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace Server
{
    /// <summary>
    /// Each T-SQL function that the client's SQL calls is a SqliteFunction class below, listed in
    /// Register; what SQLite cannot parse at all is rewritten in Rewrite. Add new ones here.
    /// </summary>
    public static class TSqlFunctions
    {
        public static void Register()
        {
            SqliteFunction.RegisterFunction(typeof(GetDate));
            SqliteFunction.RegisterFunction(typeof(HostName));
        }

        /// <summary>
        /// ISNULL is a keyword of SQLite (x ISNULL), so ISNULL(a, b) becomes SQLite's IFNULL(a, b).
        /// </summary>
        public static string Rewrite(string sql) => Regex.Replace(sql, @"\bISNULL\s*\(", "IFNULL(", RegexOptions.IgnoreCase);

        [SqliteFunction(Name = "GETDATE", Arguments = 0, FuncType = FunctionType.Scalar)]
        public class GetDate : SqliteFunction
        {
            public override object Invoke(object[] args) => Db.ToDb(DateTime.Now);
        }
    }
}
