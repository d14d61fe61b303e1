/*
 * Shows one filter row where the user picks one of up to twelve named customer additional fields
 * and types text to look for. It turns that pair into a negatable LIKE clause with a %text%
 * parameter, plus an English description, and can fill itself back in from such a clause.
 * SetUpControl must run first: it loads the field list once and stores the table code, which
 * GenerateSql uses as the column prefix and adds to the link tables. ParseSQL also does nothing
 * until that code is set. SetRequiredField sets the required state, ResetValues clears it, and
 * ValidateControl checks it.
 */
using Common;
using Entities;
using Reports.Filters.Classes;
using ReportEntities;
using ReportEntities.Reports;
using SystemShared;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace Reports.Filters.Controls.Base
{
    public partial class AdditionalFieldsFilterControl : UserControl, IBaseFilterControl
    {
        #region Field Region
        /// <summary>
        /// Pairs each configured field name with its column code FieldN, the value GenerateSql
        /// writes into the SQL and ParseSQL puts back. It is filled only while empty, so it is kept
        /// across repeated SetUpControl calls.
        /// </summary>
        private List<Item> _additionalFieldNames = new List<Item>();

        private bool _isRequired;
        private string _tableCode;
        #endregion

        #region Property Region
        /// <summary>
        /// Set to true by SetUpControl only when none of the twelve field names is configured;
        /// nothing shown sets it back to false.
        /// </summary>
        public bool IsEmpty { get; set; }

        public bool ContentExists
        {
            // Uses the same test as GenerateSql and GenerateEnglish, so it is true exactly when
            // those two produce output.
            get { return fieldNameCustomLookUpEdit.EditValue != null && !string.IsNullOrEmpty(valueTrimEdit.Text); }
        }
        #endregion

        #region Event Region
        public event EventHandler EnterKeyPress;
        public event EventHandler ContentChanged;
        #endregion

        #region Constructor Region
        public AdditionalFieldsFilterControl()
        {
            InitializeComponent();
        }
        #endregion

        #region Setup And Reset Controls
        public void SetUpControl(string tableCode)
        {
            // Stores the table code and then always resets the inputs, even when the list was
            // already loaded by an earlier call.
            Common.Methods.InvokeMethod(new MethodInvoker(() =>
            {
                // this will happen separately, but before generatesql gets called.
                _tableCode = tableCode;

                // load it only if there's no rows yet.  
                if (!_additionalFieldNames.Any())
                {
                    // Blank names are skipped, and each added entry keeps its own number. For
                    // example, if only the first and third names are set, the list holds Field1
                    // and Field3 with no Field2.
                    if (!string.IsNullOrEmpty(SystemTypes.CustomerAdditionalFieldNames.Field1Name))
                        _additionalFieldNames.Add(new Item(SystemTypes.CustomerAdditionalFieldNames.Field1Name, "Field1"));
                    if (!string.IsNullOrEmpty(SystemTypes.CustomerAdditionalFieldNames.Field2Name))
                        _additionalFieldNames.Add(new Item(SystemTypes.CustomerAdditionalFieldNames.Field2Name, "Field2"));
                    if (!string.IsNullOrEmpty(SystemTypes.CustomerAdditionalFieldNames.Field3Name))
                        _additionalFieldNames.Add(new Item(SystemTypes.CustomerAdditionalFieldNames.Field3Name, "Field3"));
                    if (!string.IsNullOrEmpty(SystemTypes.CustomerAdditionalFieldNames.Field4Name))
                        _additionalFieldNames.Add(new Item(SystemTypes.CustomerAdditionalFieldNames.Field4Name, "Field4"));
                    if (!string.IsNullOrEmpty(SystemTypes.CustomerAdditionalFieldNames.Field5Name))
                        _additionalFieldNames.Add(new Item(SystemTypes.CustomerAdditionalFieldNames.Field5Name, "Field5"));
                    if (!string.IsNullOrEmpty(SystemTypes.CustomerAdditionalFieldNames.Field6Name))
                        _additionalFieldNames.Add(new Item(SystemTypes.CustomerAdditionalFieldNames.Field6Name, "Field6"));
                    if (!string.IsNullOrEmpty(SystemTypes.CustomerAdditionalFieldNames.Field7Name))
                        _additionalFieldNames.Add(new Item(SystemTypes.CustomerAdditionalFieldNames.Field7Name, "Field7"));
                    if (!string.IsNullOrEmpty(SystemTypes.CustomerAdditionalFieldNames.Field8Name))
                        _additionalFieldNames.Add(new Item(SystemTypes.CustomerAdditionalFieldNames.Field8Name, "Field8"));
                    if (!string.IsNullOrEmpty(SystemTypes.CustomerAdditionalFieldNames.Field9Name))
                        _additionalFieldNames.Add(new Item(SystemTypes.CustomerAdditionalFieldNames.Field9Name, "Field9"));
                    if (!string.IsNullOrEmpty(SystemTypes.CustomerAdditionalFieldNames.Field10Name))
                        _additionalFieldNames.Add(new Item(SystemTypes.CustomerAdditionalFieldNames.Field10Name, "Field10"));
                    if (!string.IsNullOrEmpty(SystemTypes.CustomerAdditionalFieldNames.Field11Name))
                        _additionalFieldNames.Add(new Item(SystemTypes.CustomerAdditionalFieldNames.Field11Name, "Field11"));
                    if (!string.IsNullOrEmpty(SystemTypes.CustomerAdditionalFieldNames.Field12Name))
                        _additionalFieldNames.Add(new Item(SystemTypes.CustomerAdditionalFieldNames.Field12Name, "Field12"));

                    if (_additionalFieldNames.Any())
                    {
                        // Sorts the list and binds it directly, replacing the designer's
                        // itemBindingSource as the lookup's data source.
                        _additionalFieldNames.Sort();
                        fieldNameCustomLookUpEdit.Properties.DataSource = _additionalFieldNames;
                    }
                    else
                        // there are these fields but they don't have names set.  so we don't load or show the control.
                        IsEmpty = true;
                }

                ResetValues();
            }), SystemGlobals.MainForm);
        }

        /// <summary>
        /// Clears the required flag and colours as well as the inputs. Setting EditValue to null,
        /// when it changes, disables the value box through
        /// fieldNameCustomLookUpEdit_EditValueChanged.
        /// </summary>
        public void ResetValues()
        {
            _isRequired = false;
            valueTrimEdit.BackColor = ReportConstants.RegularControlColor;
            fieldNameCustomLookUpEdit.BackColor = ReportConstants.RegularControlColor;
            valueTrimEdit.Text = string.Empty;
            fieldNameCustomLookUpEdit.EditValue = null;
        }
        #endregion

        #region Event Handlers
        private void valueTrimEdit_KeyDown(object sender, KeyEventArgs e)
        {
            // Only the Return key raises EnterKeyPress, with this control as sender.
            if (e.KeyCode == Keys.Return && EnterKeyPress != null)
                EnterKeyPress(this, new EventArgs());
        }

        private void valueTrimEdit_TextChanged(object sender, EventArgs e)
        {
            // Forwards the text box's own sender and arguments, not this control.
            if (ContentChanged != null)
                ContentChanged(sender, e);
        }

        private void fieldNameCustomLookUpEdit_EditValueChanged(object sender, EventArgs e)
        {
            // The value box is usable only while a field is chosen; the designer starts it
            // disabled.
            valueTrimEdit.Enabled = fieldNameCustomLookUpEdit.EditValue != null;
        }
        #endregion

        #region Validate/Generate SQL/Create English/Parse SQL
        public bool ValidateControl()
        {
            // Only the value text is checked. A chosen field with blank text fails, and so does a
            // required row with nothing entered.
            if (_isRequired && string.IsNullOrEmpty(valueTrimEdit.Text))
            {
                MessageBox.Show(string.Format("Additional fields is blank."));
                // we have to set the active control so it gets focus.  until it is focused, it won't mark invalid correctly.
                ActiveControl = fieldNameCustomLookUpEdit;
                return false;
            }

            return true;
        }

        public void GenerateSql(StringBuilder sqlBuilder, List<ParameterItem> listParameters, int parameterStartNumber, bool negative, List<string> linkTables = null,
            List<string> alternateKeyfields = null)
        {
            if (fieldNameCustomLookUpEdit.EditValue != null && !string.IsNullOrEmpty(valueTrimEdit.Text))
            {
                // Adds the table code to the link tables at most once. Passing a null list skips
                // this step but still builds the clause.
                if (linkTables != null && !linkTables.Any(l => l == _tableCode))
                    linkTables.Add(_tableCode);

                BuildQuery(sqlBuilder, listParameters, parameterStartNumber, negative);
            }
        }

        private void BuildQuery(StringBuilder sqlBuilder, List<ParameterItem> listParameters, int parameterStartNumber, bool negative)
        {
            sqlBuilder.Append(" AND ");
            string sNot = negative ? "NOT " : string.Empty;
            // Example: with table code T, field Field2, text abc and negative true, this appends "
            // AND NOT (T.Field2 like " then the name AddParameter returns for the value "%abc%",
            // then ")".
            sqlBuilder.AppendFormat("{3}({2}.{0} like {1})", fieldNameCustomLookUpEdit.EditValue, FilterMethods.AddParameter(listParameters, parameterStartNumber, string.Format("%{0}%", valueTrimEdit.Text)), _tableCode, sNot);
        }

        public void GenerateEnglish(StringBuilder englishBuilder, bool negative, List<string> alternateKeyfields = null)
        {
            // Uses the lookup's display text rather than the FieldN code. For example, a negated
            // search for abc reads "Customers - <field name>: Does not (Contains) abc".
            if (fieldNameCustomLookUpEdit.EditValue != null && !string.IsNullOrEmpty(valueTrimEdit.Text))
                englishBuilder.AppendFormat("Customers - {0}: {2}(Contains) {1}", fieldNameCustomLookUpEdit.Text, valueTrimEdit.Text, negative ? "Does not " : string.Empty);
        }

        public void ParseSQL(string sqlString, List<ParameterItem> listParameters)
        {
            // Without a table code from SetUpControl there is nothing to match against, so parsing
            // is skipped.
            if (string.IsNullOrEmpty(_tableCode))
                return;

            // Each piece is expected to hold one FieldN comparison, whose column name and
            // parameter name are read below.
            List<string> queryPieces = sqlString.GetQueryPieces("Field", false);

            foreach (string fullPiece in queryPieces)
            {
                string parameterName = FilterMethods.GetParameterNameFromString(fullPiece);
                string fieldName = GetFieldName(fullPiece);

                if (!string.IsNullOrEmpty(parameterName))
                {
                    ParameterItem parameter = listParameters.FirstOrDefault(l => l.Name == parameterName);

                    if (parameter != null)
                    {
                        // we can do this twice - if the field is from a second link table.
                        string bareValue = parameter.Value.ToString().Substring(1, parameter.Value.ToString().Length - 2);
                        // Text that already contains the value is left as is. The field set by the
                        // last matching piece is the one that stays selected.
                        if (!valueTrimEdit.Text.Contains(bareValue))
                            valueTrimEdit.Text = bareValue;

                        // don't need to check custom field anything here - this control ignores those anyway
                        fieldNameCustomLookUpEdit.EditValue = fieldName;
                    }
                }
            }
        }
        #endregion

        #region Required Field Region
        public void SetRequiredField(List<ReportRequiredField> requiredFields)
        {
            // Only marks the control as required when the entry is present; if it is absent, the
            // current required state is left unchanged.
            if (requiredFields.GetRequiredField(ReportConstants.RequiredAdditionalKeyfield) != null)
            {
                _isRequired = true;
                valueTrimEdit.BackColor = ReportConstants.RequiredControlColor;
                fieldNameCustomLookUpEdit.BackColor = ReportConstants.RequiredControlColor;
            }
        }

        public ReportRequiredField GetRequiredField()
        {
            // This control never reports a required field of its own.
            return null;
        }
        #endregion

        /// <summary>
        /// Copies characters from the first 'F' up to the next space. For example, "T.Field3 like
        /// x" skips "T." and stops at the space, giving "Field3".
        /// </summary>
        private string GetFieldName(string piece)
        {
            StringBuilder fieldName = new StringBuilder();
            string trimmedPiece = piece.Trim();

            for (int i = 0; i < trimmedPiece.Length; i++)
            {
                char ch = trimmedPiece[i];
                if (ch == ' ' && fieldName.Length > 0)
                    break;

                if (ch == 'F' || fieldName.Length > 0)
                    fieldName.Append(ch);
            }

            return fieldName.ToString();
        }
    }
}
