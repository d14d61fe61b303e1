// Stand-in for the missing server's database: one SQLite file, built from the embedded Data/*.sql scripts.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using Entities;
using Mono.Data.Sqlite;

namespace Server
{
    /// <summary>
    /// The data layer of the server replacement. Rows map to objects by column name = property
    /// name; values always go in as parameters (@p0, @p1, ... in the order given).
    /// </summary>
    public class Db
    {
        private readonly string _connectionString;

        static Db()
        {
            TSqlFunctions.Register();
        }

        /// <summary>
        /// A new file, or one built from other scripts than these (the scripts' hash is kept in
        /// user_version), is built again from schema and seed.
        /// </summary>
        public Db(string dataFile)
        {
            _connectionString = "Data Source=" + dataFile;
            string[] scripts = Scripts().ToArray();
            int version = scripts.Aggregate(17, (hash, script) => unchecked(hash * 31 + StableHash(script))) & int.MaxValue;
            if (File.Exists(dataFile) && Convert.ToInt32(Scalar("PRAGMA user_version")) == version)
                return;
            if (File.Exists(dataFile))
                File.Delete(dataFile);
            Execute(string.Join(";\n", scripts.Select(s => s.Trim().TrimEnd(';'))) + ";\nPRAGMA user_version = " + version);
        }

        public List<T> Query<T>(string sql, params object[] values) where T : new()
        {
            var result = new List<T>();
            using (var connection = Open())
            using (var command = Command(connection, sql, values))
            using (var reader = command.ExecuteReader())
            {
                var properties = Enumerable.Range(0, reader.FieldCount)
                    .Select(i => typeof(T).GetProperty(reader.GetName(i), BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase))
                    .ToArray();
                while (reader.Read())
                {
                    var item = new T();
                    for (int i = 0; i < properties.Length; i++)
                        if (properties[i] != null && properties[i].CanWrite && !reader.IsDBNull(i))
                            // A REAL column comes as a float; read as double it keeps the value stored.
                            properties[i].SetValue(item, FromDb(reader.GetFieldType(i) == typeof(float) ? reader.GetDouble(i) : reader.GetValue(i), properties[i].PropertyType));
                    // As a self-tracking entity arrives from a server: unchanged, with tracking on.
                    (item as IObjectWithChangeTracker)?.MarkAsUnchanged();
                    result.Add(item);
                }
            }
            return result;
        }

        public T QueryOne<T>(string sql, params object[] values) where T : new() => Query<T>(sql, values).FirstOrDefault();

        public object Scalar(string sql, params object[] values)
        {
            using (var connection = Open())
            using (var command = Command(connection, sql, values))
                return command.ExecuteScalar();
        }

        /// <summary>
        /// Runs the statements and returns one table per result set, with the rows they changed.
        /// </summary>
        public System.Data.DataSet QueryDataSet(string sql, out int recordsAffected)
        {
            var result = new System.Data.DataSet();
            using (var connection = Open())
            using (var command = Command(connection, sql, new object[0]))
            using (var reader = command.ExecuteReader())
            {
                while (!reader.IsClosed && reader.FieldCount > 0)
                {
                    var table = new System.Data.DataTable("Table" + result.Tables.Count);
                    table.Load(reader);
                    result.Tables.Add(table);
                }
                recordsAffected = reader.RecordsAffected;
            }
            return result;
        }

        public int Execute(string sql, params object[] values)
        {
            using (var connection = Open())
            using (var command = Command(connection, sql, values))
                return command.ExecuteNonQuery();
        }

        /// <summary>
        /// Writes the item's properties that have a column of the same name into the table,
        /// replacing the row with the same key (UID).
        /// </summary>
        public void Save(string table, object item)
        {
            var columns = Query<TableColumn>("SELECT name FROM pragma_table_info(@p0)", table)
                .Select(c => item.GetType().GetProperty(c.Name, BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase))
                .Where(p => p != null && p.CanRead && p.GetIndexParameters().Length == 0)
                .ToList();
            string sql = string.Format("INSERT OR REPLACE INTO [{0}] ({1}) VALUES ({2})", table,
                string.Join(", ", columns.Select(p => "[" + p.Name + "]")),
                string.Join(", ", columns.Select((p, i) => "@p" + i)));
            Execute(sql, columns.Select(p => p.GetValue(item)).ToArray());
        }

        private class TableColumn
        {
            public string Name { get; set; }
        }

        private SqliteConnection Open()
        {
            var connection = new SqliteConnection(_connectionString);
            connection.Open();
            return connection;
        }

        private static SqliteCommand Command(SqliteConnection connection, string sql, object[] values)
        {
            var command = new SqliteCommand(TSqlFunctions.Rewrite(sql), connection);
            for (int i = 0; i < values.Length; i++)
                command.Parameters.AddWithValue("@p" + i, ToDb(values[i]));
            return command;
        }

        /// <summary>
        /// Guids are kept as lower-case text and dates as sortable text, so that both compare
        /// in SQL as they do in .NET.
        /// </summary>
        public static object ToDb(object value)
        {
            if (value == null)
                return DBNull.Value;
            if (value is Guid guid)
                return guid.ToString();
            if (value is DateTime date)
                return date.ToString("yyyy-MM-dd HH:mm:ss.fff", CultureInfo.InvariantCulture);
            if (value is Enum)
                return Convert.ToInt64(value);
            return value;
        }

        public static object FromDb(object value, Type type)
        {
            type = Nullable.GetUnderlyingType(type) ?? type;
            if (type.IsInstanceOfType(value))
                return value;
            if (type == typeof(Guid))
                return value is byte[] bytes ? new Guid(bytes) : Guid.Parse(value.ToString());
            if (type == typeof(DateTime))
                return DateTime.Parse(value.ToString(), CultureInfo.InvariantCulture);
            if (type.IsEnum)
                return value is string name ? Enum.Parse(type, name) : Enum.ToObject(type, Convert.ToInt64(value));
            if (type == typeof(bool) && value is string text)
                return text == "1" || text.Equals("true", StringComparison.OrdinalIgnoreCase);
            return Convert.ChangeType(value, type, CultureInfo.InvariantCulture);
        }

        private static IEnumerable<string> Scripts()
        {
            var assembly = typeof(Db).Assembly;
            var names = assembly.GetManifestResourceNames().Where(n => n.StartsWith("Server.Data.") && n.EndsWith(".sql")).ToList();
            var ordered = names.Where(n => n.EndsWith("schema.sql")).OrderBy(n => n != "Server.Data.schema.sql").ThenBy(n => n, StringComparer.Ordinal)
                .Concat(names.Where(n => n.EndsWith("seed.sql")).OrderBy(n => n != "Server.Data.seed.sql").ThenBy(n => n, StringComparer.Ordinal));
            foreach (string name in ordered)
                using (var reader = new StreamReader(assembly.GetManifestResourceStream(name)))
                    yield return reader.ReadToEnd();
        }

        private static int StableHash(string text) => text.Aggregate(0, (hash, c) => unchecked(hash * 31 + c));
    }
}
