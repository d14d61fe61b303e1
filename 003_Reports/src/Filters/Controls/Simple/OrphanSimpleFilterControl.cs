/*
 * Filter panel that narrows results by policy line and carrier, each as a "has" choice and a "does
 * not have" choice held in four combo box filter controls. SetupControl fills those lists from
 * DatasourceMethods, or only clears the current picks, and then restores saved picks from a report
 * piece through ParseSQL. GenerateSQL checks the controls and turns every selected value into its
 * own parameterized condition on PolicyLineUID or PolicyCarrierUID against
 * ActivePolicySearchReport. It collects the parameters in ListParameters as it goes.
 * GenerateEnglish describes the same picks as one text line per value, and AppendPositiveString
 * and AppendNegativeString build clauses from only one half of the controls.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Entities;
using Reports.Filters.Classes;
using Reports.Filters.Controls.Base;
using Reports.Shared.Classes;
using ReportEntities;
using ReportEntities.Reports;

namespace Reports.Filters.Controls.Simple
{
    public partial class OrphanSimpleFilterControl : BaseSimpleFilterControl
    {
        #region Properties

        /// <summary>
        /// Flag passed to the last SetupControl call that reloaded the lists. SetupControl compares
        /// against it so the data sources are queried again only when the flag changes or
        /// DatasourceMethods.RefreshData is set.
        /// </summary>
        private bool _activeFiltersOnly;

        #endregion

        #region Public Methods

        /// <summary>
        /// The designer-built child controls have to exist before the event wiring below can find
        /// them, so InitializeComponent runs first.
        /// </summary>
        public OrphanSimpleFilterControl()
        {
            InitializeComponent();
            // Enter key presses in the child controls are routed to BaseFilterEnterPress, and
            // content changes in every base filter control go to the shared
            // BaseFilterContentChanged handler.
            FilterMethods.AddEnterKeyPressEventsToControls(this, BaseFilterEnterPress);
            FilterMethods.GetBaseFilterControls(this).ForEach(c => c.ContentChanged += BaseFilterContentChanged);
        }

        /// <summary>
        /// Has two paths: a full reload of the policy line and carrier lists, or a reset that keeps
        /// the loaded lists and clears only their selected values. Both paths end in ParseSQL, so a
        /// saved report piece is always applied after the lists are in their final state.
        /// </summary>
        public override void SetupControl(bool activeFiltersOnly, ReportPiece reportPiece = null, bool isSearch = false)
        {
            if (_activeFiltersOnly != activeFiltersOnly || DatasourceMethods.RefreshData)
            {
                _activeFiltersOnly = activeFiltersOnly;

                // A single list is filled once per category and passed to both its "has" control
                // and its "not" control. It is then cleared and refilled for the next category.
                var items = new List<Item>();

                //Policy Lines
                foreach (var iv in DatasourceMethods.GetPolicyLines(activeFiltersOnly))
                {
                    items.Add(new Item(iv.DisplayName, iv.UID));
                }
                // The field name given here, PolicyLineUID, is the same column name that
                // GenerateSQL writes and that ParseSQL searches for. The two must stay in step.
                hasPoliciesComboBoxFilterControl.SetUpControl(items, "PolicyLineUID", "Policy Line", "Policies", "ACTSR", "", "", "", false);
                notPoliciesComboBoxFilterControl.SetUpControl(items, "PolicyLineUID", "Policy Line", "Policies", "ACTSR", "", "", "", false);
                items.Clear();

                //Carriers
                foreach (var iv in DatasourceMethods.GetCarriers(activeFiltersOnly))
                {
                    items.Add(new Item(iv.DisplayName, iv.UID));
                }
                // Carrier controls are keyed on PolicyCarrierUID, the column that GenerateSQL and
                // ParseSQL use for carriers.
                hasCarrierComboBoxFilterControl.SetUpControl(items, "PolicyCarrierUID", "Carrier", "Policies", "ACTSR", "", "", "", false);
                notCarrierComboBoxFilterControl.SetUpControl(items, "PolicyCarrierUID", "Carrier", "Policies", "ACTSR", "", "", "", false);
                items.Clear();
            }
            else
            {
                // The lists are already loaded for this flag, so only the selections are cleared.
                // Without this, picks from an earlier use would carry over into the new setup.
                FilterMethods.GetBaseFilterControls(this).ForEach(b => b.ResetValues());
            }
            ParseSQL(reportPiece);
        }

        public override void ResetValues()
        {
            // Clearing of the basic filter values is left to the shared FilterMethods helper.
            FilterMethods.ResetBasicFilterValues(this);
        }

        /// <summary>
        /// Checks the controls in a fixed order: policy has, policy not, carrier has, carrier not.
        /// It stops at the first failure and moves focus to that control, so the user is taken to
        /// the earliest problem and later controls are not checked.
        /// </summary>
        public override bool ValidateFilters()
        {
            if (!hasPoliciesComboBoxFilterControl.ValidateControl())
            {
                ActiveControl = hasPoliciesComboBoxFilterControl;
                return false;
            }
            if (!notPoliciesComboBoxFilterControl.ValidateControl())
            {
                ActiveControl = notPoliciesComboBoxFilterControl;
                return false;
            }
            if (!hasCarrierComboBoxFilterControl.ValidateControl())
            {
                ActiveControl = hasCarrierComboBoxFilterControl;
                return false;
            }
            if (!notCarrierComboBoxFilterControl.ValidateControl())
            {
                ActiveControl = notCarrierComboBoxFilterControl;
                return false;
            }

            return true;
        }

        public override string GenerateSQL(int parameterStartNumber, bool negative)
        {
            // On a failed check the method returns the text "Invalid" instead of SQL, and
            // ListParameters and LinkTables keep whatever they held before.
            if (!ValidateFilters()) return "Invalid";

            // Both collections are emptied so that repeated calls do not pile up parameters from
            // earlier runs.
            ListParameters.Clear();
            LinkTables.Clear();

            var sqlSb = new StringBuilder();
            var criteriaSb = new StringBuilder();

            // The three branches cover "policy lines only", "carriers only" and "both". The "both"
            // branch emits the policy-line conditions first and then the carrier conditions. When
            // neither "has" control has content, no positive condition is written.
            if (hasPoliciesComboBoxFilterControl.ContentExists && !hasCarrierComboBoxFilterControl.ContentExists)
            {
                var values = hasPoliciesComboBoxFilterControl.GetSelectedValues();
                for (var i = 0; i < values.Count; i++)
                {
                    // Every value gets its own AddParameter call with the same
                    // parameterStartNumber, and the text it returns becomes the single entry
                    // inside the parentheses. For example, two selected lines give two conditions
                    // of the form "(PolicyLineUID in (x))", joined by whatever
                    // AppendSqlConjunction places between them.
                    criteriaSb.Append(FilterMethods.AddParameter(ListParameters, parameterStartNumber, values[i]));
                    FilterMethods.AppendSqlConjunction(sqlSb, false);
                    sqlSb.AppendFormat("({0} in ({1}))", "PolicyLineUID", criteriaSb);
                    // The builder is cleared so that the next condition holds only its own
                    // parameter and not the one before it.
                    criteriaSb.Clear();
                }

            }
            else if (hasCarrierComboBoxFilterControl.ContentExists && !hasPoliciesComboBoxFilterControl.ContentExists)
            {
                var values = hasCarrierComboBoxFilterControl.GetSelectedValues();
                for (var i = 0; i < values.Count; i++)
                {
                    criteriaSb.Append(FilterMethods.AddParameter(ListParameters, parameterStartNumber, values[i]));
                    FilterMethods.AppendSqlConjunction(sqlSb, false);
                    sqlSb.AppendFormat("({0} in ({1}))", "PolicyCarrierUID", criteriaSb);
                    criteriaSb.Clear();
                }

            }
            else if (hasPoliciesComboBoxFilterControl.ContentExists && hasCarrierComboBoxFilterControl.ContentExists)
            {
                var values = hasPoliciesComboBoxFilterControl.GetSelectedValues();
                for (var i = 0; i < values.Count; i++)
                {
                    criteriaSb.Append(FilterMethods.AddParameter(ListParameters, parameterStartNumber, values[i]));
                    FilterMethods.AppendSqlConjunction(sqlSb, false);
                    sqlSb.AppendFormat("({0} in ({1}))", "PolicyLineUID", criteriaSb);
                    criteriaSb.Clear();
                }
                values = hasCarrierComboBoxFilterControl.GetSelectedValues();
                for (var i = 0; i < values.Count; i++)
                {
                    criteriaSb.Append(FilterMethods.AddParameter(ListParameters, parameterStartNumber, values[i]));
                    FilterMethods.AppendSqlConjunction(sqlSb, false);
                    sqlSb.AppendFormat("({0} in ({1}))", "PolicyCarrierUID", criteriaSb);
                    criteriaSb.Clear();
                }
            }

            // The "not" controls are applied independently of the branches above. Each of their
            // values adds a "not in" condition to the same clause.
            if (notPoliciesComboBoxFilterControl.ContentExists)
            {
                var values = notPoliciesComboBoxFilterControl.GetSelectedValues();
                for (var i = 0; i < values.Count; i++)
                {
                    criteriaSb.Append(FilterMethods.AddParameter(ListParameters, parameterStartNumber, values[i]));
                    FilterMethods.AppendSqlConjunction(sqlSb, false);
                    sqlSb.AppendFormat("({0} not in ({1}))", "PolicyLineUID", criteriaSb);
                    criteriaSb.Clear();
                }
            }


            if (notCarrierComboBoxFilterControl.ContentExists)
            {
                var values = notCarrierComboBoxFilterControl.GetSelectedValues();
                for (var i = 0; i < values.Count; i++)
                {
                    criteriaSb.Append(FilterMethods.AddParameter(ListParameters, parameterStartNumber, values[i]));
                    FilterMethods.AppendSqlConjunction(sqlSb, false);
                    sqlSb.AppendFormat("({0} not in ({1}))", "PolicyCarrierUID", criteriaSb);
                    criteriaSb.Clear();
                }
            }

            // The prefix is added only when at least one condition was written. With nothing
            // selected, the method returns an empty string.
            if (sqlSb.Length > 0) sqlSb.Insert(0, "FROM ActivePolicySearchReport WHERE ");

            return sqlSb.ToString();
        }


        /// <summary>
        /// Builds only the "has" conditions, policy lines and then carriers, using "in". Unlike
        /// GenerateSQL it clears ListParameters but leaves LinkTables untouched.
        /// </summary>
        public string AppendPositiveString(int parameterStartNumber)
        {
            if (!ValidateFilters()) return "Invalid";

            ListParameters.Clear();

            var sqlSb = new StringBuilder();
            var criteriaSb = new StringBuilder();

            // The two "has" controls are handled by separate ifs. This yields the same conditions
            // as the three-way branch in GenerateSQL.
            if (hasPoliciesComboBoxFilterControl.ContentExists)
            {
                var values = hasPoliciesComboBoxFilterControl.GetSelectedValues();
                for (var i = 0; i < values.Count; i++)
                {
                    criteriaSb.Append(FilterMethods.AddParameter(ListParameters, parameterStartNumber, values[i]));
                    FilterMethods.AppendSqlConjunction(sqlSb, false);
                    sqlSb.AppendFormat("({0} in ({1}))", "PolicyLineUID", criteriaSb);
                    criteriaSb.Clear();
                }
            }

            if (hasCarrierComboBoxFilterControl.ContentExists)
            {
                var values = hasCarrierComboBoxFilterControl.GetSelectedValues();
                for (var i = 0; i < values.Count; i++)
                {
                    criteriaSb.Append(FilterMethods.AddParameter(ListParameters, parameterStartNumber, values[i]));
                    FilterMethods.AppendSqlConjunction(sqlSb, false);
                    sqlSb.AppendFormat("({0} in ({1}))", "PolicyCarrierUID", criteriaSb);
                    criteriaSb.Clear();
                }
            }

            if (sqlSb.Length > 0) sqlSb.Insert(0, "FROM ActivePolicySearchReport WHERE ");


            return sqlSb.ToString();
        }

        /// <summary>
        /// Reads the two "does not have" controls but writes their values with "in" rather than
        /// "not in". The clause therefore matches records that contain those policy lines or
        /// carriers.
        /// </summary>
        public string AppendNegativeString(int parameterStartNumber)
        {
            if (!ValidateFilters()) return "Invalid";

            ListParameters.Clear();

            var sqlSb = new StringBuilder();
            var criteriaSb = new StringBuilder();

            if (notPoliciesComboBoxFilterControl.ContentExists)
            {
                var values = notPoliciesComboBoxFilterControl.GetSelectedValues();
                for (var i = 0; i < values.Count; i++)
                {
                    criteriaSb.Append(FilterMethods.AddParameter(ListParameters, parameterStartNumber, values[i]));
                    FilterMethods.AppendSqlConjunction(sqlSb, false);
                    sqlSb.AppendFormat("({0} in ({1}))", "PolicyLineUID", criteriaSb);
                    criteriaSb.Clear();
                }
            }

            if (notCarrierComboBoxFilterControl.ContentExists)
            {
                var values = notCarrierComboBoxFilterControl.GetSelectedValues();
                for (var i = 0; i < values.Count; i++)
                {
                    criteriaSb.Append(FilterMethods.AddParameter(ListParameters, parameterStartNumber, values[i]));
                    FilterMethods.AppendSqlConjunction(sqlSb, false);
                    sqlSb.AppendFormat("({0} in ({1}))", "PolicyCarrierUID", criteriaSb);
                    criteriaSb.Clear();
                }
            }

            if (sqlSb.Length > 0) sqlSb.Insert(0, "FROM ActivePolicySearchReport WHERE ");

            return sqlSb.ToString();
        }

        /// <summary>
        /// Builds one line per selected description, in this order: policy lines had, carriers had,
        /// policy lines not had, carriers not had. It does not run ValidateFilters, and with no
        /// selections it returns an empty string.
        /// </summary>
        public override string GenerateEnglish(bool negative)
        {
            var englishSb = new StringBuilder();
            var criteriaSb = new StringBuilder();

            if (hasPoliciesComboBoxFilterControl.ContentExists)
            {

                var values = hasPoliciesComboBoxFilterControl.GetSelectedDescriptions();
                for (var i = 0; i < values.Count; i++)
                {
                    // For a selected description "Auto", this line reads "Policies - Has at least
                    // one active Auto policy". "Policies" is always the prefix.
                    englishSb.AppendLine(string.Format("{1} - Has at least one active {0} policy", values[i], "Policies"));
                    criteriaSb.Clear();
                }
            }

            if (hasCarrierComboBoxFilterControl.ContentExists)
            {

                var values = hasCarrierComboBoxFilterControl.GetSelectedDescriptions();
                for (var i = 0; i < values.Count; i++)
                {
                    englishSb.AppendLine(string.Format("{1} - Has at least one active policy with {0}", values[i], "Policies"));
                    criteriaSb.Clear();
                }
            }

            if (notPoliciesComboBoxFilterControl.ContentExists)
            {
                var values = notPoliciesComboBoxFilterControl.GetSelectedDescriptions();
                for (var i = 0; i < values.Count; i++)
                {
                    // The "does not have" lines use the description the same way, for example
                    // "Policies - Does not have one active Auto policy".
                    englishSb.AppendLine(string.Format("{1} - Does not have one active {0} policy", values[i], "Policies"));
                    criteriaSb.Clear();
                }
            }


            if (notCarrierComboBoxFilterControl.ContentExists)
            {
                var values = notCarrierComboBoxFilterControl.GetSelectedDescriptions();
                for (var i = 0; i < values.Count; i++)
                {
                    englishSb.AppendLine(string.Format("{1} - Does not have one active policy with {0}", values[i], "Policies"));
                    criteriaSb.Clear();
                }
            }

            return englishSb.ToString();
        }
        #endregion

        #region Event Handlers

        void BaseFilterEnterPress(object sender, EventArgs e)
        {
            // Enter key presses from any child control are passed on through the base class event,
            // so the host can treat them as one action.
            ThrowEnterKeyEvent();
        }
        #endregion

        #region Helpers

        private void ParseSQL(ReportPiece reportPiece)
        {
            // Nothing is restored unless there is a report piece with a non-empty query string,
            // and unless its serialized data deserializes to a List<ParameterItem>.
            if (reportPiece == null || string.IsNullOrEmpty(reportPiece.QueryString)) return;

            // The query is split into pieces that belong to the PolicyLineUID column. Carrier
            // pieces are taken in a second pass further down.
            var queryPieces = FilterMethods.GetQueryPieces(reportPiece.QueryString, "PolicyLineUID", false);
            var sqlParameters = Common.Methods.DeserializeByteArrayToObject(reportPiece.SerializedData) as List<ParameterItem>;
            var selectedValues = new List<object>();

            if (sqlParameters == null) return;
            foreach (var queryPiece in queryPieces)
            {
                var parameterName = new StringBuilder();
                // Any piece whose text contains "not" is sent to the "does not have" control, and
                // every other piece goes to the "has" control.
                if (queryPiece.Contains("not"))
                {
                    // Collects every character from the first '@' to the end of the piece. With no
                    // '@' present, nothing is collected and no value is restored.
                    foreach (var character in queryPiece)
                    {
                        if (character == '@' || parameterName.Length > 0)
                        parameterName.Append(character);
                    }

                    if (parameterName.Length > 0)
                    {
                        // The lookup only succeeds when the collected text, once trimmed and with
                        // every '@' removed, exactly equals a stored ParameterItem name.
                        var name = parameterName.ToString().Trim().Replace("@", "");
                        if (!string.IsNullOrEmpty(name))
                        {
                            var sqlParam = sqlParameters.FirstOrDefault(l => l.Name == name);
                            if (sqlParam != null) selectedValues.Add(sqlParam.Value);
                        }
                    }
                    // A piece adds at most one value here. The list is cleared afterwards so that
                    // one piece's value is never applied to the next piece's control.
                    notPoliciesComboBoxFilterControl.CheckOffItems(selectedValues);
                    selectedValues.Clear();
                }
                else
                {
                    foreach (var character in queryPiece)
                    {
                        if (character == '@' || parameterName.Length > 0)
                            parameterName.Append(character);
                    }

                    if (parameterName.Length > 0)
                    {
                        var name = parameterName.ToString().Trim().Replace("@", "");
                        if (!string.IsNullOrEmpty(name))
                        {
                            var sqlParam = sqlParameters.FirstOrDefault(l => l.Name == name);
                            if (sqlParam != null) selectedValues.Add(sqlParam.Value);
                        }
                    }
                    hasPoliciesComboBoxFilterControl.CheckOffItems(selectedValues);
                    selectedValues.Clear();
                }
            }

            // The same parameter list is searched again, this time for the carrier pieces. They
            // are split into "not" and "has" in the same way and feed the two carrier controls.
            queryPieces = FilterMethods.GetQueryPieces(reportPiece.QueryString, "PolicyCarrierUID", false);
            foreach (var queryPiece in queryPieces)
            {
                var parameterName = new StringBuilder();
                if (queryPiece.Contains("not"))
                {
                    foreach (var character in queryPiece)
                    {
                        if (character == '@' || parameterName.Length > 0)
                        parameterName.Append(character);
                    }

                    if (parameterName.Length > 0)
                    {
                        var name = parameterName.ToString().Trim().Replace("@", "");
                        if (!string.IsNullOrEmpty(name))
                        {
                            var sqlParam = sqlParameters.FirstOrDefault(l => l.Name == name);
                            if (sqlParam != null) selectedValues.Add(sqlParam.Value);
                        }
                    }
                    notCarrierComboBoxFilterControl.CheckOffItems(selectedValues);
                    selectedValues.Clear();
                }
                else
                {
                    foreach (var character in queryPiece)
                    {
                        if (character == '@' || parameterName.Length > 0)
                            parameterName.Append(character);
                    }

                    if (parameterName.Length > 0)
                    {
                        var name = parameterName.ToString().Trim().Replace("@", "");
                        if (!string.IsNullOrEmpty(name))
                        {
                            var sqlParam = sqlParameters.FirstOrDefault(l => l.Name == name);
                            if (sqlParam != null) selectedValues.Add(sqlParam.Value);
                        }
                    }
                    hasCarrierComboBoxFilterControl.CheckOffItems(selectedValues);
                    selectedValues.Clear();
                }
            }

        }

        #endregion
    }
}
