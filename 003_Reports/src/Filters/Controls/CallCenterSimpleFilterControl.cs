using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Entities;
using Reports.Filters.Classes;
using Reports.Filters.Controls.Base;
using Reports.Shared.Classes;
using ReportEntities.Reports;

namespace Reports.Filters.Controls
{
    /// <summary>
    /// The simple filter of the Call Center section (CLCSR): one building block per column of
    /// the section's search view that users filter calls of the call center on. Each block that has a value adds
    /// its condition, joined with AND.
    /// </summary>
    public partial class CallCenterSimpleFilterControl : BaseSimpleFilterControl, ISimpleFilterControl
    {
        private const string TableCode = "CLCSR";
        private const string EnglishSectionName = "Call Center";

        public CallCenterSimpleFilterControl()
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
            callerTextFilterControl.SetUpControl(new List<string> { "CallerName" }, "Caller", EnglishSectionName, TableCode);
            phoneTextFilterControl.SetUpControl(new List<string> { "PhoneNumber" }, "Phone", EnglishSectionName, TableCode);
            userComboBoxFilterControl.SetUpControl(DatasourceMethods.GetUsers(activeFiltersOnly).Select(i => new Item(i.DisplayName, i.UID)).ToList(), "UserUID", "User", EnglishSectionName, TableCode);
            callDateTimeRangeFilterControl.SetUpControl("CallDate", "Call Date", EnglishSectionName, TableCode);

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
