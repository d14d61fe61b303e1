/*
 * Shows a list of field items in a grid with a check column and turns the checked rows into saved
 * or returned display fields. SetupControl builds the items from field names, binds them, turns on
 * check selection on checkView and then ticks rows that match existing display fields.
 * FieldsToDisplay, ReportDisplayFields and SaveFields all read the checked rows through
 * GetFieldsToDisplay, which filters checkView to checked rows for the duration of the read.
 * SetupControl must run first, since it sets _datasetCode and sets up the CheckMarkSelection
 * column that the reads look up by name.
 */
namespace Reports.Shared.Controls
{
    using System;
	using System.Collections.Generic;
	using System.Linq;
    using DevExpress.XtraGrid;
    using DevExpress.XtraGrid.Columns;
    using Entities;
    using ReportEntities;
    using ReportEntities.Reports;
    using Shared.Classes;

    public partial class FieldsGridControl : CustomControls.BaseGridControl
    {
        #region "Properties"

        /// <summary>
        /// Set by SetupControl and copied into each ReportDisplayField and into SaveDisplayFields;
        /// null until SetupControl runs.
        /// </summary>
        private string _datasetCode;
        private GridColumn _checkColumn;
        private List<Item> _listFields;

        /// <summary>
        /// Recomputed on every read, and each read briefly applies and then clears a filter on
        /// checkView.
        /// </summary>
        public List<Item> FieldsToDisplay => GetFieldsToDisplay();

        /// <summary>
        /// Each read builds new records with new UIDs, so two reads give different UIDs for the
        /// same checked fields.
        /// </summary>
        public List<ReportDisplayField> ReportDisplayFields => GetDisplayFields();

        #endregion

        #region "Constructors"

        public FieldsGridControl()
        {
            InitializeComponent();
        }
        #endregion

        #region "Methods"

        private List<Item> GetFieldsToDisplay()
        {
            // Value filter mode makes the filter below compare the cell's raw boolean rather than
            // its display text.
            _checkColumn = checkView.Columns["CheckMarkSelection"];
            _checkColumn.FilterMode = ColumnFilterMode.Value;
            var gridFields = new List<Item>();
            // With the filter active, DataRowCount and row handles 0 to DataRowCount - 1 cover
            // only checked rows, so the loop reads the checked items in view order.
            checkView.ActiveFilterString = "[CheckMarkSelection] = true";
            for (var rowHandle = 0; rowHandle <= checkView.DataRowCount - 1; rowHandle++)
            {
                // Description and Value must be non-null in every checked row, because ToString is
                // called on both.
                gridFields.Add(new Item(checkView.GetRowCellValue(rowHandle, "Description").ToString(),
                    checkView.GetRowCellValue(rowHandle, "Value").ToString()));
            }
            checkView.ActiveFilterString = string.Empty;
            return gridFields;
        }

        private void CheckOffItems(List<ReportDisplayField> displayFields)
        {
            // Ticks a row when its Value equals a display field's FieldName with case-sensitive
            // string equality, e.g. FieldName "Amount" ticks the row whose Value is "Amount"; rows
            // with no match are left as they are and are never unticked.
            for (var i = 0; i < checkView.RowCount; i++)
            {
                if (
                    displayFields.Where(f => f.FieldName == checkView.GetRowCellValue(i, "Value").ToString())
                        .FirstOrDefault() != null)
                    checkView.SetRowCellValue(i, "CheckMarkSelection", true);
            }
        }

        private List<ReportDisplayField> GetDisplayFields()
        {
            var returnFields = new List<ReportDisplayField>();
            var fieldsToDisplay = GetFieldsToDisplay();

            foreach (var checkedField in fieldsToDisplay)
            {
                // New fields get SequenceNumber -1, are unlocked, not distinct and not shown in
                // search.
                var reportDisplayField = new ReportDisplayField
                {
                    DatasetCode = _datasetCode,
                    DisplayInSearch = false,
                    DistinctField = false,
                    FieldName = checkedField.Value.ToString(),
                    Locked = false,
                    SequenceNumber = -1,
                    UID = Guid.NewGuid()
                };

                returnFields.Add(reportDisplayField);
            }
            return returnFields;
        }

        public void SetupControl(List<string> listFields, string datasetCode, Guid reportUID)
        {
            // Loads the report's saved display fields so that they start out ticked.
            SetupControl(listFields, datasetCode, DatasourceMethods.GetDisplayFields(reportUID));
        }

        public void SetupControl(List<string> listFields, string datasetCode, List<ReportDisplayField> displayFields)
        {
            _datasetCode = datasetCode;

            //clear contents of the list
            _listFields = null;
            // Replaces any earlier list, so a second call rebinds the grid to fresh items.
            _listFields = DisplayMethods.BuildFieldItems(listFields, datasetCode, false);

            bindingSource.DataSource = _listFields;

            // Must come before CheckOffItems, which writes the CheckMarkSelection cells.
            StartCheckSelection(checkView, false);

            CheckOffItems(displayFields);
        }

	    public void SaveFields(Guid reportUID)
	    {
			// Saves the checked Item rows themselves, not the ReportDisplayField records built by
			// GetDisplayFields.
			DatasourceMethods.SaveDisplayFields(GetFieldsToDisplay(), reportUID, _datasetCode);
		}
	    #endregion
    }
}
