using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Common;
using CustomControls;
using DevExpress.Export;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using Reports.Filters.Classes;
using ReportEntities;
using ReportEntities.Reports;

namespace Reports.Filters.Controls.Base
{
    public partial class DateTimeRangeFilterControl : System.Windows.Forms.UserControl, IBaseFilterControl
    {
        #region Events
        public event EventHandler EnterKeyPress;
        public event EventHandler ContentChanged;
        #endregion

        #region Properties and Variables
        // The user must enter a value into this field
        private bool _isRequired = false; 

        // The SQL field name
        private string _fieldName = string.Empty;

        // Description used in the English generated section
        private string _description = string.Empty;

        // Name of the English section this control belongs to
        private string _englishSectionName = string.Empty;

        private string _tableCode;
        

        public bool ContentExists
        {
            get
            {
                return DoesContentExist();
            }
        }
 
        #endregion

        #region Constructor
        public DateTimeRangeFilterControl()
		{
			InitializeComponent();
		}        
        #endregion

        #region Public Functions
        /// <summary>
        /// Sets up the control with the necessary properties
        /// </summary>
        /// <param name="field">The sql field constant</param>
        /// <param name="description">The description given to the user</param>
        /// <param name="englishSectionName">Name of the section in the english output this control will output</param>
        /// <param name="tableCode">The acronym for the table</param>
        /// <param name="toolTip">When the mouse hovers over the control, display this text</param>
        public void SetUpControl(string field, string description, string englishSectionName, string tableCode, string toolTip = "")
        {
            Methods.InvokeMethod(new MethodInvoker(delegate()
            {
                // The section that's being worked with that's building this
                // control
                filterRangeComboBoxControl1.AddDateOptions();
                _fieldName = field;
                _description = description;
                _englishSectionName = englishSectionName;
                _tableCode = tableCode;

                ResetValues();   
               
                this.fromCustomDateEdit.ToolTip = toolTip;
                this.toCustomDateEdit.ToolTip = toolTip;            
                
            }), SystemShared.SystemGlobals.MainForm);
        }

        /// <summary>
        /// reset all the controls values and properties
        /// </summary>
        public void ResetValues()
        {
            _isRequired = false;
            filterRangeComboBoxControl1.FilterOperator = "From";

            // Calls the drop-down handler directly with a null sender so that the "From" state
            // sets read-only flags and colours the same way as a user selection would. Handlers
            // that get ContentChanged receive that null sender.
            filterRangeComboBoxControl1_ItemChanged(null, null);
            fromCustomDateEdit.EditValue = null;
            toCustomDateEdit.EditValue = null;
        }

        /// <summary>
        /// Returns whether the control is correctly filled in or not
        /// </summary>
        /// <returns></returns>
        public bool ValidateControl()
        {
            // If only the To is filled in, swap the values around
            if (string.IsNullOrEmpty(this.fromCustomDateEdit.Text) && !string.IsNullOrEmpty(this.toCustomDateEdit.Text))
            {
                // When only the To date is set, it is copied into From so that the single date
                // becomes a one-day range instead of being dropped.
                this.fromCustomDateEdit.DateTime = this.toCustomDateEdit.DateTime;
            }

            // If only the From is filled in for a range, use it as the To as well
            if (filterRangeComboBoxControl1.FilterOperator == "From"
                && !string.IsNullOrEmpty(this.fromCustomDateEdit.Text) && string.IsNullOrEmpty(this.toCustomDateEdit.Text))
            {
                this.toCustomDateEdit.DateTime = this.fromCustomDateEdit.DateTime;
            }

            // If the From is later than the To, switch them
            if (filterRangeComboBoxControl1.FilterOperator == "From"
                && this.toCustomDateEdit.DateTime < this.fromCustomDateEdit.DateTime)
            {
                // Swaps the dates only for the "From" operator. Other operators use From alone or
                // work out To themselves.
                DateTime toDate = this.toCustomDateEdit.DateTime;
                this.toCustomDateEdit.DateTime = this.fromCustomDateEdit.DateTime;
                this.fromCustomDateEdit.DateTime = toDate;
            }

            // The required check runs after the swap and copy, so a To-only entry already counts
            // as filled.
            if (_isRequired)
            {
                // Make sure there is something in either of the text boxes
                if (string.IsNullOrEmpty(fromCustomDateEdit.Text) && string.IsNullOrEmpty(toCustomDateEdit.Text))
                {
                    MessageBox.Show(string.Format("The '{0}' is blank.", _description));
                    this.ActiveControl = fromCustomDateEdit;
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Generates the sql of the control
        /// </summary>
        /// <param name="sqlBuilder">String to build the string to</param>
        public void GenerateSql(StringBuilder sqlBuilder, List<ParameterItem> listParameters, int parameterStartNumber, bool negative, List<string> linkTables = null, List<string> alternateKeyfields = null)
        {

			// Don't add empty fields
			if(fromCustomDateEdit.EditValue == null && toCustomDateEdit.EditValue == null)return;

            // Nothing is output when From is empty, even if To has a value. ValidateControl
            // normally copies To into From before this runs.
            if(string.IsNullOrEmpty(this.fromCustomDateEdit.Text))
            {
                return;
            }

            // Each table code is added only once, so the caller can build one join per table.
            if (linkTables != null && !linkTables.Any(l => l == _tableCode))
            {
                linkTables.Add(_tableCode);
            }

            // Only the first alternate keyfield is used. Any others are ignored.
            string alternateKeyfield = alternateKeyfields == null ? string.Empty : alternateKeyfields.FirstOrDefault();

			// Must be " AND " because out control never starts the string
            sqlBuilder.Append(" AND ");

            if (negative)
            {
                sqlBuilder.Append("NOT ");
            }

            // Open or close the brackets because we have two fields to compare
            if (!string.IsNullOrEmpty(alternateKeyfield))
            {
                // Open brackets, it's never the first in the list
                
                sqlBuilder.Append("(");
            }              

            // Build the field search for the first field
            BuildQuery(_fieldName, sqlBuilder, listParameters, parameterStartNumber);

            // Build for the second field as a comparison to the first
            if (!string.IsNullOrEmpty(alternateKeyfield))
            {
                // The second field uses the same parameterStartNumber, so both comparisons go
                // through the same parameter numbering.
                FilterMethods.AppendSqlConjunction(sqlBuilder, true);
                BuildQuery(alternateKeyfield, sqlBuilder, listParameters, parameterStartNumber);
                
                sqlBuilder.Append(")");

            }
		}
        

        /// <summary>
        /// Parses the sql supplied
        /// </summary>
        /// <param name="sqlString">The sql to parse</param>
        /// <param name="listParameters">The parameters for the section. They 
        /// are found by the variables like @param in the sqlString</param>
        public void ParseSQL(string sqlString, List<ParameterItem> listParameters)
        {
            // You can't parse a section with no field name to begin with.
            if(string.IsNullOrEmpty(_fieldName))
            {
                return;
            }

            // The substring that has the sql for this control
            string controlSqlString = Filters.Classes.FilterMethods.GetQueryPieces(sqlString, _fieldName, false).FirstOrDefault();

            // Stop if it's empty, then there is nothing to parse
            if (String.IsNullOrEmpty(controlSqlString))
            {
                return;
            }
            
            // Trim and remove any spaces at the end
            controlSqlString = controlSqlString.Trim();
            
            // Trim the AND at the beginning, then trim the space
            if (controlSqlString.StartsWith("AND"))
            {
                // Removes the leading "AND" keyword of three letters that GenerateSql writes in
                // front of every condition. The text left after it is trimmed again when it is
                // split.
                controlSqlString = controlSqlString.Substring(3);
            }

            // If there's an AND in the string, we have a From and To
            bool hasBetween = controlSqlString.Contains("AND");

            // Split on the spaces
            string splitter = hasBetween ? "AND" : " ";

            // Split the sql on the spaces and the AND keyword
            string[] splitSqlString = Regex.Split(controlSqlString.Trim(), splitter);

            // Now remove any empty sections
            splitSqlString = splitSqlString.Where(p => !String.IsNullOrEmpty(p.ToString())).ToArray();

            ////////////////////////////////////////////////////////////////////////////////
            //// Three variables now
            ////
            //// Variable 1 = Field the filter is on
            //// Variable 2 = What the field is filtered on.
            ////              Either =, >=, or <= for regular fields
            ////              Or LIKE for text based fields
            ////                >= and <= is done with Date Between (Datetime) and Number Between (int, float)
            //// Variable 3 = Parameter containing the value the field is 

            ////////////////////////////////////////////////////////////////////////////////
            // Tick Between params
            // We only need v1 and v3

            if(hasBetween && splitSqlString.Length > 1)
            {
                // Set that it's a from:to situation, the query will compare
                filterRangeComboBoxControl1.FilterOperator = "From";

                // Parameters
                // If there's an @ in the text
                string parameterName1 = FilterMethods.GetParameterNameFromString(splitSqlString[0]);

                // The second half of the split holds the upper bound, which goes into the To date.
                string parameterName2 = FilterMethods.GetParameterNameFromString(splitSqlString[1]);

                // Make sure we're not error checking a blank
                if (!string.IsNullOrEmpty(parameterName1) && listParameters.Any(p => p.Name == parameterName1))
                {
                    // The parameter value is converted with Convert.ToDateTime, so it must hold a
                    // date, or a string in a format that the current culture can parse.
                    var value = listParameters.FirstOrDefault(p => p.Name == parameterName1).Value;
                    this.fromCustomDateEdit.DateTime = Convert.ToDateTime(value);
                }

                // Make sure we're not error checking and 
                if (!string.IsNullOrEmpty(parameterName2) && listParameters.Any(p => p.Name == parameterName2))
                {
                    var value = listParameters.FirstOrDefault(p => p.Name == parameterName2).Value;
                    this.toCustomDateEdit.DateTime = Convert.ToDateTime(value);
                    
                }
            }
            else
            {
                // Set the control comparison value to all but the last one (next section)
                filterRangeComboBoxControl1.FilterOperator = splitSqlString.FirstOrDefault(p => p.Contains("="));

                // Get the parameter string for the first portion
                string parameterName1 = FilterMethods.GetParameterNameFromString(splitSqlString.FirstOrDefault(p => p.Contains("@")));

                // Make sure we're not error checking a blank
                if (!string.IsNullOrEmpty(parameterName1))
                {
                    // Unlike the range branch, this does not check that the parameter exists. If
                    // no parameter has that name, FirstOrDefault returns null and reading .Value
                    // on it throws.
                    var value = listParameters.FirstOrDefault(p => p.Name == parameterName1).Value;
                    this.fromCustomDateEdit.DateTime = Convert.ToDateTime(value);
                }
            }
        }
     

        /// <summary>
        /// Sets the required property of the field
        /// </summary>
        /// <param name="requiredFields">List of fields that are required</param>
        public void SetRequiredField(List<ReportRequiredField> requiredFields)
        {
            ReportRequiredField requiredField = FilterMethods.GetRequiredField(requiredFields, _fieldName);

            // Make sure there's something to change
            if(requiredField == null)
            {
                return;
            }

            // Indicate that we need this control to be filled
            _isRequired = true;

            // Since this function is used to populate the control, this is
            // the only place we can turn off the required color
            SetControlColors(true);
            
            if(!string.IsNullOrEmpty(requiredField.DefaultValue))
            {
                // A saved "<=" default is locked to yesterday. The ItemChanged handler is detached
                // while the operator changes so that it does not reset the read-only flags and
                // fill in dates.
                if (requiredField.DefaultValue.Contains("<="))
                {
                    // Temporarily turn off this event so that
                    // setting the date values doesn't trigger it.
                    filterRangeComboBoxControl1.ItemChanged -= new System.EventHandler(this.filterRangeComboBoxControl1_ItemChanged);

                    // Both editors are made read-only below. The user cannot change this default
                    // from the control.
                    filterRangeComboBoxControl1.FilterOperator = "<=";

                    // Default to yesterday for the to date, which is the From date in our UI.
                    fromCustomDateEdit.DateTime = DateTime.Now.AddDays(-1);
                    fromCustomDateEdit.Properties.ReadOnly = true;
                    toCustomDateEdit.Properties.ReadOnly = true;
                    // The handler is attached again here, after the dates are set, so later user
                    // selections behave normally.
                    filterRangeComboBoxControl1.ItemChanged += new System.EventHandler(this.filterRangeComboBoxControl1_ItemChanged);


                }
                else
                {
                    // Any other default is assumed to be one of the drop-down operator texts, and
                    // setting it runs the usual ItemChanged logic.
                    filterRangeComboBoxControl1.FilterOperator = requiredField.DefaultValue;

                }
            } 
        }

        /// <summary>
        /// Sets if this control data should be available as an optional data field to get from the template
        /// </summary>
        /// <returns></returns>
        public ReportRequiredField GetRequiredField()
        {
            // Only relative periods are saved as defaults, because they stay valid when the report
            // is run later. Fixed dates and plain comparisons return null.
            if (filterRangeComboBoxControl1.FilterOperator.Contains("Next") || filterRangeComboBoxControl1.FilterOperator.Contains("Previous")
                || filterRangeComboBoxControl1.FilterOperator.Contains("Current") || filterRangeComboBoxControl1.FilterOperator.ToLower().Contains("days")
                || filterRangeComboBoxControl1.FilterOperator.ToLower().EndsWith("day"))
            {
                return new ReportRequiredField()
                {
                    UID = Guid.NewGuid(),
                    FieldName = this._fieldName,
                    DefaultValue = filterRangeComboBoxControl1.FilterOperator
                };
            }
            else
            {
                return null;
            }

        }

        /// <summary>
        /// Generates the English portion of this control
        /// </summary>
        /// <param name="englishBuilder">The English StringBuilder to append to</param>
        /// <param name="alternateKeyfields">Alternate keyfields of the section</param>
        /// <param name="negative">Whether the english is a negative section or positive section</param>
        public void GenerateEnglish(StringBuilder englishBuilder, bool negative, List<string> alternateKeyfields = null)
        {
			// We are changing from a test that fails if nothing is input into the control,
			// to one that passes because we want to accept fields that have no content

			// Don't add empty controls
            if (fromCustomDateEdit.EditValue == null && toCustomDateEdit.EditValue == null) return;

            if (string.IsNullOrEmpty(this.fromCustomDateEdit.Text))
            {
                return;
            }

            if (filterRangeComboBoxControl1.FilterOperator == "From")
            {
                // For example: "Section - Due: Between 01/03/2024 and 31/03/2024". The dates use
                // the current culture's short date format.
                englishBuilder.AppendLine(string.Format("{3} - {0}: {4}Between {1} and {2}",  _description, this.fromCustomDateEdit.DateTime.Date.ToString("d"),
                    this.toCustomDateEdit.DateTime.Date.ToString("d"), _englishSectionName, negative ? "NOT " : string.Empty));
            }
            else if (filterRangeComboBoxControl1.FilterOperator.Contains("Next") || filterRangeComboBoxControl1.FilterOperator.Contains("Previous"))
            {
                // Relative periods are output as the operator text itself, such as "Next 30 Days",
                // with no dates.
                englishBuilder.AppendLine(string.Format("{0} - {1}: {3}{2}", _englishSectionName, _description,
                    filterRangeComboBoxControl1.FilterOperator, negative ? "NOT " : string.Empty));
            }
            else if (filterRangeComboBoxControl1.FilterOperator.EndsWith("day"))
            {
                // Today and Yesterday always output "=" with the date that was filled into From.
                englishBuilder.AppendLine(string.Format("{3} - {0}: {4}{1} {2})", _description, "=", this.fromCustomDateEdit.DateTime.Date.ToString("d"),
                    _englishSectionName, negative ? "Does not " : string.Empty));
            }
            else  // A single value
            {
                englishBuilder.AppendLine(string.Format("{3} - {0}: {4}{1} {2})", _description, filterRangeComboBoxControl1.Text,
                    this.fromCustomDateEdit.DateTime.Date.ToString("d"), _englishSectionName, negative ? "NOT " : string.Empty));

            }

        }
        #endregion

        #region Private Functions

        /// <summary>
        /// Builds the sql comparison of the selected operator for one field
        /// </summary>
        /// <param name="field">The sql field to compare</param>
        /// <param name="sqlBuilder">String to build the string to</param>
        private void BuildQuery(string field, StringBuilder sqlBuilder, List<ParameterItem> listParameters, int parameterStartNumber)
        {
            string tableField = _tableCode + "." + field;

            switch (filterRangeComboBoxControl1.FilterOperator)
            {
                case "From":
                case "30 days From":
                case "60 days From":
                    // Both bounds are inclusive and use .Date, so the time part of the editors is
                    // dropped. The "30 days From" and "60 days From" options reuse this form with
                    // the To date they worked out.
                    sqlBuilder.AppendFormat("(" + tableField + " >= {0} AND " + tableField + " <= {1})",
                        FilterMethods.AddParameter(listParameters, parameterStartNumber, this.fromCustomDateEdit.DateTime.Date),
                        FilterMethods.AddParameter(listParameters, parameterStartNumber, this.toCustomDateEdit.DateTime.Date));
                    break;
                case "=":
                case ">=":
                case "<=":
                    // Only these three operators are placed into the SQL as text. Any other value
                    // falls through this switch and adds nothing after the " AND " that
                    // GenerateSql has already written.
                    sqlBuilder.AppendFormat("({3}.{0} {1} {2})", field, filterRangeComboBoxControl1.FilterOperator,
                        FilterMethods.AddParameter(listParameters, parameterStartNumber, this.fromCustomDateEdit.DateTime.Date), _tableCode);
                    break;
                case "Current Month":
                    sqlBuilder.AppendLine("(year(" + tableField + ") = year(GetDate()) AND month(" + tableField + ") = month(GetDate()))");
                    break;
                case "Next Month":
                    sqlBuilder.AppendLine("(year(" + tableField + ") = year(DateAdd(month, 1, GetDate())) AND month(" + tableField + ") = month(DateAdd(month, 1, GetDate())))");
                    break;
                case "Previous Month":
                    // The year offset is worked out on the client from DateTime.Now. In January
                    // 2024 this gives year 2023 and month 12, and in any other month it gives the
                    // current year and the previous month.
                    sqlBuilder.AppendLine("(year(" + tableField + ") = year(DateAdd(year, " + (DateTime.Now.Month == 1 ? "-1" : "0") + ", GetDate())) AND month(" + tableField + ") = month(DateAdd(month, -1, GetDate())))");
                    break;
                case "Today":
                    // Compares against the date part of GETDATE() only. A column that holds a time
                    // of day matches only at midnight.
                    sqlBuilder.AppendLine(tableField + " = CONVERT(date,GETDATE())");
                    break;
                case "Yesterday":
                    sqlBuilder.AppendLine(tableField + " = DateAdd(day, -1, CONVERT(date,GETDATE()))");
                    break;
                case "Next 7 Days":
                    // BETWEEN includes both ends, so "Next 7 Days" covers 8 calendar dates, from
                    // today to today + 7.
                    sqlBuilder.AppendLine(tableField + " BETWEEN CONVERT(date,GETDATE()) AND DateAdd(day, 7, CONVERT(date,GETDATE()))");
                    break;
                case "Next 30 Days":
                    sqlBuilder.AppendLine(tableField + " BETWEEN CONVERT(date,GETDATE()) AND DateAdd(day, 30, CONVERT(date,GETDATE()))");
                    break;
                case "Next 60 Days":
                    sqlBuilder.AppendLine(tableField + " BETWEEN CONVERT(date,GETDATE()) AND DateAdd(day, 60, CONVERT(date,GETDATE()))");
                    break;
                case "Next 90 Days":
                    sqlBuilder.AppendLine(tableField + " BETWEEN CONVERT(date,GETDATE()) AND DateAdd(day, 90, CONVERT(date,GETDATE()))");
                    break;
                case "Previous 7 Days":
                    // "Previous N Days" also includes today as its upper end.
                    sqlBuilder.AppendLine(tableField + " BETWEEN DateAdd(day, -7, CONVERT(date,GETDATE())) AND CONVERT(date,GETDATE())");
                    break;
                case "Previous 30 Days":
                    sqlBuilder.AppendLine(tableField + " BETWEEN DateAdd(day, -30, CONVERT(date,GETDATE())) AND CONVERT(date,GETDATE())");
                    break;
                case "Previous 60 Days":
                    sqlBuilder.AppendLine(tableField + " BETWEEN DateAdd(day, -60, CONVERT(date,GETDATE())) AND CONVERT(date,GETDATE())");
                    break;
                case "Previous 90 Days":
                    sqlBuilder.AppendLine(tableField + " BETWEEN DateAdd(day, -90, CONVERT(date,GETDATE())) AND CONVERT(date,GETDATE())");
                    break;
            }
        }

        private void PopulateRequiredDates()
        {

            string valueToCheck = filterRangeComboBoxControl1.FilterOperator;

            // "Today" and "Yesterday" end in "day". The "... Days" options end in "s" and go to
            // the next branch instead.
            if (valueToCheck.ToLower().EndsWith("day")) 
            {
                if(valueToCheck.ToLower() == "yesterday")
                {
                    fromCustomDateEdit.DateTime = DateTime.Now.AddDays(-1);
                }
                else
                {
                    fromCustomDateEdit.DateTime = DateTime.Now;
                }

            }
            else if (valueToCheck.ToLower().EndsWith("days"))
            {
                // Get the 90 90 day etc
                int days = Convert.ToInt32(filterRangeComboBoxControl1.FilterOperator.Split(' ')[1]);

                // Check if it's from the next number days
                if (valueToCheck.StartsWith("Next"))
                {
                    fromCustomDateEdit.DateTime = DateTime.Now;
                    // These dates are for display only. The SQL for relative periods uses
                    // GETDATE() on the server when the query runs.
                    toCustomDateEdit.DateTime = DateTime.Now.AddDays(days);

                }
                else // From the previous number days
                {
                    toCustomDateEdit.DateTime = DateTime.Now;
                    fromCustomDateEdit.DateTime = DateTime.Now.AddDays(-days);
                }

            }
            else if (valueToCheck.ToLower().Contains("month"))
            {

                // Get the first day of the month
                DateTime currentFirstDay = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);

                // Check the date relative to the first or last day
                if (valueToCheck.ToLower().Contains("current"))
                {

                    fromCustomDateEdit.DateTime = currentFirstDay;
                    // One day before the first of next month is the last day of this month. In
                    // February 2024 this gives 29/02/2024.
                    toCustomDateEdit.DateTime = currentFirstDay.AddMonths(1).AddDays(-1.0);
                }
                else if (valueToCheck.ToLower().Contains("previous"))
                {

                    fromCustomDateEdit.DateTime = currentFirstDay.AddMonths(-1);
                    // The day before the first of this month is the last day of the previous
                    // month.
                    toCustomDateEdit.DateTime = currentFirstDay.AddDays(-1);
                }
                else if (valueToCheck.ToLower().Contains("next"))
                {

                    fromCustomDateEdit.DateTime = currentFirstDay.AddMonths(1);
                    // For example, in January this gives 01/02 to the last day of February.
                    toCustomDateEdit.DateTime = currentFirstDay.AddMonths(2).AddDays(-1.0);
                }

            } // 30 days from, or 60 days from
            else if (fromCustomDateEdit.EditValue != null)
            {
                // The "30 days From" and "60 days From" options need a From date to already exist.
                // Otherwise To is left as it is.
                if (valueToCheck.ToLower().Contains("30"))
                {
                    toCustomDateEdit.DateTime = fromCustomDateEdit.DateTime.AddDays(30);
                }
                else if (valueToCheck.ToLower().Contains("60"))
                {
                    toCustomDateEdit.DateTime = fromCustomDateEdit.DateTime.AddDays(60);
                }
                
            }
        }

        /// <summary>
        /// Sets the color of the controls to indicate if they are required
        /// </summary>
        /// <param name="required">Whether to indicate required</param>
        private void SetControlColors(bool required)
        {
            fromCustomDateEdit.BackColor = required ? ReportConstants.RequiredControlColor : ReportConstants.RegularControlColor;
            toCustomDateEdit.BackColor = required ? ReportConstants.RequiredControlColor : ReportConstants.RegularControlColor;
            filterRangeComboBoxControl1.BackColor = required ? ReportConstants.RequiredControlColor : ReportConstants.RegularControlColor;
        }


        private bool DoesContentExist()
        {
            // If the operator is From, both Dates should have set values
            if (filterRangeComboBoxControl1.FilterOperator == "From")
            {
                // A From/To range counts as content only when both dates are set. All other
                // operators need only From.
                return this.fromCustomDateEdit.EditValue != null && this.toCustomDateEdit.EditValue != null;
            }
            else // Else, the operator is >= <= or =, only the fromDate box should be filled.
            {
                return this.fromCustomDateEdit.EditValue != null;
            }
        }
        #endregion

        #region Events

        /// <summary>
        /// From date edit changed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void fromCustomDateEdit_DateTimeChanged(object sender, EventArgs e)
        {
            switch (filterRangeComboBoxControl1.FilterOperator)
            {
                case "From":
                    // If the To date is earlier than the from date set it to the from date
                    if (toCustomDateEdit.DateTime < fromCustomDateEdit.DateTime)
                    {
                        // Keeps the range ordered while the user edits From, so To is never
                        // earlier than From.
                        toCustomDateEdit.DateTime = fromCustomDateEdit.DateTime;
                    }
                    break;
                default:

                    string valueToCheck = filterRangeComboBoxControl1.FilterOperator;

                    //  30 days from, or 60 days from
                    if (valueToCheck.ToLower().Contains("30"))
                    {
                        // Recalculates To whenever From changes, so the fixed span stays attached
                        // to the chosen start date.
                        toCustomDateEdit.DateTime = fromCustomDateEdit.DateTime.AddDays(30);
                    }
                    else if (valueToCheck.ToLower().Contains("60"))
                    {
                        toCustomDateEdit.DateTime = fromCustomDateEdit.DateTime.AddDays(60);
                    }
                    else if (valueToCheck.ToLower().EndsWith("day"))
                    {
                        // Single-day options use From only, so To is cleared.
                        toCustomDateEdit.EditValue = null;
                    }

                    break;
            }

            if (ContentChanged != null)
            {
                // Indicate to the parent the value is changing
                ContentChanged(sender, e);
            }
        }

        /// <summary>
        /// Change in the drop down items
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void filterRangeComboBoxControl1_ItemChanged(object sender, EventArgs e)
        {
            string valueToCheck = filterRangeComboBoxControl1.FilterOperator;

            // If the selection picked has a From and A To
            if (filterRangeComboBoxControl1.FilterOperator == "From")
            {

                // Set to To control and From control to enabled
                this.toCustomDateEdit.Properties.ReadOnly = false;
                this.fromCustomDateEdit.Properties.ReadOnly = false;
                // Plain From/To entry is free input, so the editors use the regular colour.
                SetControlColors(false); // Yeah, false is right here.

                if(ContentChanged != null)
                {
                    // Indicate to the parent the value is changing

                    ContentChanged(sender, e);
                }

            }
            else
            {

                // Otherwise the To date can't be edited
             
                this.toCustomDateEdit.Properties.ReadOnly = true;
                
                // Next 7 Days, not for the From date, but for the next x day option, which is bad
                //                                            Previous 30 Days, next actually.
                //                                                     30 days from, and 60 days from
                if (valueToCheck.Contains("Next") || valueToCheck.Contains("Previous") || valueToCheck.ToLower().Contains("days") || valueToCheck.ToLower().Contains("current"))
                {
                    this.toCustomDateEdit.Properties.ReadOnly = true;
                    // From stays editable only for the "... days From" options, where the user
                    // picks the start date. The other relative periods are fully fixed.
                    this.fromCustomDateEdit.Properties.ReadOnly = !valueToCheck.Contains("From");
                    
                    SetControlColors(true);
                    // Fills in the dates for display before ContentChanged is raised, so the
                    // parent sees the updated values.
                    PopulateRequiredDates();
                    if(ContentChanged != null)
                    {
                        // Indicate to the parent the value is changing
                        ContentChanged(sender, e);
                    }
                }
                else if (valueToCheck.EndsWith("day"))
                {
                    this.fromCustomDateEdit.Properties.ReadOnly = true;
                    this.toCustomDateEdit.Properties.ReadOnly = true;

                    SetControlColors(true);
                    
                    PopulateRequiredDates();

                    if(ContentChanged != null)
                    {
                        // Indicate to the parent the value is changing
                        ContentChanged(sender, e);
                    }
                }
                else // Due, By, Prior To etc
                {
					

                   
                    // Plain comparisons such as =, >= and <= use From alone and keep the regular
                    // colour. To stays read-only because of the line above.
                    SetControlColors(false);
                    
                    fromCustomDateEdit.Properties.ReadOnly = false;

                    if(ContentChanged != null)
                    {
                        // Indicate to the parent the value is changing
                        ContentChanged(sender, e);
                    }
                }

            }            
        }

        // Detect the enter key
        private void fromCustomDateEdit_KeyDown(object sender, KeyEventArgs e)
        {
            // The control is validated before EnterKeyPress is raised, so the swap and copy rules
            // apply before the parent runs the filter.
            if(e.KeyCode == Keys.Enter)
            {
                // After validating
                ValidateControl();

                // Notify the parent that the enter key has been used so 
                // that the template can automatically show the filtered 
                // records.
                if(EnterKeyPress != null)
                {
                    EnterKeyPress(this, new EventArgs());
                }
            }           
        }

        /// <summary>
        /// To date edit changed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toCustomDateEdit_DateTimeChanged(object sender, EventArgs e)
        {
            // Notify the parent that the content has changed
            if (ContentChanged != null)
            {
                // Indicate to the parent the value is changing
                ContentChanged(sender, e); 
            }
        }        
        #endregion  
    }
}
