/*
 * A report filter that pairs an Any/All choice box with a checked combo box of items, and turns
 * the ticked items into a SQL fragment with parameters, a plain English line and a saved state
 * that can be restored. SetUpControl must run first: it stores the keyfield, table code and
 * description, fills both boxes and calls ResetValues. GenerateSql calls BuildQuery once, or twice
 * when an alternate keyfield is given. ParseSQL, CheckOffItems and ResetItems all tick items
 * through SetItemCheckState. The choice box's SelectedIndex is the shared mode flag: 0 is Any and
 * 1 is All; BuildQuery and GenerateEnglish read it and ParseSQL writes it.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Linq;
using Common;
using Entities;
using ReportEntities;
using ReportEntities.Reports;
using System.Text;
using Reports.Filters.Classes;
using DevExpress.XtraLayout.Utils;
using SystemShared;

namespace Reports.Filters.Controls.Base
{
    public partial class ComboBoxFilterControl : UserControl, IBaseFilterControl
    {
        public ComboBoxFilterControl()
        {
            // Builds the two editors and their layout; the combo box has no items until
            // SetUpControl runs.
            InitializeComponent();
        }

        /// <summary>
        /// Column compared in the SQL when _queryKeyfield is empty, and the key that ParseSQL and
        /// SetRequiredField look up; when it is empty ParseSQL does nothing.
        /// </summary>
        private string _keyfield = string.Empty;
        private string _queryTable = string.Empty;
        /// <summary>
        /// When not empty, GenerateSql uses this in place of _keyfield for the main comparison.
        /// </summary>
        private string _queryKeyfield = string.Empty;
        private string _description = string.Empty;
        /// <summary>
        /// Written first on each English line, before the description.
        /// </summary>
        private string _englishSectionName = string.Empty;

        /// <summary>
        /// Set by SetRequiredField, cleared by ResetValues, read only by ValidateControl.
        /// </summary>
        private bool _isRequired;
        /// <summary>
        /// Table alias written before the field in every SQL comparison, and the name added to
        /// linkTables.
        /// </summary>
        private string _tableCode;

        /// <summary>
        /// Raised only by the Return key in the selection box, with this control as sender.
        /// </summary>
        public event EventHandler EnterKeyPress;
        /// <summary>
        /// Raised on each edit value change of the selection box; the sender passed on is the combo
        /// box, not this control.
        /// </summary>
        public event EventHandler ContentChanged;

        /// <summary>
        /// Returns true if it has at least one value in the ComboBoxEdit
        /// </summary>
        public bool ContentExists
        {
            get
            {
                // True as soon as any single item is ticked; the Any/All mode plays no part.
                List<object> selections = selectionCustomCheckedComboBox.Properties.Items.GetCheckedValues();
                return selections.Any();
            }
        }


        /// <summary>
        /// Called when first creating and setting up the controls
        /// </summary>
        /// <param name="queryTable">the sql query name, for looking up the items</param>
        /// <param name="queryKeyfield">the sql query keyfield</param>
        /// <param name="enableChoice">Shows the Any/All ComboEdit; this control does not support the Selected/Unselected ComboEdit.</param>
        public void SetUpControl(List<Item> items, string keyfield, string description,
            string englishSectionName, string tableCode, string toolTip = "",
            string queryTable = "", string queryKeyfield = "", bool enableChoice = false)
        {
            Common.Methods.InvokeMethod((MethodInvoker)delegate
            {
                _keyfield = keyfield;
                _queryTable = queryTable;
                _queryKeyfield = queryKeyfield;
                _description = description;
                _englishSectionName = englishSectionName;
                _tableCode = tableCode;

                // The Any and All entries are added only on the first setup, so a repeated call
                // does not add them twice; their order fixes index 0 as Any and 1 as All.
                if (choiceTrimComboBoxEdit.Properties.Items.Count <= 0)
                {
                    choiceTrimComboBoxEdit.Properties.Items.Add(@"Any");
                    choiceTrimComboBoxEdit.Properties.Items.Add(@"All");
                }
                choiceTrimComboBoxEdit.SelectedIndex = 0;

               // With the choice hidden, the index stays at 0 from the line above, so the SQL
               // always takes the IN list form.
               choiceLayoutControlItem.Visibility = enableChoice ? LayoutVisibility.Always : LayoutVisibility.Never;

                // Items are rebuilt from the passed list on every setup, so old items and their
                // ticks do not survive.
                if (selectionCustomCheckedComboBox.Properties.Items.Count > 0)
                {
                    selectionCustomCheckedComboBox.Properties.Items.Clear();
                }

               if (selectionCustomCheckedComboBox.Properties.Items.Count <= 0)
                {
                    foreach (Item item in items)
                    {

                        // Items lacking a value or a description are left out; ResetItems does not
                        // filter them this way.
                        if (item.Description != null && item.Value != null)
                            selectionCustomCheckedComboBox.Properties.Items.Add(item.Value, item.Description);
                    }
                }

                selectionCustomCheckedComboBox.ToolTip = toolTip;
                // This clears the required flag, so SetRequiredField has to be called after
                // SetUpControl to take effect.
                ResetValues();
            }, SystemGlobals.MainForm);
        }

        /// <summary>
        /// Called when resetting the Filter
        /// </summary>
        public void ResetValues()
        {
            _isRequired = false;

            choiceTrimComboBoxEdit.BackColor = ReportConstants.RegularControlColor;
            selectionCustomCheckedComboBox.BackColor = ReportConstants.RegularControlColor;

            choiceTrimComboBoxEdit.SelectedIndex = 0;

            selectionCustomCheckedComboBox.EditValue = null;
            selectionCustomCheckedComboBox.SetEditValue(null);
        }

        /// <summary>
        /// Used for required fields and other validations
        /// </summary>
        public bool ValidateControl()
        {
            // Only a required filter with no ticks fails: the user sees a message naming
            // _description and focus moves to the selection box.
            if (_isRequired && !selectionCustomCheckedComboBox.Properties.Items.GetCheckedValues().Any())
            {
                MessageBox.Show(string.Format("No {0} selected.", _description));
                ActiveControl = selectionCustomCheckedComboBox;
                return false;
            }
            return true;
        }

        /// <summary>
        /// Add the sql pieces for this control based on the filters
        /// </summary>
        public void GenerateSql(StringBuilder sqlBuilder, List<ParameterItem> listParameters,
            int parameterStartNumber, bool negative, List<string> linkTables = null, List<string> alternateKeyfields = null)
        {
            // With nothing ticked no SQL is added and linkTables is left as it is, so the filter
            // does not restrict the report.
            if (!selectionCustomCheckedComboBox.Properties.Items.GetCheckedValues().Any())
                return;

            // The table code is added once, however many controls on the same table produce SQL.
            if (linkTables != null && !linkTables.Any(l => l == _tableCode))
            {
                linkTables.Add(_tableCode);
            }

            // Only the first alternate keyfield is used; with one, the output reads " AND (main
            // FFFF alt)" with the conjunction from AppendSqlConjunction between them, and with
            // negative set NOT sits before the whole bracket.
            string alternateKeyfield = alternateKeyfields == null ? string.Empty : alternateKeyfields.FirstOrDefault();
            sqlBuilder.Append(" AND ");

            if(negative)
            {
                sqlBuilder.Append("NOT ");
            }

            if (!string.IsNullOrEmpty(alternateKeyfield))
                sqlBuilder.Append("(");
            // Each BuildQuery call passes its ticked values to FilterMethods.AddParameter again,
            // so the alternate comparison gets its own parameters for the same values.
            BuildQuery(!string.IsNullOrEmpty(_queryKeyfield) ? _queryKeyfield : _keyfield, sqlBuilder,listParameters,parameterStartNumber); 

            if (!string.IsNullOrEmpty(alternateKeyfield))
            {
                FilterMethods.AppendSqlConjunction(sqlBuilder, true);
                BuildQuery(alternateKeyfield, sqlBuilder, listParameters, parameterStartNumber);
                sqlBuilder.Append(")");
            }
        }

        /// <summary>
        /// Builds the query based on the properties
        /// </summary>
        private void BuildQuery(string field, StringBuilder sqlBuilder,
            List<ParameterItem> listParameters, int parameterStartNumber)
        {
            // Ticked values are gathered in item order, and this order decides the parameter
            // order.
            StringBuilder inBuilder = new StringBuilder();
            List<object> values = new List<object>();
            for (int i = 0; i < selectionCustomCheckedComboBox.Properties.Items.Count; i++)
            {
                if (selectionCustomCheckedComboBox.Properties.Items[i].CheckState == CheckState.Checked)
                {
                    values.Add(selectionCustomCheckedComboBox.Properties.Items[i].Value);
                }
            }

            for(int i=0;i<values.Count;i++)
            {
                // In Any mode the parameter names are joined by commas for the IN list; in All
                // mode each value gets its own equality test, joined by AND, e.g. ticks 3 and 7
                // give "((T.K = @a) AND (T.K = @b))" while a single tick gives "(T.K = @a)"
                // without the outer bracket.
                if (choiceTrimComboBoxEdit.SelectedIndex == 0)
                {
                    inBuilder.Append(FilterMethods.AddParameter(listParameters, parameterStartNumber, values[i]));
                    if (i != values.Count - 1)
                        inBuilder.Append(",");
                }
                else
                {
                    if (values.Count > 1 && i == 0)
                        inBuilder.Append("(");

                    inBuilder.AppendFormat("({0}.{1} = {2})", _tableCode, field, FilterMethods.AddParameter(listParameters, parameterStartNumber, values[i]));
                    if (values.Count > 1 && i != values.Count - 1)
                        inBuilder.Append(" AND ");

                    if (values.Count > 1 && i == values.Count - 1)
                        inBuilder.Append(")");
                }
            }

            if (choiceTrimComboBoxEdit.SelectedIndex == 0)
            {
                // In Any mode the ticked values form one IN list, e.g. ticks 3 and 7 give "(T.K in
                // (@a,@b))", with T as _tableCode and K as the field.
                sqlBuilder.AppendFormat("({2}.{0} in ({1}))", field, inBuilder, _tableCode);
            }
            else
            {
                // In All mode the ANDed tests are already complete and are appended as they are.
                sqlBuilder.Append(inBuilder);
            }
        }

        /// <summary>
        /// Generate the plain english text description of the filters
        /// </summary>
        public void GenerateEnglish(StringBuilder englishBuilder, bool negative,
            List<string> alternateKeyfields = null)
        {
            // Uses the items' descriptions rather than their values, and writes nothing when the
            // combo box shows no text.
            if (string.IsNullOrEmpty(selectionCustomCheckedComboBox.Text))
                return;

            StringBuilder englishInList = new StringBuilder();
            List<object> values = new List<object>();

            for (int i = 0; i < selectionCustomCheckedComboBox.Properties.Items.Count; i++)
            {
                if (selectionCustomCheckedComboBox.Properties.Items[i].CheckState == CheckState.Checked)
                {
                    values.Add(selectionCustomCheckedComboBox.Properties.Items[i].Description);
                }
            }

            // The joining word goes after the comma of the last but one item: A, B and C in Any
            // mode give "A,B, or C", and two items give "A, or B".
            for (int i = 0; i < values.Count; i++)
            {
                englishInList.Append(values[i]);
                if (i != values.Count - 1)
                    englishInList.Append(",");

                if (i == values.Count - 2)
                    englishInList.AppendFormat(" {0} ", choiceTrimComboBoxEdit.SelectedIndex == 0 ? "or" : "and");
            }

            // Example: section S, description D, Any mode with A and B ticked and negative false
            // gives "S - D: (one of) A, or B"; with one tick the bracket text is left out.
            if (choiceTrimComboBoxEdit.SelectedIndex == 0)
            {
                englishBuilder.AppendLine(string.Format("{3} - {0}: {4}{2} {1}",
               _description, englishInList, values.Count > 1 ? "(one of)" : "", _englishSectionName, negative ? "NOT " : string.Empty));
            }
            else
            {
                englishBuilder.AppendLine(string.Format("{3} - {0}: {4}{2} {1}",
               _description, englishInList, values.Count > 1 ? "(has all of)" : "", _englishSectionName, negative ? "NOT " : string.Empty));
            }
        }

        /// <summary>
        /// Parse the sql for saved filters
        /// </summary>
        public void ParseSQL(string sqlString, List<ParameterItem> listParameters)
        {
            // Saved SQL is split into pieces for _keyfield by FilterMethods.GetQueryPieces; each
            // piece sets the mode, so the last piece decides whether the choice box ends on Any or
            // All.
            if (string.IsNullOrEmpty(_keyfield))
                return;

            List<string> pieces = FilterMethods.GetQueryPieces(sqlString, _keyfield, false);
            foreach (string piece in pieces)
            {
                // A piece without '=' is read as an Any IN list: for each comma-separated part,
                // the text from its first '@' onwards is kept, trimmed and stripped of '@', e.g. "
                // @p3" gives "p3", and the parameter with that name ticks the item that holds its
                // value.
                if (!piece.Contains('='))
                {
                    choiceTrimComboBoxEdit.SelectedIndex = 0;
                    string[] subPieces = piece.Split(',');

                    foreach (string subPiece in subPieces)
                    {
                        StringBuilder theBuilder = new StringBuilder();
                        foreach (char c in subPiece)
                        {
                            if (c == '@' || theBuilder.Length > 0)
                                theBuilder.Append(c);
                        }

                        if (theBuilder.Length > 0)
                        {
                            string parameterName = theBuilder.ToString().Trim().Replace("@", "");
                            if (!string.IsNullOrEmpty(parameterName))
                            {
                                ParameterItem parameterItem = listParameters.FirstOrDefault(l => l.Name == parameterName);
                                if (parameterItem != null)
                                {
                                    SetItemCheckState(parameterItem.Value);
                                }
                            }
                        }
                    }
                }
                else
                {
                    // A piece with '=' is one test of an All filter, holding a single parameter
                    // name.
                    choiceTrimComboBoxEdit.SelectedIndex = 1;
                    string parameterName = FilterMethods.GetParameterNameFromString(piece);
                    if (!string.IsNullOrEmpty(parameterName))
                    {
                        ParameterItem parameterItem = listParameters.FirstOrDefault(l => l.Name == parameterName);
                        if (parameterItem != null)
                        {
                            SetItemCheckState(parameterItem.Value);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Sets any values that are flagged as required
        /// </summary>
        public void SetRequiredField(List<ReportRequiredField> requiredFields)
        {
            // Only marks the control as required when _keyfield is in the list; it never clears
            // the flag, which only ResetValues does.
            if (FilterMethods.GetRequiredField(requiredFields, _keyfield) == null)
                return;

            _isRequired = true;
            choiceTrimComboBoxEdit.BackColor = ReportConstants.RequiredControlColor;
            selectionCustomCheckedComboBox.BackColor = ReportConstants.RequiredControlColor;
        }
        public ReportRequiredField GetRequiredField()
        {
            return null;
        }

        /// <summary>
        /// Used to reset the values in the ComboBox
        /// </summary>
        public void ResetItems(List<Item> items)
        {
            // Ticks are kept by value across the rebuild: ticked values are saved, the items
            // replaced, then each saved value is ticked again, so values missing from the new list
            // are dropped.
            List<object> backup = selectionCustomCheckedComboBox.Properties.Items.GetCheckedValues();
            selectionCustomCheckedComboBox.Properties.Items.Clear();
            foreach (Item item in items)
            {
                selectionCustomCheckedComboBox.Properties.Items.Add(item.Value, item.Description);
            }

            foreach (object value in backup)
            {
                SetItemCheckState(value);
            }
        }

        /// <summary>
        /// Gets the values that are checked off.  Usually used for saving the filters
        /// </summary>
        public List<object> GetSelectedValues()
        {
            // Returned in item order, the same order BuildQuery uses.
            List<object> values = new List<object>();
            for (int i = 0; i < selectionCustomCheckedComboBox.Properties.Items.Count; i++)
            {
                if (selectionCustomCheckedComboBox.Properties.Items[i].CheckState == CheckState.Checked)
                {
                    values.Add(selectionCustomCheckedComboBox.Properties.Items[i].Value);
                }
            }

            return values;
        }

        /// <summary>
        /// Counterpart of GetSelectedValues returning descriptions, in the same order.
        /// </summary>
        public List<string> GetSelectedDescriptions()
        {
            List<string> values = new List<string>();
            for (int i = 0; i < selectionCustomCheckedComboBox.Properties.Items.Count; i++)
            {
                if (selectionCustomCheckedComboBox.Properties.Items[i].CheckState == CheckState.Checked)
                {
                    values.Add(selectionCustomCheckedComboBox.Properties.Items[i].Description);
                }
            }

            return values;
        }

        /// <summary>
        /// Check off the items passed in.  Usually used when loading saved filters
        /// </summary>
        public void CheckOffItems(List<object> values)
        {
            // Only adds ticks and never clears any, so ResetValues must come first when restored
            // filters should replace the current ticks.
            foreach (object value in values)
            {
                SetItemCheckState(value);
            }
        }

        /// <summary>
        /// Sets the check state on the option
        /// </summary>
        private void SetItemCheckState(object value)
        {
            for (int i = 0; i < selectionCustomCheckedComboBox.Properties.Items.Count; i++)
            {
                // Values are compared by ToString, so a value restored as a string still matches
                // an item whose value is a number; every matching item is ticked, and items with a
                // null value are skipped.
                if (selectionCustomCheckedComboBox.Properties.Items[i].Value != null && selectionCustomCheckedComboBox.Properties.Items[i].Value.ToString() == value.ToString())
                {
                    selectionCustomCheckedComboBox.Properties.Items[i].CheckState = CheckState.Checked;
                }
            }
        }

        private void choiceTrimComboBoxEdit_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        private void selectionCustomCheckedComboBox_SizeChanged(object sender, EventArgs e)
        {
            // Keeps the whole filter control as tall as the selection editor.
            Height = selectionCustomCheckedComboBox.Height;
        }

        private void selectionCustomCheckedComboBox_KeyDown(object sender, KeyEventArgs e)
        {
            // Return hands control to the owner through EnterKeyPress; Space opens the item list
            // when it is closed.
            if (e.KeyCode == Keys.Return)
            {
                if (EnterKeyPress != null)
                    EnterKeyPress(this, new EventArgs());
            }
            else if (e.KeyCode == Keys.Space)
            {
                if (!selectionCustomCheckedComboBox.IsPopupOpen)
                {
                    selectionCustomCheckedComboBox.ShowPopup();
                }
            }
        }

        private void choiceTrimComboBoxEdit_KeyDown(object sender, KeyEventArgs e)
        {
            // Space opens the Any/All list when it is closed; Return raises no event here.
            if (e.KeyCode == Keys.Space)
            {
                if (!choiceTrimComboBoxEdit.IsPopupOpen)
                {
                    choiceTrimComboBoxEdit.ShowPopup();
                }
            }
        }

        private void selectionCustomCheckedComboBox_EditValueChanged(object sender, EventArgs e)
        {
            if (ContentChanged != null)
                ContentChanged(sender, e);
        }
    }
}
