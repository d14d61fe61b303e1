/*
 * Reads a CSV or Excel file into ExcelTable, taking column names from the first row. Each reader
 * gathers a header list and rows of raw values, then hands them to Fill. Fill passes every value
 * through Normalize, and when typed columns are asked for it uses ColumnType to choose each
 * column's type from its non-null values; ConvertTo then turns each value into that type. ParseCsv
 * splits CSV text by hand, while the Excel path uses ExcelDataReader and drops rows with no
 * non-empty cell. ExcelTable is replaced only once the new table is fully built.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using ExcelDataReader;

namespace CommissionMapping.Classes
{
    /// <summary>
    /// One sheet of a carrier's or prospect file in ExcelTable: the first row names the columns.
    /// A CSV file is read as text (ReadingCSVFile), or with its columns typed (OpenCSV with
    /// typedColumns); an Excel file (.xlsx or .xls) keeps the cells' own types where a column holds
    /// one type only.
    /// </summary>
    public partial class ExcelWorkbook
    {
        /// <summary>
        /// Numbers and dates are parsed and written with en-US rules whatever the machine's
        /// culture, so "1,234.5" reads as 1234.5.
        /// </summary>
        private static readonly CultureInfo FileCulture = CultureInfo.GetCultureInfo("en-US");

        public DataTable ExcelTable { get; private set; } = new DataTable();

        public bool IsEmpty()
        {
            // Also true for a file that has a header row but no data rows.
            return ExcelTable == null || ExcelTable.Rows.Count == 0;
        }

        public void ReadingCSVFile(string filePath)
        {
            OpenCSV(filePath, false);
        }

        /// <summary>
        /// With typedColumns, a column whose every value is a number becomes a double column, one
        /// whose every value is a date a DateTime column; empty values are nulls.
        /// </summary>
        public void OpenCSV(string filePath, bool typedColumns)
        {
            List<List<string>> lines = ParseCsv(File.ReadAllText(filePath, Encoding.UTF8));
            // The first parsed line is the header and the rest become rows of strings; ParseCsv
            // has already dropped lines made only of empty fields.
            List<object[]> rows = lines.Skip(1).Select(l => l.Cast<object>().ToArray()).ToList();
            Fill(lines.Count == 0 ? new List<string>() : lines[0], rows, typedColumns);
        }

        /// <summary>
        /// The first sheet of the workbook.
        /// </summary>
        public void ReadingExcelFile(string filePath)
        {
            List<string> header = null;
            List<object[]> rows = new List<object[]>();
            using (FileStream stream = File.Open(filePath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            using (IExcelDataReader reader = ExcelReaderFactory.CreateReader(stream))
            {
                while (reader.Read())
                {
                    object[] values = Enumerable.Range(0, reader.FieldCount).Select(reader.GetValue).ToArray();
                    // The first row read becomes the header even if all its cells are blank.
                    if (header == null)
                        header = values.Select(v => Convert.ToString(v, FileCulture)).ToList();
                    else if (values.Any(v => v != null && !(v is DBNull) && Convert.ToString(v, FileCulture) != string.Empty))
                        rows.Add(values);
                }
            }
            // A workbook with no rows at all gives a table with no columns.
            Fill(header ?? new List<string>(), rows, true);
        }

        private void Fill(List<string> header, List<object[]> rows, bool typedColumns)
        {
            DataTable table = new DataTable();
            for (int i = 0; i < header.Count; i++)
            {
                // Gathers column i across all rows; a row shorter than the header gives null for
                // it.
                object[] values = rows.Select(r => i < r.Length ? Normalize(r[i]) : null).ToArray();
                Type type = typedColumns ? ColumnType(values) : typeof(string);
                // Blank header cells are named by position, such as Column3; a repeated name gets
                // underscores appended, so two "Amount" headers give "Amount" and "Amount_".
                string name = string.IsNullOrWhiteSpace(header[i]) ? "Column" + (i + 1) : header[i].Trim();
                while (table.Columns.Contains(name))
                    name += "_";
                table.Columns.Add(name, type);
            }
            foreach (object[] row in rows)
            {
                DataRow dataRow = table.NewRow();
                // Cells past the header's count are dropped, and missing ones become DBNull.
                for (int i = 0; i < table.Columns.Count; i++)
                {
                    object value = i < row.Length ? Normalize(row[i]) : null;
                    dataRow[i] = value == null ? DBNull.Value : ConvertTo(value, table.Columns[i].DataType);
                }
                table.Rows.Add(dataRow);
            }
            ExcelTable = table;
        }

        /// <summary>
        /// Empty text and DBNull are nulls; numbers of any kind are doubles.
        /// </summary>
        private static object Normalize(object value)
        {
            // Whitespace-only text counts as empty.
            if (value == null || value is DBNull || (value is string text && text.Trim().Length == 0))
                return null;
            if (value is string || value is DateTime || value is bool)
                return value is string s ? s.Trim() : value;
            // Excel numbers of other kinds, such as an int 5, become the double 5.0; values that
            // are not IConvertible are kept as their text.
            return value is IConvertible ? Convert.ToDouble(value, FileCulture) : (object)value.ToString();
        }

        private static Type ColumnType(object[] values)
        {
            List<object> present = values.Where(v => v != null).ToList();
            if (present.Count == 0)
                return typeof(string);
            // A column mixing doubles and numeric text, such as 12 and "3.5", is still double.
            // Numbers are tested before dates, so a column that parses as both becomes double.
            if (present.All(v => v is double || (v is string s && double.TryParse(s, NumberStyles.Any, FileCulture, out _))))
                return typeof(double);
            if (present.All(v => v is DateTime || (v is string s && DateTime.TryParse(s, FileCulture, DateTimeStyles.None, out _))))
                return typeof(DateTime);
            return typeof(string);
        }

        private static object ConvertTo(object value, Type type)
        {
            if (type == typeof(double))
                return value is double ? value : double.Parse((string)value, NumberStyles.Any, FileCulture);
            if (type == typeof(DateTime))
                return value is DateTime ? value : DateTime.Parse((string)value, FileCulture);
            // In a text column, dates are written as MM/dd/yyyy and doubles or bools as en-US
            // text, so 3.5 becomes "3.5".
            return value is DateTime date ? date.ToString("MM/dd/yyyy", FileCulture) : Convert.ToString(value, FileCulture);
        }

        /// <summary>
        /// Splits CSV text into lines of fields: commas inside double quotes and doubled quotes are
        /// kept, and a quoted field may hold line breaks.
        /// </summary>
        private static List<List<string>> ParseCsv(string text)
        {
            List<List<string>> lines = new List<List<string>>();
            List<string> fields = new List<string>();
            StringBuilder field = new StringBuilder();
            bool quoted = false;
            for (int i = 0; i < text.Length; i++)
            {
                char c = text[i];
                if (quoted)
                {
                    // Inside quotes, a doubled quote stands for one quote character and a single
                    // quote ends the quoted part. Text after the closing quote joins the same
                    // field.
                    if (c == '"' && i + 1 < text.Length && text[i + 1] == '"')
                        field.Append(text[++i]);
                    else if (c == '"')
                        quoted = false;
                    else
                        field.Append(c);
                }
                else if (c == '"')
                    quoted = true;
                else if (c == ',')
                {
                    fields.Add(field.ToString());
                    field.Clear();
                }
                else if (c == '\n' || c == '\r')
                {
                    // A CRLF pair counts as one break, so Windows files gain no blank lines; a
                    // lone CR or LF also ends a line.
                    if (c == '\r' && i + 1 < text.Length && text[i + 1] == '\n')
                        i++;
                    fields.Add(field.ToString());
                    field.Clear();
                    // Lines whose fields are all empty, such as blank lines, are dropped.
                    if (fields.Any(f => f.Length > 0))
                        lines.Add(fields);
                    fields = new List<string>();
                }
                else
                    field.Append(c);
            }
            // Keeps the last line when the text does not end with a line break.
            fields.Add(field.ToString());
            if (fields.Any(f => f.Length > 0))
                lines.Add(fields);
            return lines;
        }
    }
}
