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
    /// The simple filter of the Downloads section (AL3SR): one building block per column of
    /// the section's search view that users filter downloaded transactions on. Each block that has a value adds
    /// its condition, joined with AND.
    /// </summary>
    public partial class AL3SimpleFilterControl : BaseSimpleFilterControl, ISimpleFilterControl
    {
        private const string TableCode = "AL3SR";
        private const string EnglishSectionName = "Downloads";

        public AL3SimpleFilterControl()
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
            machineAddressComboBoxFilterControl.SetUpControl(DatasourceMethods.GetCarriersMachineAddresses(), "MachineAddress", "Carrier", EnglishSectionName, TableCode);
            lobComboBoxFilterControl.SetUpControl(DatasourceMethods.GetAL3LobCodes().Select(i => new Item(i.AL3CodeDescription, i.AL3Code)).ToList(), "LOBCode", "Line", EnglishSectionName, TableCode);
            transactionComboBoxFilterControl.SetUpControl(DatasourceMethods.GetPolicyTransactionTypes().Select(i => new Item(i.AL3CodeDescription, i.AL3CodeValue)).ToList(), "TransactionCode", "Transaction", EnglishSectionName, TableCode);
            downloadDateTimeRangeFilterControl.SetUpControl("DownloadDate", "Downloaded", EnglishSectionName, TableCode);
            processedYesNoFilterControl.SetUpControl("Processed", "Processed", EnglishSectionName, TableCode);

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
