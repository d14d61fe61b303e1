/*
 * Filters report rows on a monetary amount: a combo box picks either a "From" range or a single
 * comparison operator, and two currency spin edits hold the lower and upper values. The host calls
 * SetUpControl to bind the key fields, description, section name and table code before the other
 * members rely on them. GenerateSql appends a parameterised condition, GenerateEnglish a readable
 * line, and ParseSQL reads such a condition back into the editors. ValidateControl fills or
 * reorders the bounds and enforces the required flag that SetRequiredField sets.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using Reports.Filters.Classes;
using ReportEntities;
using ReportEntities.Reports;

namespace Reports.Filters.Controls.Base
{
    public partial class MonetaryRangeFilterControl : UserControl, IBaseFilterControl
    {
        /// <summary>
        /// Column names to filter on; BuildQuery writes one condition per name and ORs them, and
        /// ParseSQL searches only for the first name.
        /// </summary>
        private List<string> _keyfields;
        private string _description = string.Empty;
        private string _englishSectionName = string.Empty;
        private bool _isRequired;
        private string _tableCode;

        public event EventHandler EnterKeyPress;
        public event EventHandler ContentChanged;

        /// <summary>
        /// Both editors must hold a value, so a single-operator filter whose upper box is empty
        /// reports no content.
        /// </summary>
        public bool ContentExists => fromCustomSpinEdit.EditValue != null && toCustomSpinEdit.EditValue != null;

        public MonetaryRangeFilterControl()
        {
            InitializeComponent();
        }

        public void SetUpControl(List<string> fields, string description, string englishSectionName, string tableCode, string toolTip = "")
        {
            Common.Methods.InvokeMethod(new MethodInvoker(() =>
                                        {
                                            _keyfields = fields;
                                            _description = description;
                                            _englishSectionName = englishSectionName;
                                            _tableCode = tableCode;
                                            // Clears the required flag and both values, so a
                                            // control set up again starts blank and optional until
                                            // SetRequiredField runs.
                                            ResetValues();
                                            fromCustomSpinEdit.ToolTip = toolTip;
                                            toCustomSpinEdit.ToolTip = toolTip;
                                        }),SystemShared.SystemGlobals.MainForm);
        }

        public void ResetValues()
        {
            _isRequired = false;
            SetControlColors(false);
            // Null rather than zero leaves the editors blank, which the designer allows through
            // AllowNullInput.
            fromCustomSpinEdit.EditValue = null;
            toCustomSpinEdit.EditValue = null;
        }

        public bool ValidateControl()
        {
            // Only an upper bound typed makes the lower bound zero, e.g. blank to 500 becomes 0 to
            // 500.
            if (string.IsNullOrEmpty(fromCustomSpinEdit.Text) && !string.IsNullOrEmpty(toCustomSpinEdit.Text))
            {
                fromCustomSpinEdit.Value = 0;
            }
            // Index 1 is the range choice, the only one that enables the upper editor; reversed
            // bounds are swapped, e.g. 500 to 100 becomes 100 to 500.
            if (filterRangeComboBoxControl1.SelectedIndex == 1 && toCustomSpinEdit.Value < fromCustomSpinEdit.Value)
            {
                var v = toCustomSpinEdit.Value;
                toCustomSpinEdit.Value = fromCustomSpinEdit.Value;
                fromCustomSpinEdit.Value = v;
            }
            // A required filter with both boxes blank fails, puts focus on the lower box and
            // returns false.
            if (_isRequired && string.IsNullOrEmpty(fromCustomSpinEdit.Text) && string.IsNullOrEmpty(toCustomSpinEdit.Text))
            {
                MessageBox.Show($"The '{_description}' is blank.");
                ActiveControl = fromCustomSpinEdit;
                return false;
            }
            return true;
        }

        public void GenerateSql(StringBuilder sqlBuilder, List<ParameterItem> listParameters, int parameterStartNumber, bool negative,
                                        List<string> linkTables = null, List<string> alternateKeyfields = null)
        {
            if (fromCustomSpinEdit.EditValue == null && toCustomSpinEdit.EditValue == null)
            {
                return;
            }
            // Convert.ToInt32 rounds to the nearest whole number, so in range mode 0.00 to 0.40
            // counts as no filter and nothing is written.
            if (filterRangeComboBoxControl1.FilterOperator == "From" && Convert.ToInt32(fromCustomSpinEdit.Value) <= 0 && Convert.ToInt32(toCustomSpinEdit.Value) <= 0)
            {
                return;
            }

            // The table code is added once, so the caller's link list never gets it twice from
            // this control.
            if (linkTables != null && linkTables.All(l => l != _tableCode))
            {
                linkTables.Add(_tableCode);
            }

            // Only the first alternate field decides whether the alternate branch is written, but
            // BuildQuery then gets the whole list.
            var alternateKeyfield = alternateKeyfields == null ? string.Empty : alternateKeyfields.FirstOrDefault();

            // Output shape is " AND [NOT ]" then the key-field group, wrapped with the alternate
            // group in an outer pair of brackets when alternates exist.
            sqlBuilder.Append(" AND ");
            if (negative)
            {
                sqlBuilder.Append("NOT ");
            }
            if (!string.IsNullOrEmpty(alternateKeyfield))
            {
                sqlBuilder.Append("(");
            }
            BuildQuery(_keyfields, sqlBuilder, listParameters, parameterStartNumber);
            if (!string.IsNullOrEmpty(alternateKeyfield))
            {
                FilterMethods.AppendSqlConjunction(sqlBuilder, true);
                BuildQuery(alternateKeyfields, sqlBuilder, listParameters, parameterStartNumber);
                sqlBuilder.Append(")");
            }
        }

        private void BuildQuery(List<string> fields, StringBuilder sqlBuilder, List<ParameterItem> listParameters, int parameterStartNumber)
        {
            sqlBuilder.Append("(");
            // AddParameter is called for each field, so every field's condition gets its own
            // parameter entries.
            foreach (var field in fields)
            {
                if (filterRangeComboBoxControl1.FilterOperator == "From")
                {
                    // For field Amount and table code T this writes "(T.Amount >= x AND T.Amount
                    // <= y)", where x and y are the names AddParameter returns.
                    sqlBuilder.AppendFormat("({3}.{0} >= {1} AND {3}.{0} <= {2})", field, FilterMethods.AddParameter(listParameters, parameterStartNumber, fromCustomSpinEdit.Value), FilterMethods.AddParameter(listParameters, parameterStartNumber, toCustomSpinEdit.Value), _tableCode);
                }
                else
                {
                    // The combo's FilterOperator text goes into the SQL as the operator, and only
                    // the lower value is used.
                    sqlBuilder.AppendFormat("({3}.{0} {1} {2})", field, filterRangeComboBoxControl1.FilterOperator, FilterMethods.AddParameter(listParameters, parameterStartNumber, fromCustomSpinEdit.Value), _tableCode);
                }
                // The OR goes between fields and not after the last one, found by comparing each
                // name with the last element.
                if (field != fields[fields.Count - 1])
                {
                    sqlBuilder.Append(" OR ");
                }
            }
            sqlBuilder.Append(")");
        }

        public void GenerateEnglish(StringBuilder englishBuilder, bool negative, List<string> alternateKeyfields = null)
        {
            if (fromCustomSpinEdit.EditValue == null && toCustomSpinEdit.EditValue == null)
            {
                return;
            }
            if (filterRangeComboBoxControl1.FilterOperator == "From" && Convert.ToInt32(fromCustomSpinEdit.Value) <= 0 && Convert.ToInt32(toCustomSpinEdit.Value) <= 0)
            {
                return;
            }

            if (filterRangeComboBoxControl1.FilterOperator == "From")
            {
                // The C format uses the current culture's currency, giving lines like "Section -
                // Amount: Between $10.00 and $20.00".
                englishBuilder.AppendLine($"{_englishSectionName} - {_description}: {(negative ? "NOT " : string.Empty)}Between {fromCustomSpinEdit.Value:C} and {toCustomSpinEdit.Value:C}");
            }
            else
            {
                englishBuilder.AppendLine($"{_englishSectionName} - {_description}: {(negative ? "NOT " : string.Empty)}{filterRangeComboBoxControl1.Text} {fromCustomSpinEdit.Value:C}");
            }
        }

        public void ParseSQL(string sqlString, List<ParameterItem> listParameters)
        {
            if (_keyfields == null)
            {
                return;
            }
            var queryPiece = FilterMethods.GetQueryPieces(sqlString, _keyfields[0], _keyfields.Count > 1).FirstOrDefault();
            if (string.IsNullOrEmpty(queryPiece))
            {
                return;
            }
            // GenerateSql writes " AND " in front of every condition, so that AND is dropped
            // first; only the range form then holds AND, between its bounds.
            queryPiece = Regex.Replace(queryPiece, @"^\s*AND", string.Empty);
            // Any AND left after the leading one is removed marks the range form written by
            // BuildQuery.
            var containsBetween = queryPiece.Contains("AND");
            var splitChar = containsBetween ? "AND" : " ";
            // A range piece such as "(T.Amount >= x AND T.Amount <= y)" splits at AND into the
            // lower and upper halves; a single-operator piece splits at spaces.
            var pieces = Regex.Split(queryPiece.Trim(), splitChar);
            if (containsBetween)
            {
                // Empty pieces from an AND at either end are dropped so the first two pieces are
                // the lower and upper halves.
                pieces = pieces.Where(p => !string.IsNullOrEmpty(p.ToString())).ToArray();
                filterRangeComboBoxControl1.FilterOperator = "From";
                var parameterName1 = FilterMethods.GetParameterNameFromString(pieces[0]);
                var parameterName2 = "";
                // With only one half found, the upper editor keeps its current value.
                if (pieces.Count() > 1)
                {
                    parameterName2 = FilterMethods.GetParameterNameFromString(pieces[1]);
                }
                
                if (!string.IsNullOrEmpty(parameterName1) && listParameters.Any(p => p.Name == parameterName1))
                {
                    var value = listParameters.FirstOrDefault(p => p.Name == parameterName1).Value;
                    fromCustomSpinEdit.Value = Convert.ToDecimal(value);
                }
                if (!string.IsNullOrEmpty(parameterName2) && listParameters.Any(p => p.Name == parameterName2))
                {
                    var value = listParameters.FirstOrDefault(p => p.Name == parameterName2).Value;
                    toCustomSpinEdit.Value = Convert.ToDecimal(value);
                }
            }
            else
            {
                // The operator is the first token holding neither WHERE, the key field nor "@",
                // e.g. ">" from "(T.Amount", ">", "x)" when x has "@".
                filterRangeComboBoxControl1.FilterOperator = pieces.Where(p => !p.Contains("WHERE") && !p.Contains(_keyfields[0]) && !p.Contains("@")).FirstOrDefault();
                var parameterName1 = FilterMethods.GetParameterNameFromString(pieces.FirstOrDefault(p => p.Contains("@")));
                if (!string.IsNullOrEmpty(parameterName1))
                {
                    // Single-operator filters hold only the lower value, so only that editor is
                    // filled.
                    fromCustomSpinEdit.Value = Convert.ToDecimal(listParameters.FirstOrDefault(p => p.Name == parameterName1).Value);
                }
            }
        }

        public void SetRequiredField(List<ReportRequiredField> requiredFields)
        {
            ReportRequiredField field = null;
            // The ?? keeps the first match and skips further lookups, so the control is required
            // if any key field has a required entry.
            foreach (var key in _keyfields)
            {
                field = field ?? FilterMethods.GetRequiredField(requiredFields, key);
            }
            if (null == field)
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

        public ReportRequiredField GetRequiredField()
        {
            // Returns null in every case.
            return null;
        }

        /// <summary>
        /// Shared by both editors: when the lower value moves above the upper, the upper is raised
        /// to match, e.g. from 200 with to 50 gives to 200.
        /// </summary>
        private void customSpinEdit1_ValueChanged(object sender, EventArgs e)
        {
            if (toCustomSpinEdit.Value < fromCustomSpinEdit.Value)
            {
                toCustomSpinEdit.Value = fromCustomSpinEdit.Value;
            }
            ContentChanged?.Invoke(sender, e);
        }

        private void filterRangeComboBoxControl1_ItemChanged(object sender, EventArgs e)
        {
            // Only the range choice enables the upper editor, since other operators use the lower
            // value alone.
            toCustomSpinEdit.Enabled = filterRangeComboBoxControl1.SelectedIndex == 1;
        }

        private void fromCustomSpinEdit_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Enter validates and then raises EnterKeyPress with this control as sender,
                // whatever validation returned.
                ValidateControl();
                EnterKeyPress?.Invoke(this, new EventArgs());
            }
            // Delete or Backspace empties the whole value rather than one character, then
            // validates; the designer hooks this handler only to the lower editor.
            if (e.KeyCode == Keys.Delete || e.KeyCode == Keys.Back)
            {
                var cse = sender as CustomControls.CustomSpinEdit;
                if (cse != null)
                {
                    cse.EditValue = null;
                }
                ValidateControl();
            }
        }
    }
}
