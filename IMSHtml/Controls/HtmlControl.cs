using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace IMSHtml.Controls
{
    /// <summary>
    /// A browser that shows an HTML template filled from a data source. A field is written
    /// {{Name}} or {{Name.SubName}} (of a list: of its first item) and is replaced by the property value, HTML-encoded;
    /// {{{Name}}} inserts the value as it is, for properties that already hold HTML. A list value is
    /// written as a table with a row per item and a column per simple property.
    /// </summary>
    public class HtmlControl : WebBrowser
    {
        #region Members

        private static readonly Regex FieldPattern = new Regex(@"\{\{\{(?<raw>[\w.]+)\}\}\}|\{\{(?<field>[\w.]+)\}\}");

        private string _processedHtml;
        private string _documentText;

        #endregion

        #region Properties

        [Browsable(false)]
        [DefaultValue(null)]
        public object DataSource { get; set; }

        [DefaultValue(null)]
        public string HtmlText { get; set; }

        /// <summary>
        /// The fields of the last ProcessHtmlText that the data source has no property for.
        /// </summary>
        [Browsable(false)]
        [DefaultValue(null)]
        public List<string> FieldsRemain { get; set; }

        /// <summary>
        /// Keeps the text it was given, so that the shown document can be read back also where
        /// the browser has no engine to parse it (Mono).
        /// </summary>
        [Browsable(false)]
        public new string DocumentText
        {
            get { return _documentText ?? string.Empty; }
            set
            {
                _documentText = value;
                base.DocumentText = value;
            }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Fills the fields of HtmlText from DataSource. Null values and fields the data source
        /// lacks are written as emptyText; the lacking ones are listed in FieldsRemain.
        /// </summary>
        public void ProcessHtmlText(string emptyText)
        {
            FieldsRemain = new List<string>();

            _processedHtml = FieldPattern.Replace(HtmlText ?? string.Empty, match =>
            {
                bool raw = match.Groups["raw"].Success;
                string path = raw ? match.Groups["raw"].Value : match.Groups["field"].Value;

                object value;
                if (!TryGetValue(DataSource, path, out value))
                {
                    FieldsRemain.Add(path);
                    return emptyText;
                }

                if (value == null)
                    return emptyText;

                if (value is IEnumerable && !(value is string))
                    return BuildTable((IEnumerable)value, emptyText);

                string text = FormatValue(value);
                return raw ? text : WebUtility.HtmlEncode(text);
            });
        }

        /// <summary>
        /// Shows the processed text, or HtmlText as it is when it was not processed.
        /// </summary>
        public void Display()
        {
            DocumentText = _processedHtml ?? HtmlText ?? string.Empty;
        }

        /// <summary>
        /// Opens the browser's print dialog. Where the browser cannot print (Mono), the text of the
        /// document is printed through a print dialog instead.
        /// </summary>
        public new void ShowPrintDialog()
        {
            try
            {
                base.ShowPrintDialog();
            }
            catch (NotImplementedException)
            {
                PrintText();
            }
        }

        #endregion

        #region Private Methods

        private void PrintText()
        {
            string text = Regex.Replace(DocumentText, @"<style.*?</style>", string.Empty, RegexOptions.Singleline | RegexOptions.IgnoreCase);
            text = Regex.Replace(text, @"<(br|/p|/tr|/h\d|/div|/table)[^>]*>", "\n", RegexOptions.IgnoreCase);
            text = WebUtility.HtmlDecode(Regex.Replace(text, "<[^>]+>", string.Empty));
            string[] lines = text.Replace("\r", string.Empty).Split('\n');
            int nextLine = 0;

            using (PrintDocument document = new PrintDocument())
            using (PrintDialog dialog = new PrintDialog { Document = document, UseEXDialog = true })
            {
                document.PrintPage += (sender, e) =>
                {
                    float top = e.MarginBounds.Top;
                    while (nextLine < lines.Length && top + Font.Height <= e.MarginBounds.Bottom)
                    {
                        e.Graphics.DrawString(lines[nextLine++].Trim(), Font, Brushes.Black, e.MarginBounds.Left, top);
                        top += Font.Height;
                    }
                    e.HasMorePages = nextLine < lines.Length;
                };

                if (dialog.ShowDialog(FindForm()) == DialogResult.OK)
                    document.Print();
            }
        }

        /// <summary>
        /// False when a property on the path does not exist. A null object part-way gives a null
        /// value; a list part-way stands for its first item.
        /// </summary>
        private static bool TryGetValue(object source, string path, out object value)
        {
            value = source;

            foreach (string name in path.Split('.'))
            {
                if (value is IEnumerable && !(value is string))
                    value = ((IEnumerable)value).Cast<object>().FirstOrDefault();
                if (value == null)
                    return true;

                PropertyInfo property = value.GetType().GetProperty(name, BindingFlags.Public | BindingFlags.Instance);
                if (property == null || property.GetIndexParameters().Length > 0)
                {
                    value = null;
                    return false;
                }

                value = property.GetValue(value, null);
            }

            return true;
        }

        /// <summary>
        /// The columns are the public properties of the first item whose values are text, numbers,
        /// dates or booleans, headed by their names.
        /// </summary>
        private static string BuildTable(IEnumerable items, string emptyText)
        {
            List<object> rows = items.Cast<object>().Where(item => item != null).ToList();
            if (rows.Count == 0)
                return emptyText;

            List<PropertyInfo> columns = rows[0].GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance)
                .Where(property => property.GetIndexParameters().Length == 0 && IsSimple(property.PropertyType)).ToList();

            StringBuilder html = new StringBuilder("<table class=\"list\"><tr>");
            foreach (PropertyInfo column in columns)
                html.Append("<th>").Append(WebUtility.HtmlEncode(column.Name)).Append("</th>");
            html.Append("</tr>");

            foreach (object row in rows)
            {
                html.Append("<tr>");
                foreach (PropertyInfo column in columns)
                {
                    object value = column.GetValue(row, null);
                    html.Append("<td>").Append(value == null ? emptyText : WebUtility.HtmlEncode(FormatValue(value))).Append("</td>");
                }
                html.Append("</tr>");
            }

            return html.Append("</table>").ToString();
        }

        private static bool IsSimple(Type type)
        {
            type = Nullable.GetUnderlyingType(type) ?? type;
            return type.IsPrimitive || type.IsEnum || type == typeof(string) || type == typeof(decimal) || type == typeof(DateTime);
        }

        private static string FormatValue(object value)
        {
            if (value is DateTime)
            {
                DateTime date = (DateTime)value;
                return date.TimeOfDay == TimeSpan.Zero ? date.ToString("MM/dd/yyyy") : date.ToString("MM/dd/yyyy h:mm tt");
            }

            if (value is bool)
                return (bool)value ? "Yes" : "No";

            if (value is decimal)
                return ((decimal)value).ToString("N2", CultureInfo.CurrentCulture);

            return Convert.ToString(value, CultureInfo.CurrentCulture);
        }

        #endregion
    }
}
