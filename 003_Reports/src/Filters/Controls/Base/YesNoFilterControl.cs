/*
 * A WinForms filter control offering a Yes/No choice that becomes a boolean SQL equality condition
 * and an English description, and can restore its choice from saved SQL. SetUpControl fills the
 * list with "Yes" at index 0 and "No" at index 1, and stores the key field and table code that the
 * SQL, parsing and required-field methods read. The choice is read back only through the text:
 * "Yes" counts as true and anything else non-empty counts as false. A blank selection means no
 * filter at all. Text changes raise both ItemChanged and ContentChanged.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Reports.Filters.Classes;
using ReportEntities;
using ReportEntities.Reports;

namespace Reports.Filters.Controls.Base
{
    public partial class YesNoFilterControl : UserControl, IBaseFilterControl
    {


        private string _keyfield;
        private string _description;
        private string _englishSectionName;
        private bool _isRequired;
        private string _tableCode;

        #region Events

        public event EventHandler EnterKeyPress;

        public event EventHandler ContentChanged;

        #endregion

        #region  Properties

        public bool ContentExists => !string.IsNullOrEmpty(trimComboBoxEdit1.Text);

        /// <summary>
        /// True only for "Yes"; a blank box also reads as false, so check HasValue first.
        /// </summary>
        public bool BooleanValue => trimComboBoxEdit1.Text == "Yes";

        public bool HasValue => !string.IsNullOrEmpty(trimComboBoxEdit1.Text);

        #endregion

        #region Events

        /// <summary>
        /// Raised with the chosen boolean boxed as the sender, not the control.
        /// </summary>
        public event EventHandler ItemChanged;

        #endregion

        public YesNoFilterControl()
        {
            InitializeComponent();
        }

        public void SetUpControl(string keyfield, string description, string englishSectionName, string tableCode, string toolTip = "", int firstIndex = -1, bool updateIndex = true)
        {
            Common.Methods.InvokeMethod(new MethodInvoker(() =>
                {
                    trimComboBoxEdit1.Properties.Items.Clear();
                    trimComboBoxEdit1.Properties.Items.Add("Yes");
                    trimComboBoxEdit1.Properties.Items.Add("No");
                    _keyfield = keyfield;
                    _description = description;
                    _tableCode = tableCode;
                    // With updateIndex false the current selection is kept. Otherwise 0 selects
                    // Yes, 1 selects No, and any other value, such as the default -1, clears it.
                    if (updateIndex)
                    {
                        if (firstIndex > -1 && firstIndex < 2)
                        {
                            trimComboBoxEdit1.SelectedIndex = firstIndex;
                        }
                        else
                        {
                            trimComboBoxEdit1.SelectedIndex = -1;
                        }
                    }
                    trimComboBoxEdit1.ToolTip = toolTip;
                    _englishSectionName = englishSectionName;
                }), SystemShared.SystemGlobals.MainForm);
        }

        public void ResetValues()
        {
            _isRequired = false;
            trimComboBoxEdit1.BackColor = ReportEntities.ReportConstants.RegularControlColor;
            trimComboBoxEdit1.SelectedIndex = -1;
            // The selected index, edit value and text are all cleared so that the text reads empty
            // and the SQL and English methods skip this control.
            trimComboBoxEdit1.EditValue = null;
            trimComboBoxEdit1.Text = "";
        }

        public bool ValidateControl()
        {
            if (_isRequired && string.IsNullOrEmpty(trimComboBoxEdit1.Text))
            {
                MessageBox.Show(string.Format("Please choose an option for {0}.", _description));
                ActiveControl = trimComboBoxEdit1;
                return false;
            }
            return true;
        }

        public void GenerateSql(StringBuilder sqlBuilder, List<ParameterItem> listParameters, int parameterStartNumber, bool negative, List<string> linkTables = null, List<string> alternateKeyfields = null)
        {
            if (string.IsNullOrEmpty(trimComboBoxEdit1.Text))
            {
                return;
            }
            if (linkTables != null && !linkTables.Any(l => l == _tableCode))
            {
                linkTables.Add(_tableCode);
            }
            sqlBuilder.Append(" AND ");
            if (negative)
            {
                sqlBuilder.Append("NOT ");
            }
            // Only the first alternate key field is used. A null or empty list gives no
            // parentheses and a single condition.
            var alternateKeyfield = alternateKeyfields == null ? string.Empty : alternateKeyfields.FirstOrDefault();
            if (!string.IsNullOrEmpty(alternateKeyfield))
            {
                sqlBuilder.Append("(");
            }
            BuildQuery(_keyfield, sqlBuilder, listParameters, parameterStartNumber);
            if (!string.IsNullOrEmpty(alternateKeyfield))
            {
                sqlBuilder.AppendSqlConjunction(true);
                BuildQuery(alternateKeyfield, sqlBuilder, listParameters, parameterStartNumber);
                sqlBuilder.Append(")");
            }
        }

        public void UpdateIndex(int index)
        {
            trimComboBoxEdit1.SelectedIndex = index;
        }

        private void BuildQuery(string field, StringBuilder sqlBuilder, List<ParameterItem> listParameters, int parameterStartNumber)
        {
            // Writes "(T.field = p)", where p is a new parameter holding true for "Yes" and false
            // for "No".
            sqlBuilder.AppendFormat("({2}.{0} = {1})", field, listParameters.AddParameter(parameterStartNumber, trimComboBoxEdit1.Text == "Yes"), _tableCode);
        }

        public void GenerateEnglish(StringBuilder englishBuilder, bool negative, List<string> alternateKeyfields = null)
        {
            if (string.IsNullOrEmpty(trimComboBoxEdit1.Text))
            {
                return;
            }
            // For a negated Yes this produces a line like "Section - Description: NOT Yes".
            englishBuilder.AppendLine(string.Format("{2} - {0}: {3}{1}", _description, trimComboBoxEdit1.Text, _englishSectionName, negative ? "NOT " : string.Empty));
        }

        public void ParseSQL(string sqlString, List<ParameterItem> listParameters)
        {
            if (string.IsNullOrEmpty(_keyfield))
            {
                return;
            }
            // Only the first matching piece is read, with a single-field lookup.
            var pieces = FilterMethods.GetQueryPieces(sqlString, _keyfield, false);
            var piece = pieces.FirstOrDefault();
            var parameterName = !string.IsNullOrEmpty(piece) ? FilterMethods.GetParameterNameFromString(piece) : string.Empty;
            if (string.IsNullOrEmpty(parameterName))
            {
                return;
            }
            var item = listParameters.FirstOrDefault(p => p.Name == parameterName);
            if (item == null)
            {
                return;
            }
            // The stored boolean is mapped back to the list order: true selects index 0 (Yes) and
            // false selects index 1 (No).
            trimComboBoxEdit1.SelectedIndex = Convert.ToBoolean(item.Value) ? 0 : 1;
        }

        public void SetRequiredField(List<ReportRequiredField> requiredFields)
        {
            var requiredField = requiredFields.GetRequiredField(_keyfield);
            if (requiredField == null)
            {
                return;
            }
            _isRequired = true;
            trimComboBoxEdit1.BackColor = ReportEntities.ReportConstants.RequiredControlColor;
        }

        public ReportRequiredField GetRequiredField()
        {
            return null;
        }

        private void trimComboBoxEdit1_TextChanged(object sender, EventArgs e)
        {
            if (ItemChanged != null)
            {
                ItemChanged.Invoke(trimComboBoxEdit1.Text == "Yes", new EventArgs());
            }
            if (ContentChanged != null)
            {
                ContentChanged.Invoke(sender, e);
            }
        }

        private void trimComboBoxEdit1_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter first runs ValidateControl, which may show the blank-choice message, and then
            // raises EnterKeyPress whatever the result of that check.
            if (e.KeyCode != Keys.Return)
            {
                return;
            }
            ValidateControl();
            if (EnterKeyPress != null)
            {
                EnterKeyPress.Invoke(this, new EventArgs());
            }
        }
    }
}
