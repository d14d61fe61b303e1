/*
 * Wraps a DevExpress grid that shows report results and decides which bound columns are visible,
 * along with their captions, order, display formats and widths. The RemoveColumns overloads drive
 * most of that work: each one skips the "CheckMarkSelection" column, shows or hides the others,
 * locks the shown ones against editing, and then calls FormatColumn and SetColumnWidths. When
 * DisplayExportColumn switches the view to checkbox row selection, Print, Export, the UID lists
 * and GetFilteredData use only the checked rows instead of every data row. _columnsToDisplay is
 * shared state: the Item overload of RemoveColumns saves it, and ExportDatasetForWord reads it to
 * restore the columns after a letter export. Ctrl+C or Ctrl+Insert copies the selection as
 * tab-delimited display text, and for users without the export right every Ctrl key combination on
 * the grid control is marked handled.
 */
using CustomControls;
using CustomControls.Constants;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using Entities;
using ReportEntities.Reports;
using Reports.Classes;
using Reports.Letters.Classes;
using SystemShared;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace Reports.Shared.Controls
{
    public partial class ReportGridControl : BaseGridControl
    {
        public event System.EventHandler OnGoToRecord;

        public event System.EventHandler OnDoubleClick;

        /// <summary>
        /// Unboxes the "UID" cell of the focused row, so the bound data must have a UID column
        /// holding a Guid; a null cell value makes the unboxing throw.
        /// </summary>
        public Guid CurrentUID
        {
            get
            {
                return (Guid)gridView.GetRowCellValue(gridView.FocusedRowHandle, "UID");
            }
        }

        /// <summary>
        /// Same as CurrentUID but reads the "EntityUID" cell, with the same need for a non-null
        /// Guid on the focused row.
        /// </summary>
        public Guid CurrentEntityUID
        {
            get
            {
                return (Guid)gridView.GetRowCellValue(gridView.FocusedRowHandle, "EntityUID");
            }
        }

        /// <summary>
        /// Rebuilt on every read, so it follows the current selection mode and rows; duplicates are
        /// removed by GetUidList.
        /// </summary>
        public List<Guid> EntityUIDList
        {
            get
            {
                return GetEntityUIDs();
            }
        }

        public List<Guid> UIDList
        {
            get
            {
                return GetUIDs();
            }
        }

        /// <summary>
        /// Counts items in the binding source, not the rows left after the view's filter.
        /// </summary>
        public int RecordCount
        {
            get
            {
                return bindingSource.Count;
            }
        }

        public bool ColumnMenuShowing { get; set; }

        /// <summary>
        /// Saved only by the Item overload of RemoveColumns so ExportDatasetForWord can restore
        /// that layout after adding letter fields; it stays null until that overload runs.
        /// </summary>
        private List<Item> _columnsToDisplay;

        #region Control Methods

        /// <summary>
        /// InitializeComponent makes the view read-only and non-editable; both settings are then
        /// reversed here, while columns shown by RemoveColumns are still locked one by one.
        /// </summary>
        public ReportGridControl() : base()
        {
            this.InitializeComponent();

            gridView.OptionsBehavior.ReadOnly = false;
            gridView.OptionsBehavior.Editable = true;
        }

        /// <summary>
        /// Only Editable follows the argument; ReadOnly is cleared in both cases.
        /// </summary>
        public ReportGridControl(bool editable)
            : base()
        {
            this.InitializeComponent();

            gridView.OptionsBehavior.ReadOnly = false;
            gridView.OptionsBehavior.Editable = editable;
        }

        #endregion

        /// <summary>
        /// Each shown column gets the current visible count as its index, placing it after the
        /// columns already visible, so the order follows the grid's column collection rather than
        /// the list. Name matching is exact and case-sensitive.
        /// </summary>
        public void RemoveColumns(List<string> columnsToDisplay)
        {
            foreach (GridColumn col in gridView.Columns)
            {
                if (col.FieldName == "CheckMarkSelection")
                {
                    continue;
                }
                if (!columnsToDisplay.Contains(col.FieldName))
                {
                    col.Visible = false;
                }
                else
                {
                    col.Visible = true;
                    col.VisibleIndex = gridView.VisibleColumns.Count;
                    FormatColumn(col);
                    col.OptionsColumn.AllowEdit = false;
                    col.OptionsColumn.ReadOnly = true;
                }
            }

            SetColumnWidths(search: false);
            gridControl.Refresh();
        }


        /// <summary>
        ///     Used for letters
        /// </summary>
        public void RemoveColumns(List<ReportDisplayField> columnsToDisplay, string resultCode, bool search, bool scrollbarAlwaysVisible = false)
        {
            // The check-mark column is skipped, so its visibility and position are left to
            // DisplayExportColumn and SetColumnOrder.
            foreach (GridColumn column in gridView.Columns)
            {
                if (column.FieldName == "CheckMarkSelection")
                {
                    continue;
                }

                // If the list holds the same field name twice, only the first entry is used.
                ReportDisplayField field = columnsToDisplay.FirstOrDefault(c => c.FieldName == column.FieldName);
                if (field != null)
                {
                    // Replaces the caption only when a custom field description exists for
                    // resultCode.
                    ProcessColumnCaption(column, resultCode);
                    
                    column.Visible = true;
                    // Negative or missing sequence numbers fall back to 0, as SetColumnOrder also
                    // checks for null.
                    column.VisibleIndex = (field.SequenceNumber != null && field.SequenceNumber.Value > -1 ? field.SequenceNumber.Value : 0);
                    FormatColumn(column);
                    column.OptionsColumn.AllowEdit = false;
                    column.OptionsColumn.ReadOnly = true;
                }
                else
                {
                    column.Visible = false;
                }
            }

            SetColumnWidths(search, scrollbarAlwaysVisible);
            gridControl.Refresh();
        }

        /// <summary>
        /// Matches columns on Item.Value and takes the caption from Item.Description; unlike the
        /// other overloads it does not refresh the grid control itself.
        /// </summary>
        public void RemoveColumns(List<Item> listFields)
        {
            _columnsToDisplay = listFields;

            foreach (GridColumn column in gridView.Columns)
            {
                if (column.FieldName == "CheckMarkSelection")
                {
                    continue;
                }

                Item item = listFields.FirstOrDefault(l => l.Value == column.FieldName);
                if (item != null)
                {
                    column.Visible = true;
                    column.VisibleIndex = gridView.VisibleColumns.Count;
                    column.Caption = item.Description;
                    FormatColumn(column);
                    column.OptionsColumn.AllowEdit = false;
                    column.OptionsColumn.ReadOnly = true;
                }
                else
                {
                    column.Visible = false;
                }
            }

            SetColumnWidths(search: false);
        }

        /// <summary>
        /// Shifts every sequence number by one when the check-mark column exists, keeping index 0
        /// free; for example, sequence 2 becomes visible index 3. Missing or hidden columns and
        /// null or negative numbers are skipped.
        /// </summary>
        public void SetColumnOrder(List<ReportDisplayField> listFields)
        {
            var checkMarkCol = gridView.Columns["CheckMarkSelection"];
            foreach (ReportDisplayField field in listFields)
            {
                GridColumn col = gridView.Columns[field.FieldName];
                if (col != null && col.Visible)
                {
                    if (field.SequenceNumber != null && field.SequenceNumber > -1)
                    {
                        col.VisibleIndex = field.SequenceNumber.Value + (checkMarkCol == null ? 0 : 1);
                    }
                }
            }

            // Set last so the check-mark column ends up first after the other indexes have been
            // assigned.
            if (checkMarkCol != null)
            {
                checkMarkCol.VisibleIndex = 0;
            }
        }

        /// <summary>
        /// Filters the view to checked rows and hides the checkbox column only while the preview is
        /// built. Afterwards the whole active filter is cleared, not just this one, and the column
        /// returns at index 0.
        /// </summary>
        public void DisplayPrintExport()
        {
            var checkMarkCol = gridView.Columns["CheckMarkSelection"];
            if (checkMarkCol != null)
            {
                checkMarkCol.FilterMode = ColumnFilterMode.Value;
                gridView.ActiveFilterString = "[CheckMarkSelection] = true";
                checkMarkCol.Visible = false;
            }

            gridControl.ShowPrintPreviewUsingExportPrintPreviewForm();

            if (checkMarkCol != null)
            {
                gridView.ActiveFilterString = string.Empty;
                checkMarkCol.Visible = true;
                checkMarkCol.VisibleIndex = 0;
            }
        }

        public void GoToRecord(bool goToEntity)
        {
        }

        /// <summary>
        /// Checkbox mode adds the check column. ClearSelection starts with no rows checked, and
        /// ForceInitialize builds the view so that VisibleColumns[0], taken here to be that column,
        /// can be excluded from printing.
        /// </summary>
        public void DisplayExportColumn(bool display)
        {
            if (display)
            {
                gridView.OptionsSelection.MultiSelectMode = GridMultiSelectMode.CheckBoxRowSelect;
                gridView.ClearSelection();
                gridControl.ForceInitialize();
                gridView.VisibleColumns[0].OptionsColumn.Printable = DefaultBoolean.False;
            }
            else
            {
                gridView.OptionsSelection.MultiSelectMode = GridMultiSelectMode.RowSelect;
            }
        }

        public void ExportToConstantContact()
        {
        }

        /// <summary>
        /// Drops both the data and the column set, so the next binding creates its columns from
        /// scratch.
        /// </summary>
        public void Clear()
        {
            bindingSource.DataSource = null;
            gridView.Columns.Clear();
            gridView.LayoutChanged();
        }

        public void ToggleSummaryFooter(bool show)
        {
            gridView.OptionsView.ShowFooter = show;
        }

        /// <summary>
        /// In plain row mode this returns every data row that passes the view's filter, in view
        /// order; in checkbox mode it returns only the selected rows. The result is a
        /// List&lt;object&gt; typed as object, and it is empty when nothing qualifies.
        /// </summary>
        public object GetFilteredData()
        {
            List<object> list = new List<object>();
            int[] rows;
            if (gridView.OptionsSelection.MultiSelectMode == GridMultiSelectMode.RowSelect)
            {
                // DataRowCount counts data rows only, so group rows and collapsed groups are not
                // an issue for GetRow.
                for (int i = 0; i <= gridView.DataRowCount - 1; ++i)
                {
                    list.Add(gridView.GetRow(i));
                }

                return list;
            }
            else
            {
                rows = gridView.GetSelectedRows();
                for (int x = 0; x <= rows.Length - 1; ++x)
                {
                    list.Add(gridView.GetRow(rows[x]));
                }

                return list;
            }
        }

        #region Export / Copy Methods

        /// <summary>
        /// Builds an ORDER BY-style list from the view's sort columns; sorting Name ascending then
        /// Amount descending yields "Name ASC, Amount DESC". The trailing ", " is trimmed, and the
        /// result is empty when nothing is sorted.
        /// </summary>
        private string GetSortString()
        {
            var gridView = gridControl.MainView as GridView;

            StringBuilder sb = new StringBuilder();
            foreach (GridColumnSortInfo item in gridView.SortInfo)
            {
                var col = (item as GridColumnSortInfo).Column;

                string sortOrder = col.SortOrder == DevExpress.Data.ColumnSortOrder.Ascending ? "ASC" : "DESC";

                sb.AppendFormat("{0} {1}, ", col.FieldName, sortOrder);
            }
            if (sb.Length > 0)
            {
                sb.Remove(sb.Length - 2, 2);
            }

            return sb.ToString();
        }

        public void CopySelectedData()
        {
            // GetSelectedValuesForCopy returns an empty string when no row is selected.
            Clipboard.SetDataObject(GetSelectedValuesForCopy());
        }

        public void ExportDatasetForWord(string datasetCode)
        {
            // Only letter fields of the given dataset supply the captions below.
            List<ReportCustomField> fields = SystemTypes.ReportCustomFields.Where(f => f.DatasetCode == datasetCode && f.IsLetter == true).ToList();

            // The rows are handed over before any columns change, so they are the same rows an
            // export would use.
            LetterMethods.SetUpLetters(GetFilteredData());

            foreach (GridColumn column in gridView.Columns)
            {
                foreach (ReportCustomField field in fields)
                {
                    if (field.FieldName == column.FieldName)
                    {
                        column.Visible = true;
                        column.Caption = field.Description;

                        FormatColumn(column);
                        column.OptionsColumn.AllowEdit = false;
                        column.OptionsColumn.ReadOnly = true;
                       
                        // Only the first matching custom field sets a column's caption.
                        break;
                    }
                }
            }

            // The letter fields are made visible only for this export; RemoveColumns then restores
            // the layout saved by the Item overload; if that overload was never called, there is
            // no saved layout and the columns are left as they are.
            base.Export(ExportOption.WordTable);

            if (_columnsToDisplay != null)
            {
                this.RemoveColumns(_columnsToDisplay);
            }
        }

        /// <summary>
        /// In checkbox mode only the checked rows are printed; the flag is cleared afterwards so
        /// later operations see every row again.
        /// </summary>
        public override void Print()
        {
            if (gridView.OptionsSelection.MultiSelectMode == GridMultiSelectMode.CheckBoxRowSelect)
            {
                gridView.OptionsPrint.PrintSelectedRowsOnly = true;
            }

            base.Print();

            if (gridView.OptionsSelection.MultiSelectMode == GridMultiSelectMode.CheckBoxRowSelect)
            {
                gridView.OptionsPrint.PrintSelectedRowsOnly = false;
            }
        }

        /// <summary>
        /// Applies the same checked-rows-only rule as Print, to every export format.
        /// </summary>
        public override void Export(ExportOption exportOption)
        {
            if (gridView.OptionsSelection.MultiSelectMode == GridMultiSelectMode.CheckBoxRowSelect)
            {
                gridView.OptionsPrint.PrintSelectedRowsOnly = true;
            }

            base.Export(exportOption);

            if (gridView.OptionsSelection.MultiSelectMode == GridMultiSelectMode.CheckBoxRowSelect)
            {
                gridView.OptionsPrint.PrintSelectedRowsOnly = false;
            }
        }

        private List<Guid> GetEntityUIDs()
        {
            return GetUidList("EntityUID");
        }

        private List<Guid> GetUIDs()
        {
            return GetUidList("UID");
        }

        /// <summary>
        /// Keeps first-seen order while dropping repeats; EntityUID cells X, Y, X give [X, Y]. Each
        /// cell is unboxed to Guid, so a null value throws.
        /// </summary>
        private List<Guid> GetUidList(string field)
        {
            List<Guid> uids = new List<Guid>();
            if (gridView.OptionsSelection.MultiSelectMode == GridMultiSelectMode.CheckBoxRowSelect)
            {
                var rows = gridView.GetSelectedRows();

                foreach (int row in rows)
                {
                    Guid uid = (Guid)gridView.GetRowCellValue(row, field);

                    if (!uids.Contains(uid))
                    {
                        uids.Add(uid);
                    }
                }
            }
            else
            {
                for (int x = 0; x < gridView.DataRowCount; x++)
                {
                    Guid uid = (Guid)gridView.GetRowCellValue(x, field);

                    if (!uids.Contains(uid))
                    {
                        uids.Add(uid);
                    }
                }
            }
            return uids;
        }

        #endregion
        
        #region Private Methods

        /// <summary>
        /// Chooses a format from the underlying column type, with nullable types unwrapped. Decimal
        /// gets currency text, and Guid is exported as its raw value. A Double whose caption
        /// contains "percent" but not "split" shows two decimals and a percent sign, so 12.5
        /// becomes "12.50%"; otherwise a Double whose caption contains "amount" gets currency.
        /// Captions are compared case-insensitively, and because the percent test runs first,
        /// "Percent Amount" is formatted as a percentage. Other types keep their format.
        /// </summary>
        private void FormatColumn(GridColumn column)
        {
           string type = ReturnColumnType(column);
            switch (type)
            {
                case "System.Decimal":
                    column.ColumnEdit = new RepositoryItemTextEdit();
                    column.ColumnEdit.ExportMode = DevExpress.XtraEditors.Repository.ExportMode.DisplayText;
                    column.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
                    column.DisplayFormat.FormatString = "C";
                    column.RealColumnEdit.ExportMode = DevExpress.XtraEditors.Repository.ExportMode.DisplayText;
                    break;
                case "System.Guid":
                    column.ColumnEdit = new RepositoryItemTextEdit();
                    column.ColumnEdit.ExportMode = DevExpress.XtraEditors.Repository.ExportMode.Value;
                    break;
                case "System.Double":
                    column.ColumnEdit = new RepositoryItemTextEdit();
                    column.ColumnEdit.ExportMode = DevExpress.XtraEditors.Repository.ExportMode.DisplayText;
                    if (column.Caption.ToLower().Contains("percent") && !column.Caption.ToLower().Contains("split"))
                    {
                        column.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
                        column.DisplayFormat.FormatString = "{0:F2}%";
                    }
                    else if (column.Caption.ToLower().Contains("amount"))
                    {
                        column.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
                        column.DisplayFormat.FormatString = "C";
                        column.RealColumnEdit.ExportMode = DevExpress.XtraEditors.Repository.ExportMode.DisplayText;
                    }

                    break;
            }

        }

        /// <summary>
        /// Unwraps Nullable&lt;T&gt;, so an int? column yields "System.Int32"; the full type name
        /// is what the switches in FormatColumn and SetColumnWidths compare.
        /// </summary>
        private string ReturnColumnType(GridColumn column)
        {
            string type = string.Empty;

            if (column.ColumnType.IsGenericType && column.ColumnType.GetGenericTypeDefinition() == typeof(Nullable<>))
            {
                type = Nullable.GetUnderlyingType(column.ColumnType).ToString();
            }
            else
            {
                type = column.ColumnType.ToString();
            }

            return type;
        }

        /// <summary>
        /// ColumnAutoWidth is set to true when all columns fit, and turned off otherwise so the
        /// column widths set in the else branch are kept.
        /// </summary>
        private void SetColumnWidths(bool search, bool scrollbarAlwaysVisible = false)
        {
            // A result of -1 means every visible column could get at least 50 pixels.
            int colWidth = CalculateColumnWidth();
            if (colWidth == -1 && !scrollbarAlwaysVisible)
            {
                gridView.OptionsView.ColumnAutoWidth = true;
            }
            else
            {
                gridView.OptionsView.ColumnAutoWidth = false;
                gridView.HorzScrollVisibility = ScrollVisibility.Always;

                // Without search, widths follow the type: strings get 100, Int16, Int32, Decimal
                // and DateTime get 75, and other types get 50. With search, every column gets the
                // equal share from CalculateColumnWidth.
                for (int x = 0; x < gridView.VisibleColumns.Count; x++)
                {
                    if (!search)
                    {
                        switch (ReturnColumnType(gridView.VisibleColumns[x]))
                        {
                            case "System.String":
                                gridView.VisibleColumns[x].Width = 100;
                                break;
                            case "System.Int16":
                            case "System.Int32":
                            case "System.Decimal":
                                gridView.VisibleColumns[x].Width = 75;
                                break;
                            case "System.DateTime":
                                gridView.VisibleColumns[x].Width = 75;
                                break;
                            default:
                                gridView.VisibleColumns[x].Width = 50;
                                break;
                        }
                    }
                    else
                    {
                        gridView.VisibleColumns[x].Width = colWidth;
                    }
                }
            }
        }

        /// <summary>
        /// With a 750-pixel grid, 10 columns need 500, which is less than 750, so the result is -1;
        /// 20 columns need 1000, so each gets 750 / 20 = 37 after integer division. With zero
        /// columns and a positive width the result is -1.
        /// </summary>
        private int CalculateColumnWidth()
        {
            int colCount = gridView.VisibleColumns.Count;
            int width = gridControl.Width;

            int colWidth = 0;

            if (colCount * 50 < width)
            {
                colWidth = -1;
            }
            else
            {
                colWidth = width / colCount;
            }

            return colWidth;
            
        }

        /// <summary>
        /// Rows are walked from the last selected to the first, so the copied lines come in reverse
        /// of GetSelectedRows order. Cells use display text, so currency and percent formats are
        /// kept; cells are separated by tabs and rows by CRLF, with no trailing line break.
        /// </summary>
        private string GetSelectedValuesForCopy()
        {
            if (gridView.SelectedRowsCount == 0) return string.Empty;

            string delimiter = "\t";
            string separator = "\r\n";
            string copyText = string.Empty;

            for (int i = gridView.SelectedRowsCount - 1; i >= 0; i--)
            {
                int rowHandle = gridView.GetSelectedRows()[i];

                for (int j = 0; j < gridView.VisibleColumns.Count; j++)
                {
                    copyText += gridView.GetRowCellDisplayText(rowHandle, gridView.VisibleColumns[j]);

                    if (j != gridView.VisibleColumns.Count - 1)
                    {
                        copyText += delimiter;
                    }
                }
                if (i != 0)
                {
                    copyText += separator;
                }
            }

            return copyText;
        }

        /// <summary>
        /// Looks up the description for this dataset code and field name; an empty or missing one
        /// keeps the current caption.
        /// </summary>
        private void ProcessColumnCaption(GridColumn column, string resultCode)
        {

            string caption = SystemTypes.ReportCustomFields.Where(r => r.DatasetCode == resultCode && r.FieldName  == column.FieldName).Select(r => r.Description).FirstOrDefault();

            if (!string.IsNullOrEmpty(caption))
            {
                column.Caption = caption;
            }
        }

        #endregion

        #region GridView Events

        /// <summary>
        /// Passes the GridDoubleClicked event on to OnDoubleClick subscribers and does nothing when
        /// there are none.
        /// </summary>
        private void ReportGridControl_GridDoubleClicked(object sender, System.EventArgs e)
        {
            if (OnDoubleClick != null)
            {
                OnDoubleClick(sender, e);
            }
        }

        #endregion

        #region Keyboard and Mouse Events

        /// <summary>
        /// Copying is skipped while a cell editor is active, so the editor keeps its own Ctrl+C
        /// handling.
        /// </summary>
        private void gridView_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Control)
            {
                if (e.KeyCode == Keys.C || e.KeyCode == Keys.Insert)
                {
                    if (!gridView.IsEditing)
                    {
                        CopySelectedData();
                    }
                }
            }
        }

        private void gridView_DoubleClick(object sender, System.EventArgs e)
        {
            this.GoToRecord(false);
        }

        #endregion

        #region Draw Column Summary Message

        /// <summary>
        /// Draws a hint across the footer in place of the default painting, which Handled = true
        /// skips; the footer only appears after ToggleSummaryFooter(true).
        /// </summary>
        private void gridView_CustomDrawFooter(object sender, RowObjectCustomDrawEventArgs e)
        {
            e.Graphics.DrawString("Right-Click to Add Column Summaries", e.Appearance.Font,
                                 System.Drawing.SystemBrushes.ControlDark,
                                 new RectangleF(e.Bounds.X,
                                     e.Bounds.Y ,
                                     e.Bounds.Width,
                                     e.Bounds.Height));
            e.Handled = true;
        }

        #endregion

        /// <summary>
        /// When the user's profile lacks the export right, every key pressed with Ctrl on the grid
        /// control is marked handled.
        /// </summary>
        private void gridControl_KeyDown(object sender, KeyEventArgs e)
        {
            if (!SystemGlobals.User.Profile.ReportRights.AllowExport)
            {
                if (e.Control)
                {
                    e.Handled = true;
                }
            }
        }

    }
}
