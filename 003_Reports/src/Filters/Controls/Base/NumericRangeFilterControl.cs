/*
 * Turns a numeric filter into a SQL condition, an English summary and back again, using a mode
 * combo box and two whole-number spin edits ("from" and "to"). In "From" mode both values form an
 * inclusive range; in any other mode the combo's operator is applied to the "from" value alone and
 * the "to" box is ignored. SetUpControl must run first, since it supplies the field, table code
 * and labels that GenerateSql, GenerateEnglish and ParseSQL read. ResetValues clears the required
 * flag, so SetRequiredField has to come after SetUpControl.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Common;
using Reports.Filters.Classes;
using Reports.Shared.Controls;
using ReportEntities;
using ReportEntities.Reports;
using SystemShared;

namespace Reports.Filters.Controls.Base
{
    public partial class NumericRangeFilterControl : UserControl, IBaseFilterControl
    {
        private string _fieldName = string.Empty;
        private string _description = string.Empty;
        private string _englishSectionName;
        private bool _isRequired;
        /// <summary>
        /// Written both as the column prefix in the SQL text and as the entry added to linkTables.
        /// </summary>
        private string _tableCode;
        public event EventHandler EnterKeyPress;
        public event EventHandler ContentChanged;

        public NumericRangeFilterControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// True only when both boxes hold a value; a single filled box does not count.
        /// </summary>
        public bool ContentExists => fromCustomSpinEdit.EditValue != null && toCustomSpinEdit.EditValue != null;

        public void SetUpControl(string field, string description, string englishSectionName, string tableCode, string toolTip = "")
        {
            // The setup is passed to Methods.InvokeMethod together with SystemGlobals.MainForm
            // rather than run directly.
            Methods.InvokeMethod(new MethodInvoker(() =>
            {
                _fieldName = field;
                _description = description;
                _englishSectionName = englishSectionName;
                _tableCode = tableCode;
                ResetValues();
                fromCustomSpinEdit.ToolTip = toolTip;
                toCustomSpinEdit.ToolTip = toolTip;
            }), SystemGlobals.MainForm);
        }

        /// <summary>
        /// Null edit values are what GenerateSql and GenerateEnglish treat as "no filter", so a
        /// reset control produces no output.
        /// </summary>
        public void ResetValues()
        {
            _isRequired = false;
            SetControlColors(false);
            fromCustomSpinEdit.EditValue = null;
            toCustomSpinEdit.EditValue = null;
        }

        public bool ValidateControl()
        {
            // A lone "to" value gets a lower bound of 0, so an entry of only 500 becomes 0 to 500.
            if (string.IsNullOrEmpty(fromCustomSpinEdit.Text) && !string.IsNullOrEmpty(toCustomSpinEdit.Text))
            {
                fromCustomSpinEdit.Value = 0;
            }

            // Only at combo index 1 are the bounds put in order, e.g. from 80 and to 30 become
            // from 30 and to 80.
            if (filterRangeComboBoxControl1.SelectedIndex == 1 && toCustomSpinEdit.Value < fromCustomSpinEdit.Value)
            {
                var tempvalue = toCustomSpinEdit.Value;
                toCustomSpinEdit.Value = fromCustomSpinEdit.Value;
                fromCustomSpinEdit.Value = tempvalue;
            }

            // A required filter fails only when both boxes are blank; one filled box passes.
            if (_isRequired && string.IsNullOrEmpty(fromCustomSpinEdit.Text) && string.IsNullOrEmpty(toCustomSpinEdit.Text))
            {
                MessageBox.Show(string.Format("The '{0}' is blank.", _description));
                ActiveControl = fromCustomSpinEdit;
                return false;
            }

            return true;
        }

        public void GenerateSql(StringBuilder sqlBuilder,
            List<ParameterItem> listParameters,
            int parameterStartNumber,
            bool negative,
            List<string> linkTables = null,
            List<string> alternateKeyfields = null)
        {
            if (fromCustomSpinEdit.EditValue == null && toCustomSpinEdit.EditValue == null)
            {
                return;
            }

            // In "From" mode a range whose bounds both round to 0 or less, such as 0 to 0 or -5 to
            // 0, is dropped, so the zero defaults never become a clause.
            if (filterRangeComboBoxControl1.FilterOperator == "From" && Convert.ToInt32(fromCustomSpinEdit.Value) <= 0 && Convert.ToInt32(toCustomSpinEdit.Value) <= 0)
            {
                return;
            }

            // The table code is added to linkTables at most once.
            if (linkTables != null && !linkTables.Any(l => l == _tableCode))
            {
                linkTables.Add(_tableCode);
            }

            sqlBuilder.Append(" AND ");
            if (negative)
            {
                sqlBuilder.Append("NOT ");
            }

            // Only the first alternate key field is used; with one, the clause becomes "(main
            // condition, conjunction, alternate condition)" so a leading NOT covers both.
            var aka = alternateKeyfields== null ? string.Empty : alternateKeyfields.FirstOrDefault();

            if (!string.IsNullOrEmpty(aka))
            {
                sqlBuilder.Append("(");
            }

            BuildQuery(_fieldName, sqlBuilder, listParameters, parameterStartNumber);

            if (!string.IsNullOrEmpty(aka))
            {
                // Each BuildQuery call adds its own parameters, both starting from the same
                // parameterStartNumber.
                sqlBuilder.AppendSqlConjunction(true);
                BuildQuery(aka, sqlBuilder, listParameters, parameterStartNumber);
                sqlBuilder.Append(")");
            }
        }

        /// <summary>
        /// Whatever AddParameter returns is written into the SQL text in place of each value. For
        /// field Qty and table code T in "From" mode the shape is "(T.Qty &gt;= first AND T.Qty
        /// &lt;= second)"; otherwise the combo's FilterOperator sits between the column and the
        /// single "from" parameter.
        /// </summary>
        private void BuildQuery(string field, StringBuilder sqlBuilder, List<ParameterItem> listParameters, int parameterStartNumber)
        {
            if (filterRangeComboBoxControl1.FilterOperator == "From")
            {
                sqlBuilder.AppendFormat("({3}.{0} >= {1} AND {3}.{0} <= {2})", field, listParameters.AddParameter(parameterStartNumber, fromCustomSpinEdit.Value),
                    listParameters.AddParameter(parameterStartNumber, toCustomSpinEdit.Value), _tableCode);
            }
            else
            {
                sqlBuilder.AppendFormat("({3}.{0} {1} {2})", field, filterRangeComboBoxControl1.FilterOperator,
                    listParameters.AddParameter(parameterStartNumber, fromCustomSpinEdit.Value), _tableCode);
            }
        }

        public void GenerateEnglish(StringBuilder englishBuilder, bool negative, List<string> alternateKeyfields = null)
        {
            if (fromCustomSpinEdit.EditValue == null && toCustomSpinEdit.EditValue == null)
            {
                return;
            }

            // Uses the same skip rules as GenerateSql, so the summary lists exactly the conditions
            // that reach the SQL.
            if (filterRangeComboBoxControl1.FilterOperator == "From" && Convert.ToInt32(fromCustomSpinEdit.Value) <= 0 && Convert.ToInt32(toCustomSpinEdit.Value) <= 0)
            {
                return;
            }

            if (filterRangeComboBoxControl1.FilterOperator == "From")
            {
                // Produces text like "Section - Description: NOT Between 1,000 and 2,000", with N0
                // formatting that depends on the current culture.
                englishBuilder.AppendLine(string.Format("{3} - {0}: {4}Between {1} and {2}", _description, fromCustomSpinEdit.Value.ToString("N0"),
                    toCustomSpinEdit.Value.ToString("N0"), _englishSectionName, negative ? "NOT " : string.Empty));
            }
            else
            {
                // The combo's display Text is shown here, whereas the SQL uses its FilterOperator.
                englishBuilder.AppendLine(string.Format("{3} - {0}: {4}{1} {2}", _description, filterRangeComboBoxControl1.Text,
                    fromCustomSpinEdit.Value.ToString("N0"), _englishSectionName, negative ? "NOT " : string.Empty));
            }
        }

        public void ParseSQL(string sqlString, List<ParameterItem> listParameters)
        {
            if (string.IsNullOrEmpty(_fieldName))
            {
                return;
            }

            // Only the first piece that GetQueryPieces finds for this field is restored.
            var matches = sqlString.GetQueryPieces(_fieldName, false);
            var match = matches.FirstOrDefault();

            if (string.IsNullOrEmpty(match))
            {
                return;
            }

            // A piece containing "AND" is read as a range; any other piece is split on spaces to
            // find its operator.
            var hasBetween = match.Contains("AND");
            var splitby = hasBetween ? "AND" : " ";
            var parts = Regex.Split(match.Trim(), splitby);

            if (hasBetween)
            {
                // A split such as "x >= @a AND x <= @b" gives two non-empty halves, each yielding
                // one parameter name for the from and to boxes.
                parts = parts.Where(p => !string.IsNullOrEmpty(p.ToString())).ToArray();
                filterRangeComboBoxControl1.FilterOperator = "From";

                string controlName = parts[0].GetParameterNameFromString();
                string controlName2 = parts[1].GetParameterNameFromString();

                if (!string.IsNullOrEmpty(controlName) && listParameters.Any(p => p.Name == controlName))
                {
                    var filterValue = listParameters.FirstOrDefault(p => p.Name == controlName).Value;
                    fromCustomSpinEdit.Value = Convert.ToInt32(filterValue);
                }

                if (!string.IsNullOrEmpty(controlName2) && listParameters.Any(p => p.Name == controlName2))
                {
                    var filterValue = listParameters.FirstOrDefault(p => p.Name == controlName2).Value;
                    toCustomSpinEdit.Value = Convert.ToInt32(filterValue);
                }
            }
            else
            {
                // The operator is taken to be the first token that is not WHERE, not the field
                // name and not a parameter, e.g. ">" from "Qty > @p3".
                filterRangeComboBoxControl1.FilterOperator = parts.FirstOrDefault(p => !p.Contains("WHERE") && !p.Contains(_fieldName) && !p.Contains("@"));

                string controlName = parts.FirstOrDefault(p => p.Contains("@")).GetParameterNameFromString();
                if (!string.IsNullOrEmpty(controlName))
                {
                    // Stored values are converted with Convert.ToInt32, so fractional values are
                    // rounded to whole numbers.
                    fromCustomSpinEdit.Value =
                        Convert.ToInt32(listParameters.FirstOrDefault(p => p.Name == controlName).Value);
                }
            }
        }

        /// <summary>
        /// Only turns the required state on; ResetValues is what turns it off.
        /// </summary>
        public void SetRequiredField(List<ReportRequiredField> requiredFields)
        {
            if (requiredFields.GetRequiredField(_fieldName) == null)
            {
                return;
            }

            _isRequired = true;
            SetControlColors(true);
        }

        private void SetControlColors(bool required)
        {
            fromCustomSpinEdit.BackColor = required ? ReportConstants.RequiredControlColor : ReportConstants.RegularControlColor;
            toCustomSpinEdit.BackColor = required ? ReportConstants.RequiredControlColor : ReportConstants.RegularControlColor;
            filterRangeComboBoxControl1.BackColor = required ? ReportConstants.RequiredControlColor : ReportConstants.RegularControlColor;
        }

        /// <summary>
        /// Always returns null; the required state is kept only in _isRequired.
        /// </summary>
        public ReportRequiredField GetRequiredField()
        {
            return null;
        }

        /// <summary>
        /// Shared by both spin edits, it lifts "to" up to "from" when it falls below, e.g. from 50
        /// and to 20 make to 50, then raises ContentChanged with the edited box as sender.
        /// </summary>
        private void customSpinEdit1_ValueChanged(object sender, EventArgs e)
        {
            if (toCustomSpinEdit.Value < fromCustomSpinEdit.Value)
            {
                toCustomSpinEdit.Value = fromCustomSpinEdit.Value;
            }

            if (ContentChanged != null)
            {
                ContentChanged(sender, e);
            }
        }

        private void filterRangeComboBoxControl1_ItemChanged(object sender, EventArgs e)
        {
            // The "to" box is usable only at combo index 1.
            toCustomSpinEdit.Enabled = filterRangeComboBoxControl1.SelectedIndex == 1;
        }

        /// <summary>
        /// Wired only to the "from" box.
        /// </summary>
        private void fromCustomSpinEdit_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // The validation result is ignored; EnterKeyPress is raised either way, with this
                // control as sender.
                ValidateControl();
                if (EnterKeyPress != null)
                {
                    EnterKeyPress(this, new EventArgs());
                }
            }

            if (e.KeyCode == Keys.Delete || e.KeyCode == Keys.Back)
            {
                var control = sender as CustomControls.CustomSpinEdit;
                if (control != null)
                {
                    // Delete or Backspace clears the entire value to null rather than a single
                    // character.
                    control.EditValue = null;
                }

                ValidateControl();
            }
        }
    }
}
