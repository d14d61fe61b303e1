// Stand-in for the missing server's SQL Server: the T-SQL of the report filters' SQL (date functions, dbo. functions), run on SQLite.
using System;
using System.Globalization;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace Server
{
    /// <summary>
    /// The date functions that report SQL calls, as SQLite functions, and the rewrite of what
    /// SQLite cannot parse in it: date-part names as the first argument, CONVERT(type, x), the
    /// dbo. schema of functions and day arithmetic on GETDATE(). Dates are the Db's text.
    /// </summary>
    public static class ReportTSql
    {
        static ReportTSql()
        {
            foreach (Type function in new[] { typeof(Year), typeof(Month), typeof(DateAdd), typeof(DatePart), typeof(DateDiff), typeof(ConvertTo), typeof(IsDateNextWeek), typeof(IsDateLastWeek) })
                SqliteFunction.RegisterFunction(function);
        }

        public static string Rewrite(string sql)
        {
            sql = Regex.Replace(sql, @"\bdbo\.", string.Empty, RegexOptions.IgnoreCase);
            sql = Regex.Replace(sql, @"\b(DATEADD|DATEPART|DATEDIFF|CONVERT)\s*\(\s*(\w+)\s*,", "$1('$2',", RegexOptions.IgnoreCase);
            return Regex.Replace(sql, @"\bGETDATE\(\)\s*([+-])\s*(\d+)\b", "DATEADD('day', $1$2, GETDATE())", RegexOptions.IgnoreCase);
        }

        /// <summary>
        /// A date argument: the Db's text, or a number of days after 1900-01-01 as T-SQL reads 0.
        /// </summary>
        private static DateTime? ToDate(object value)
        {
            if (value == null || value is DBNull)
                return null;
            if (value is long || value is double || value is int)
                return new DateTime(1900, 1, 1).AddDays(Convert.ToDouble(value));
            return DateTime.Parse(value.ToString(), CultureInfo.InvariantCulture);
        }

        private static int Weeks(DateTime date) => (int)Math.Floor((date.Date - new DateTime(1900, 1, 1)).TotalDays / 7);

        private static object Part(string part, DateTime date)
        {
            switch (part.ToLowerInvariant())
            {
                case "year": case "yy": case "yyyy": return date.Year;
                case "month": case "mm": case "m": return date.Month;
                case "dayofyear": case "dy": case "y": return date.DayOfYear;
                case "day": case "dd": case "d": return date.Day;
                case "week": case "wk": case "ww": return CultureInfo.InvariantCulture.Calendar.GetWeekOfYear(date, CalendarWeekRule.FirstDay, DayOfWeek.Sunday);
                // Sunday is 1 here whatever SET DATEFIRST says; SQL Server counts from the
                // DATEFIRST setting, which matches only at its US English default.
                case "weekday": case "dw": return (int)date.DayOfWeek + 1;
                case "hour": case "hh": return date.Hour;
                // Quarter, minute and second throw here, though SQL Server's DATEPART returns
                // them.
                default: throw new NotSupportedException("DATEPART " + part);
            }
        }

        [SqliteFunction(Name = "YEAR", Arguments = 1, FuncType = FunctionType.Scalar)]
        public class Year : SqliteFunction
        {
            public override object Invoke(object[] args) => ToDate(args[0])?.Year;
        }

        [SqliteFunction(Name = "MONTH", Arguments = 1, FuncType = FunctionType.Scalar)]
        public class Month : SqliteFunction
        {
            public override object Invoke(object[] args) => ToDate(args[0])?.Month;
        }

        [SqliteFunction(Name = "DATEADD", Arguments = 3, FuncType = FunctionType.Scalar)]
        public class DateAdd : SqliteFunction
        {
            public override object Invoke(object[] args)
            {
                DateTime? date = ToDate(args[2]);
                if (date == null)
                    return null;
                double n = Convert.ToDouble(args[1], CultureInfo.InvariantCulture);
                switch (args[0].ToString().ToLowerInvariant())
                {
                    case "year": case "yy": case "yyyy": return Db.ToDb(date.Value.AddYears((int)n));
                    case "month": case "mm": case "m": return Db.ToDb(date.Value.AddMonths((int)n));
                    case "week": case "wk": case "ww": return Db.ToDb(date.Value.AddDays(7 * n));
                    case "hour": case "hh": return Db.ToDb(date.Value.AddHours(n));
                    case "second": case "ss": case "s": return Db.ToDb(date.Value.AddSeconds(n));
                    // Any part not listed above, minute or quarter among them, adds days here,
                    // while SQL Server adds the named unit.
                    default: return Db.ToDb(date.Value.AddDays(n));
                }
            }
        }

        [SqliteFunction(Name = "DATEPART", Arguments = 2, FuncType = FunctionType.Scalar)]
        public class DatePart : SqliteFunction
        {
            public override object Invoke(object[] args)
            {
                DateTime? date = ToDate(args[1]);
                return date == null ? null : Part(args[0].ToString(), date.Value);
            }
        }

        /// <summary>
        /// Boundaries crossed between the two dates, as T-SQL counts them (weeks from Sunday).
        /// </summary>
        [SqliteFunction(Name = "DATEDIFF", Arguments = 3, FuncType = FunctionType.Scalar)]
        public class DateDiff : SqliteFunction
        {
            public override object Invoke(object[] args)
            {
                DateTime? start = ToDate(args[1]), end = ToDate(args[2]);
                if (start == null || end == null)
                    return null;
                switch (args[0].ToString().ToLowerInvariant())
                {
                    case "year": case "yy": case "yyyy": return end.Value.Year - start.Value.Year;
                    case "month": case "mm": case "m": return (end.Value.Year - start.Value.Year) * 12 + end.Value.Month - start.Value.Month;
                    case "week": case "wk": case "ww": return Weeks(end.Value.AddDays(1)) - Weeks(start.Value.AddDays(1));
                    // Any other part, hour or minute among them, counts days here, while SQL
                    // Server counts the named unit.
                    default: return (int)(end.Value.Date - start.Value.Date).TotalDays;
                }
            }
        }

        /// <summary>
        /// CONVERT(date, x) keeps the day; CONVERT(datetime, x) the moment.
        /// </summary>
        [SqliteFunction(Name = "CONVERT", Arguments = 2, FuncType = FunctionType.Scalar)]
        public class ConvertTo : SqliteFunction
        {
            public override object Invoke(object[] args)
            {
                DateTime? date = ToDate(args[1]);
                if (date == null)
                    return null;
                // Only date is singled out: any other type name, varchar or int among them, gives
                // the date and time here, while SQL Server converts to the named type.
                return args[0].ToString().Equals("date", StringComparison.OrdinalIgnoreCase) ? Db.ToDb(date.Value.Date) : Db.ToDb(date.Value);
            }
        }

        /// <summary>
        /// 1 when the date falls in next week (Sunday to Saturday), else 0.
        /// </summary>
        [SqliteFunction(Name = "IsDateNextWeek", Arguments = 1, FuncType = FunctionType.Scalar)]
        public class IsDateNextWeek : SqliteFunction
        {
            public override object Invoke(object[] args)
            {
                DateTime? date = ToDate(args[0]);
                return date != null && Weeks(date.Value.AddDays(1)) == Weeks(DateTime.Today.AddDays(1)) + 1 ? 1 : 0;
            }
        }

        /// <summary>
        /// 1 when the date falls in last week (Sunday to Saturday), else 0.
        /// </summary>
        [SqliteFunction(Name = "IsDateLastWeek", Arguments = 1, FuncType = FunctionType.Scalar)]
        public class IsDateLastWeek : SqliteFunction
        {
            public override object Invoke(object[] args)
            {
                DateTime? date = ToDate(args[0]);
                return date != null && Weeks(date.Value.AddDays(1)) == Weeks(DateTime.Today.AddDays(1)) - 1 ? 1 : 0;
            }
        }
    }
}
