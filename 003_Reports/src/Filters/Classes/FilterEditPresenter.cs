/*
 * Builds the filter SQL, its parameter list and an English description for a filter page, taking
 * each from either the advanced filter manager or the simple filter control depending on the
 * page's current mode. GetSqlQuery can also add the user's agency-rights condition, depending on
 * the page's section code. Validate and ResetValues check and clear the same two controls, so all
 * results depend on the single page control passed to the constructor.
 */
using System;
using System.Collections.Generic;
using System.Text;
using ReportEntities;
using Reports.Filters.Controls.Base;
using Reports.Filters.Controls.Simple;
using EditMode = Reports.Filters.Classes.FilterMethods.FilterMode;

namespace Reports.Filters.Classes
{
    public class FilterEditPresenter
    {
        /// <summary>
        /// Every method reads the mode, section and child controls from this page on each call, so
        /// mode switches are seen at once.
        /// </summary>
        private BaseFilterPageControl _filterPageControl;

        /// <summary>
        /// Set only by Validate, and true only after an advanced-mode filter fails; a simple-mode
        /// failure leaves it false.
        /// </summary>
        public bool DisplayErrorMessage { get; set; }

        public FilterEditPresenter(BaseFilterPageControl filterPageControl)
        {
            this._filterPageControl = filterPageControl;

            // The Enter-key event is wired to the page's own handler only when simple mode is
            // offered, so pressing Enter in the simple control is handled by the page.
            if (filterPageControl.SimpleModeAvailable)
            {
                _filterPageControl.SimpleFilterControl.EnterKeyPress += new EventHandler(_filterPageControl.EnterKeyPress);
            }
        }

        public string GetSqlQuery(string resultCode, int parameterStartNumber, bool negative, bool appendUserRights)
        {
            if (this._filterPageControl.CurrentMode == EditMode.Advanced)
            {
                StringBuilder sb = new StringBuilder();

                // The manager gets one less than the given start number, while simple mode uses it
                // unchanged: a start of 5 reaches the manager as 4 and the simple control as 5.
                this._filterPageControl.FilterControlManager.ConvertFilterToSQL(parameterStartNumber - 1, negative);

                // SQLString is read from the manager only after the conversion call, so these two
                // steps must stay in this order.
                string currentSection = this._filterPageControl.FilterControlManager.SQLString;

                // An empty result skips the rights step, so the method returns an empty string.
                if (!string.IsNullOrEmpty(currentSection))
                {
                    if (appendUserRights)
                    {
                        // POLSR passes true as the flag, the nine listed section codes get no
                        // rights condition, and any other section passes false.
                        if (_filterPageControl.Section == "POLSR")
                        {
                            currentSection = FilterMethods.AppendUserAgencyRightsQuerySection(currentSection, _filterPageControl, true, false);
                        }
                        else if ((_filterPageControl.Section != "CLCSR") && (_filterPageControl.Section != "PLASR") && (_filterPageControl.Section != "ACTSR") && (_filterPageControl.Section != "FILSR") && (_filterPageControl.Section != "CNVSR") && (_filterPageControl.Section != "AL3SR") && (_filterPageControl.Section != "CLMSR") && (_filterPageControl.Section != "CMMSR") && (_filterPageControl.Section != "ACDSR"))
                        {
                            currentSection = FilterMethods.AppendUserAgencyRightsQuerySection(currentSection, _filterPageControl, false, false);
                        }
                    }

                    sb.Append(currentSection);
                }

                return sb.ToString();
            }
            if (this._filterPageControl.SimpleFilterControl != null)
            {
                string sql = this._filterPageControl.SimpleFilterControl.GenerateSQL(parameterStartNumber, negative);

                // As in advanced mode, an empty simple-mode SQL is returned without a rights
                // condition.
                if (!string.IsNullOrEmpty(sql))
                {
                    if (appendUserRights)
                    {
                        if (_filterPageControl.Section == "POLSR")
                        {
                            sql = FilterMethods.AppendUserAgencyRightsQuerySection(sql, _filterPageControl, true, false);
                        }
                        else if ((_filterPageControl.Section != "CLCSR") && (_filterPageControl.Section != "PLASR") && (_filterPageControl.Section != "ACTSR") && (_filterPageControl.Section != "FILSR") && (_filterPageControl.Section != "CNVSR") && (_filterPageControl.Section != "AL3SR") && (_filterPageControl.Section != "CLMSR") && (_filterPageControl.Section != "CMMSR") && (_filterPageControl.Section != "ACDSR"))
                        {
                            sql = FilterMethods.AppendUserAgencyRightsQuerySection(sql, _filterPageControl, false, false);
                        }
                    }
                }

                return sql;
            }
            else
            {
                return string.Empty;
            }
        }

        public List<ParameterItem> GetParameters()
        {
            if (this._filterPageControl.CurrentMode == EditMode.Advanced)
            {
                return this._filterPageControl.FilterControlManager.ListParameters;
            }

            // Any mode other than Advanced takes the simple control's list.
            return this._filterPageControl.SimpleFilterControl.ListParameters;
        }

        public string GetEnglishText(bool negative)
        {
            if (this._filterPageControl.CurrentMode == EditMode.Advanced)
            {
                StringBuilder sb = new StringBuilder();

                // The negative flag is used only by the simple-control branch below.
                this._filterPageControl.FilterControlManager.ConvertFilterToEnglish(_filterPageControl.EnglishSectionName);

                string activeTab = this._filterPageControl.FilterControlManager.EnglishString;

                if (!string.IsNullOrEmpty(activeTab))
                {
                    // AppendLine adds a trailing line break, and an empty description gives an
                    // empty string.
                    sb.AppendLine(activeTab);
                }

                return sb.ToString();
            }
            if (this._filterPageControl.SimpleFilterControl != null)
            {
                return this._filterPageControl.SimpleFilterControl.GenerateEnglish(negative);
            }
            return string.Empty;
        }

        public bool Validate()
        {
            // The flag is cleared first so an earlier failure does not carry into this check.
            this.DisplayErrorMessage = false;
            if (this._filterPageControl.CurrentMode == EditMode.Advanced)
            {
                // Conversion runs with start 0 and not negated, only so that IsFilterValid can be
                // read afterwards.
                this._filterPageControl.FilterControlManager.ConvertFilterToSQL(0, false);

                if (!this._filterPageControl.FilterControlManager.IsFilterValid)
                {
                    this.DisplayErrorMessage = true;
                    return false;
                }

                return true;
            }
            // A page without a simple control counts as valid in simple mode.
            if (this._filterPageControl.SimpleFilterControl == null)
            {
                return true;
            }

            return this._filterPageControl.SimpleFilterControl.ValidateFilters();
        }

        /// <summary>
        /// Both controls are cleared whatever the current mode, so switching modes afterwards shows
        /// no old filter.
        /// </summary>
        public void ResetValues()
        {
            if (this._filterPageControl.AdvancedFilterControl != null)
            {
                this._filterPageControl.AdvancedFilterControl.FilterString = string.Empty;
            }

            if (this._filterPageControl.SimpleFilterControl != null)
            {
                this._filterPageControl.SimpleFilterControl.ResetValues();
                // Required fields are replaced with an empty list, which removes every requirement
                // left from earlier use.
                this._filterPageControl.SimpleFilterControl.SetRequiredFields(new List<ReportEntities.Reports.ReportRequiredField>());
            }
        }
    }
}
