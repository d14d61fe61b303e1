/*
 * Renders a list report as plain text lines: the title, the run time, a header of the field names,
 * one fixed-width line per row (in row order, or in groups by GroupField's text with a count per
 * group) and a total. Derived layouts only pass a title, an optional group field and the columns;
 * every cell goes through Text and then Line.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using DevExpress.XtraEditors;
using DevExpress.XtraReports.UI;
using ReportLayouts.Common_Classes;

namespace ReportLayouts.Templates
{
    /// <summary>
    /// The base of the list layouts: a title, the date the report ran, a header of its columns and
    /// one line per row, grouped by GroupField when the layout names one.
    /// </summary>
    public class ReportTemplate : XtraReport, IReportLayout
    {
        /// <summary>
        /// Each cell is padded or cut to this width, so a 30-character value shows only its first
        /// 22 characters.
        /// </summary>
        private const int ColumnWidth = 22;

        public ReportTemplate(string title, string groupField, params string[] fields)
        {
            TitleLabelText = title;
            GroupField = groupField;
            Fields = fields;
        }

        public string TitleLabelText { get; set; }

        public DateTime RanDate { get; set; } = DateTime.Now;

        protected string GroupField { get; private set; }

        protected string[] Fields { get; private set; }

        protected override IEnumerable<string> RenderLines()
        {
            yield return TitleLabelText;
            yield return string.Format(CultureInfo.InvariantCulture, "Ran {0:g}", RanDate);
            yield return string.Empty;
            yield return Line(Fields);

            // Read once into a list so the groups and the total count the same rows.
            var rows = Rows().ToList();
            if (string.IsNullOrEmpty(GroupField))
            {
                foreach (object row in rows)
                    yield return Line(Fields.Select(f => Text(row, f)));
            }
            else
            {
                // Groups sort by their text, so a date group field sorts as MM/dd/yyyy strings:
                // 01/05/2024 comes before 12/01/2023.
                foreach (var group in rows.GroupBy(r => Text(r, GroupField)).OrderBy(g => g.Key))
                {
                    yield return string.Empty;
                    yield return string.Format("{0}: {1} ({2})", GroupField, group.Key, group.Count());
                    foreach (object row in group)
                        yield return Line(Fields.Select(f => Text(row, f)));
                }
            }

            yield return string.Empty;
            yield return string.Format("Total: {0}", rows.Count);
        }

        private static string Line(IEnumerable<string> cells)
        {
            // Cells are joined with one space and trailing blanks trimmed; a null cell prints as
            // blanks.
            return string.Join(" ", cells.Select(c => (c ?? string.Empty).PadRight(ColumnWidth).Substring(0, ColumnWidth))).TrimEnd();
        }

        /// <summary>
        /// A field the row has not prints blank; dates print without their time.
        /// </summary>
        protected static string Text(object row, string field)
        {
            object value = ListHelper.GetValue(row, field);
            if (value is DateTime)
                return ((DateTime)value).ToString("d", CultureInfo.InvariantCulture);
            return value == null ? string.Empty : Convert.ToString(value, CultureInfo.InvariantCulture);
        }
    }
}
