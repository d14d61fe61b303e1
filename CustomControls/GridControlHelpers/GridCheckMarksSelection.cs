/*
 * Keeps a list of row objects and shows it through an unbound boolean column, whose data event
 * both reads and writes that list. The list changes in two ways. SelectRow, SelectAll and
 * ClearSelection edit it, then refresh the view and raise SelectionChanged. A user toggling a
 * check cell makes the grid set data through the event. Counts and indexes are worked out afresh
 * on every read, by filtering the kept list against the grid control's current data source. Their
 * order is the order in which rows were checked, not the grid's row order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DevExpress.Data;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

namespace CustomControls.GridControlHelpers
{
    /// <summary>
    /// Check-box selection for a grid view: adds the unbound "CheckMarkSelection" column in front
    /// and keeps the rows checked there. GetSelectedRow(i) returns the i-th checked row's object;
    /// a kept row that a refresh has taken out of the grid's data is not counted.
    /// </summary>
    public class GridCheckMarksSelection : IDisposable
    {
        public const string CheckMarkFieldName = "CheckMarkSelection";

        /// <summary>
        /// Holds row objects, not handles, so a check stays with its row through sorting and
        /// filtering; membership is tested with List.Contains.
        /// </summary>
        private readonly List<object> _selection = new List<object>();
        private GridView _view;

        public GridCheckMarksSelection(GridView view)
        {
            _view = view;
            // A column with this field name that is already on the view is reused, so the column
            // is never added twice.
            CheckMarkColumn = view.Columns[CheckMarkFieldName];
            if (CheckMarkColumn == null)
            {
                CheckMarkColumn = new GridColumn
                {
                    FieldName = CheckMarkFieldName,
                    Name = "colCheckMarkSelection",
                    Caption = " ",
                    UnboundType = UnboundColumnType.Boolean,
                    ColumnEdit = new RepositoryItemCheckEdit(),
                    Width = 24
                };
                // AllowEdit lets the check box be toggled in the cell; sorting is turned off
                // because the value lives in _selection, not in the data.
                CheckMarkColumn.OptionsColumn.AllowEdit = true;
                CheckMarkColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
                view.Columns.Add(CheckMarkColumn);
            }

            view.CustomUnboundColumnData += View_CustomUnboundColumnData;
            // Set for a new or a found column alike, so the check column always shows first.
            CheckMarkColumn.VisibleIndex = 0;
        }

        public event EventHandler SelectionChanged;

        public GridColumn CheckMarkColumn { get; private set; }

        public GridView View
        {
            get { return _view; }
        }

        public int SelectedCount
        {
            // Present is rebuilt on every read, so looping with SelectedCount and GetSelectedRow
            // scans the data source once per call.
            get { return Present().Count; }
        }

        public object GetSelectedRow(int index)
        {
            // An index at or past SelectedCount throws ArgumentOutOfRangeException from the list
            // indexer.
            return Present()[index];
        }

        public int GetSelectedIndex(object row)
        {
            // Gives -1 for a row that is unchecked or no longer in the data source.
            return Present().IndexOf(row);
        }

        private List<object> Present()
        {
            List<object> rows = ListHelper.GetItems(_view.GridControl.DataSource).ToList();
            // Example: A, B and C are checked and a refresh drops B from the data; Present gives
            // [A, C], so SelectedCount is 2 and GetSelectedRow(1) is C.
            return _selection.Where(rows.Contains).ToList();
        }

        public bool IsRowSelected(int rowHandle)
        {
            object row = _view.GetRow(rowHandle);
            // A handle that GetRow cannot resolve to a row gives null and counts as unchecked.
            return row != null && _selection.Contains(row);
        }

        public void SelectRow(int rowHandle, bool select)
        {
            object row = _view.GetRow(rowHandle);
            // A call that would change nothing returns here, so it raises no refresh and no
            // SelectionChanged.
            if (row == null || IsRowSelected(rowHandle) == select)
                return;

            if (select)
                _selection.Add(row);
            else
                _selection.Remove(row);

            Changed();
        }

        public void SelectAll()
        {
            // Cleared first, so rows checked earlier but outside the loop's handles are dropped
            // and no row is added twice.
            _selection.Clear();
            for (int i = 0; i < _view.DataRowCount; i++)
            {
                _selection.Add(_view.GetRow(i));
            }

            Changed();
        }

        public void ClearSelection()
        {
            _selection.Clear();
            Changed();
        }

        private void Changed()
        {
            // RefreshData makes the grid ask the unbound column again for each row, so the check
            // boxes are redrawn from _selection.
            _view.RefreshData();
            SelectionChanged?.Invoke(this, EventArgs.Empty);
        }

        private void View_CustomUnboundColumnData(object sender, CustomColumnDataEventArgs e)
        {
            if (e.Column != CheckMarkColumn)
                return;

            if (e.IsGetData)
            {
                e.Value = _selection.Contains(e.Row);
            }
            else if (e.Row != null)
            {
                // Any value other than a boolean true, null included, unchecks the row.
                bool check = e.Value is bool && (bool)e.Value;
                if (check && !_selection.Contains(e.Row))
                    _selection.Add(e.Row);
                else if (!check)
                    _selection.Remove(e.Row);

                // No RefreshData here: the grid set this value itself and already shows it.
                SelectionChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        /// <summary>Removes the check column and stops listening to the view.</summary>
        public void Dispose()
        {
            // _view is set to null at the end, so a second Dispose returns here and does nothing.
            if (_view == null)
                return;

            _view.CustomUnboundColumnData -= View_CustomUnboundColumnData;
            _view.Columns.Remove(CheckMarkColumn);
            _selection.Clear();
            _view = null;
        }
    }
}
