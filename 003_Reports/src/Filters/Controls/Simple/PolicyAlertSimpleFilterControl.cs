using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Entities;
using Reports.Filters.Classes;
using Reports.Filters.Controls.Base;
using Reports.Shared.Classes;
using ReportEntities.Reports;

namespace Reports.Filters.Controls.Simple
{
    /// <summary>
    /// The simple filter of the Policy Alerts section (PLASR): one building block per column of
    /// the section's search view that users filter policy alerts on. Each block that has a value adds
    /// its condition, joined with AND.
    /// </summary>
    public partial class PolicyAlertSimpleFilterControl : BaseSimpleFilterControl, ISimpleFilterControl
    {
        private const string TableCode = "PLASR";
        private const string EnglishSectionName = "Policy Alerts";

        public PolicyAlertSimpleFilterControl()
        {
            InitializeComponent();
            FilterMethods.AddEnterKeyPressEventsToControls(this, (sender, e) => ThrowEnterKeyEvent());
            FilterMethods.GetBaseFilterControls(this).ForEach(c => c.ContentChanged += BaseFilterContentChanged);
        }

        /// <summary>
        /// Loads the lists, then restores the saved piece, if any.
        /// </summary>
        public override void SetupControl(bool activeFiltersOnly, ReportPiece reportPiece = null, bool isSearch = false)
        {
            alertTypeComboBoxFilterControl.SetUpControl(DatasourceMethods.GetAlertTypes().Select(i => new Item(i, i)).ToList(), "AlertType", "Alert", EnglishSectionName, TableCode);
            alertLobComboBoxFilterControl.SetUpControl(DatasourceMethods.GetAlertLOBs().Select(i => new Item(i, i)).ToList(), "AlertLOB", "Line", EnglishSectionName, TableCode);
            countyComboBoxFilterControl.SetUpControl(DatasourceMethods.GetCounties().Select(i => new Item(i, i)).ToList(), "County", "County", EnglishSectionName, TableCode);
            alertDateTimeRangeFilterControl.SetUpControl("AlertDate", "Alert Date", EnglishSectionName, TableCode);
            resolvedYesNoFilterControl.SetUpControl("Resolved", "Resolved", EnglishSectionName, TableCode);

            FilterMethods.ParseSqlToFilter(this, reportPiece);
        }

        public override void ResetValues()
        {
            FilterMethods.ResetBasicFilterValues(this);
        }

        /// <summary>
        /// Stops at the first block that fails, which shows why.
        /// </summary>
        public override bool ValidateFilters()
        {
            return FilterMethods.GetBaseFilterControls(this).All(c => c.ValidateControl());
        }

        /// <summary>
        /// The conditions of the blocks with a value, each starting with " AND "; parameters and
        /// the tables to join are rebuilt with them. "Invalid" when a block fails validation.
        /// </summary>
        public override string GenerateSQL(int parameterStartNumber, bool negative)
        {
            if (!ValidateFilters()) return "Invalid";

            ListParameters.Clear();
            LinkTables.Clear();

            var sqlBuilder = new StringBuilder();
            FilterMethods.GetBaseFilterControls(this).ForEach(c => c.GenerateSql(sqlBuilder, ListParameters, parameterStartNumber, negative, LinkTables));

            return sqlBuilder.ToString();
        }

        public override string GenerateEnglish(bool negative)
        {
            var englishBuilder = new StringBuilder();
            FilterMethods.GetBaseFilterControls(this).ForEach(c => c.GenerateEnglish(englishBuilder, negative));

            return englishBuilder.ToString();
        }
    }
}
