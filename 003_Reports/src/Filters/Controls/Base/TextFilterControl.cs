/*
 * A WinForms filter control holding one free-text box that turns its text into SQL "like"
 * conditions and a readable English line, and can rebuild its text from saved SQL. SetUpControl
 * must run first: it stores the key fields, table code and labels that GenerateSql,
 * GenerateEnglish, ParseSQL and SetRequiredField all read. GenerateSql calls BuildQuery once per
 * field list, and BuildQuery wraps each search value in % signs. ParseSQL reverses this by finding
 * those parameters and stripping the wrappers. The required flag set by SetRequiredField is
 * checked by ValidateControl and cleared by ResetValues.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Reports.Filters.Classes;
using ReportEntities;
using ReportEntities.Reports;

namespace Reports.Filters.Controls.Base
{
    public partial class TextFilterControl : UserControl, IBaseFilterControl
    {
        /// <summary>
        /// Columns searched by BuildQuery; ParseSQL returns at once if this is still null.
        /// </summary>
        private List<string> _keyfields;
        private string _description;
        /// <summary>
        /// Only tested for empty in BuildQuery, where it picks between the whole-text search and
        /// the word-by-word search.
        /// </summary>
        private string _queryTable;
        private string _queryField;
        private string _englishSectionName;
        private bool _isRequired;
        private string _tableCode;

        public event EventHandler EnterKeyPress;

        public event EventHandler ContentChanged;

        public bool ContentExists => !string.IsNullOrEmpty(trimEdit1.Text);

        public TextFilterControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Runs the setup through Common.Methods.InvokeMethod against the main form, and ends with
        /// ResetValues, so a reused control loses its text and its required state.
        /// </summary>
        public void SetUpControl(List<string> keyfields, string description, string englishSectionName, string tableCode, string toolTip = "", string queryTable = "", string queryField = "")
        {
            Common.Methods.InvokeMethod(new MethodInvoker(() =>
                {
                    this._keyfields = keyfields;
                    _description = description;
                    _queryTable = queryTable;
                    _queryField = queryField;
                    _englishSectionName = englishSectionName;
                    _tableCode = tableCode;
                    trimEdit1.ToolTip = toolTip;
                    ResetValues();
                }), SystemShared.SystemGlobals.MainForm);
        }

        public void ResetValues()
        {
            _isRequired = false;
            trimEdit1.BackColor = ReportConstants.RegularControlColor;
            trimEdit1.Text = string.Empty;
        }

        public bool ValidateControl()
        {
            if (_isRequired && string.IsNullOrEmpty(trimEdit1.Text))
            {
                MessageBox.Show(string.Format("The '{0}' box is blank.", _description));
                ActiveControl = trimEdit1;
                return false;
            }
            return true;
        }

        /// <summary>
        /// An empty box adds nothing, not even " AND ". Otherwise the text is trimmed in the
        /// control itself, so the user sees the trimmed value afterwards.
        /// </summary>
        public void GenerateSql(StringBuilder sqlBuilder, List<ParameterItem> listParameters, int parameterStartNumber, bool negative, List<string> linkTables = null, List<string> alternateKeyfields = null)
        {
            if (string.IsNullOrEmpty(trimEdit1.Text))
            {
                return;
            }
            trimEdit1.Text = trimEdit1.Text.Trim();
            // The table code is added once, so that several controls on the same table do not list
            // it twice.
            if (linkTables != null && !linkTables.Any(l => l == _tableCode))
            {
                linkTables.Add(_tableCode);
            }
            sqlBuilder.Append(" AND ");
            if (negative)
            {
                sqlBuilder.Append("NOT ");
            }
            // With alternate key fields, both condition groups go inside one pair of parentheses,
            // joined by the conjunction that AppendSqlConjunction(true) writes, so a leading NOT
            // applies to the whole group.
            if (alternateKeyfields != null)
            {
                sqlBuilder.Append("(");
            }
            BuildQuery(_keyfields, sqlBuilder, listParameters, parameterStartNumber);
            if (alternateKeyfields != null)
            {
                sqlBuilder.AppendSqlConjunction(true);
                BuildQuery(alternateKeyfields, sqlBuilder, listParameters, parameterStartNumber);
                sqlBuilder.Append(")");
            }
        }

        private void BuildQuery(List<string> fields, StringBuilder sqlBuilder, List<ParameterItem> listParameters, int parameterStartNumber)
        {
            var subBuilder = new StringBuilder();
            subBuilder.Append("(");
            // Without a query table, the whole text is matched against each field, ORed. For
            // fields [A, B] and text "red car", this gives "(T.A Like p OR T.B Like p)", where
            // each p is a new parameter with the value "%red car%".
            if (string.IsNullOrEmpty(_queryTable))
            {
                foreach (var f in fields)
                {
                    subBuilder.AppendFormat("{2}.{0} Like {1}", f, listParameters.AddParameter(parameterStartNumber, string.Format("%{0}%", trimEdit1.Text)), _tableCode);
                    if (f != fields[fields.Count - 1])
                    {
                        subBuilder.Append(" OR ");
                    }
                }
            }
            else
            {
                // With a query table, commas are dropped and the text is split on single spaces.
                // "red, blue" gives ["red", "blue"], which becomes "(T.f like p1 AND T.f like p2)"
                // on the first field only. Doubled spaces give empty entries, which are skipped.
                var split = Regex.Split(trimEdit1.Text.Replace(",", ""), " ");
                foreach (var t in split)
                {
                    if (string.IsNullOrEmpty(t))
                    {
                        continue;
                    }
                    // A length above 1 means something follows the opening "(", so every word
                    // after the first is joined with AND.
                    if (subBuilder.Length > 1)
                    {
                        subBuilder.Append(" AND ");
                    }
                    subBuilder.AppendFormat("{0}.{1} like {2}", _tableCode, fields[0], listParameters.AddParameter(parameterStartNumber, string.Format("%{0}%", t)));
                }
            }
            subBuilder.Append(")");
            sqlBuilder.Append(subBuilder);
        }

        public void GenerateEnglish(StringBuilder englishBuilder, bool negative, List<string> alternateKeyfields = null)
        {
            if (string.IsNullOrEmpty(trimEdit1.Text))
            {
                return;
            }
            var builder = new StringBuilder();
            builder.AppendFormat("{2} - {0}: {3}(Contains) '{1}'", _description, trimEdit1.Text, _englishSectionName, negative ? "NOT " : string.Empty);
            englishBuilder.AppendLine(builder.ToString());
        }

        public void ParseSQL(string sqlString, List<ParameterItem> listParameters)
        {
            if (_keyfields == null)
            {
                return;
            }
            foreach (var k in _keyfields)
            {
                // The last argument is true when more than one key field exists. Each piece is
                // then split on "AND" to reach the separate word parameters written by the
                // word-by-word search.
                var pieces = FilterMethods.GetQueryPieces(sqlString, k, _keyfields.Count > 1);
                foreach (var p in pieces)
                {
                    var subPieces = Regex.Split(p, "AND");
                    foreach (var s in subPieces)
                    {
                        var parameterName = FilterMethods.GetParameterNameFromString(s);
                        if (string.IsNullOrEmpty(parameterName))
                        {
                            continue;
                        }
                        var item = listParameters.FirstOrDefault(l => l.Name == parameterName);
                        if (item == null)
                        {
                            continue;
                        }
                        // Removes the first and last characters, which are the % wrappers added by
                        // BuildQuery, so "%red%" gives back "red".
                        var txt = item.Value.ToString().Substring(1, item.Value.ToString().Length - 2);
                        // Matching is by substring, so a word already found anywhere in the text,
                        // even inside a longer word, is not appended again.
                        if (!trimEdit1.Text.Contains(txt))
                        {
                            trimEdit1.Text = trimEdit1.Text + " " + txt;
                        }
                    }
                }
            }
            trimEdit1.Text = trimEdit1.Text.Trim();
        }

        public void SetRequiredField(List<ReportRequiredField> requiredFields)
        {
            ReportRequiredField requiredField = null;
            // The first key field that has a required-field entry wins, because ?? keeps the
            // earlier match.
            foreach (var k in _keyfields)
            {
                requiredField = requiredField ?? requiredFields.GetRequiredField(k);
            }
            if (requiredField == null)
            {
                return;
            }
            _isRequired = true;
            trimEdit1.BackColor = ReportConstants.RequiredControlColor;
        }

        public ReportRequiredField GetRequiredField()
        {
            return null;
        }

        /// <summary>
        /// Enter raises EnterKeyPress with this control as sender. Other keys are ignored.
        /// </summary>
        private void trimEdit1_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return && EnterKeyPress != null)
            {
                EnterKeyPress.Invoke(this, new EventArgs());
            }
        }

        /// <summary>
        /// Forwards the editor's own sender and args, so handlers receive the inner editor, not
        /// this control.
        /// </summary>
        private void trimEdit1_TextChanged(object sender, EventArgs e)
        {
            if (ContentChanged != null)
            {
                ContentChanged.Invoke(sender, e);
            }
        }
    }
}
