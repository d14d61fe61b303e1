// Stand-in for DevExpress: grid views (DevExpress.XtraGrid.Views). A view turns the grid control's DataSource into rows
// (filtered and sorted) and shows them in the control's DataGridView, with its columns.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.Utils.Menu;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

namespace DevExpress.XtraGrid.Views.Base
{
    public partial class BaseView : Component, ISupportInitialize
    {
        private GridControl _gridControl;

        public string Name { get; set; }
        public object Tag { get; set; }
        public DevExpress.XtraEditors.Controls.BorderStyles BorderStyle { get; set; }

        public GridControl GridControl
        {
            get { return _gridControl; }
            set
            {
                _gridControl = value;
                if (value != null && value.MainView == null)
                    value.MainView = this;
            }
        }

        public virtual void BeginInit() { }
        public virtual void EndInit() { }
        public virtual void RefreshData() { }
        /// <summary>The object of a row of a column view, or null.</summary>
        public object GetRow(int rowHandle) { return (this as ColumnView)?.GetRow(rowHandle); }
        /// <summary>
        /// No update lock is counted in this stub: property setters between BeginUpdate and
        /// EndUpdate still refresh at once, and EndUpdate refreshes the data once more. DevExpress
        /// instead defers layout updates until the outermost EndUpdate.
        /// </summary>
        public void BeginUpdate() { }
        public void EndUpdate() { RefreshData(); }
        public void BeginDataUpdate() { }
        public void EndDataUpdate() { RefreshData(); }
        public void LayoutChanged() { RefreshData(); }
        public virtual bool IsEditing { get { return false; } }
        /// <summary>
        /// In this stub PostEditor always returns true. DevExpress returns false when the editor
        /// value fails validation and is not posted.
        /// </summary>
        public virtual bool PostEditor() { return true; }
        public virtual bool UpdateCurrentRow() { return true; }
        public virtual void CloseEditor() { }
        /// <summary>
        /// ShowEditor and HideEditor are empty in this stub, so no in-place editor opens or closes.
        /// In DevExpress, ShowEditor activates the editor of the focused cell.
        /// </summary>
        public virtual void ShowEditor() { }
        public virtual void HideEditor() { }
        public void Focus() { if (_gridControl != null) _gridControl.Focus(); }
        internal virtual void Attach(GridControl control) { }
    }

    public class FocusedRowChangedEventArgs : EventArgs
    {
        public FocusedRowChangedEventArgs(int prevFocusedRowHandle, int focusedRowHandle)
        {
            PrevFocusedRowHandle = prevFocusedRowHandle;
            FocusedRowHandle = focusedRowHandle;
        }

        public int PrevFocusedRowHandle { get; private set; }
        public int FocusedRowHandle { get; private set; }
    }

    public delegate void FocusedRowChangedEventHandler(object sender, FocusedRowChangedEventArgs e);

    public class CustomColumnDataEventArgs : EventArgs
    {
        public CustomColumnDataEventArgs(GridColumn column, int listSourceRowIndex, object row, object value, bool isGetData)
        {
            Column = column;
            ListSourceRowIndex = listSourceRowIndex;
            Row = row;
            Value = value;
            IsGetData = isGetData;
        }

        public GridColumn Column { get; private set; }
        public int ListSourceRowIndex { get; private set; }
        public object Row { get; private set; }
        public object Value { get; set; }
        public bool IsGetData { get; private set; }
        public bool IsSetData { get { return !IsGetData; } }
    }

    public delegate void CustomColumnDataEventHandler(object sender, CustomColumnDataEventArgs e);

    public class CellValueChangedEventArgs : EventArgs
    {
        public CellValueChangedEventArgs(int rowHandle, GridColumn column, object value)
        {
            RowHandle = rowHandle;
            Column = column;
            Value = value;
        }

        public int RowHandle { get; private set; }
        public GridColumn Column { get; private set; }
        public object Value { get; private set; }
    }

    public delegate void CellValueChangedEventHandler(object sender, CellValueChangedEventArgs e);

    public class CustomColumnDisplayTextEventArgs : EventArgs
    {
        public GridColumn Column { get; internal set; }
        public object Value { get; internal set; }
        public string DisplayText { get; set; }
        public int ListSourceRowIndex { get; internal set; }
    }

    public delegate void CustomColumnDisplayTextEventHandler(object sender, CustomColumnDisplayTextEventArgs e);

    /// <summary>A view with columns: rows, focus, cell values, filter and sort.</summary>
    public partial class ColumnView : BaseView
    {
        private List<object> _rows = new List<object>();
        private List<object> _source = new List<object>();
        private string _activeFilterString = string.Empty;
        private bool _activeFilterEnabled = true;
        private string _findText = string.Empty;

        public ColumnView()
        {
            Columns = new GridColumnCollection(this);
            SortInfo = new GridColumnSortInfoCollection(this);
        }

        public GridColumnCollection Columns { get; private set; }
        public GridColumnSortInfoCollection SortInfo { get; private set; }

        public event FocusedRowChangedEventHandler FocusedRowChanged;
        public event EventHandler ColumnFilterChanged;
        public event CustomColumnDataEventHandler CustomUnboundColumnData;
        public event CellValueChangedEventHandler CellValueChanged;
        public event CustomColumnDisplayTextEventHandler CustomColumnDisplayText;
        public event EventHandler DataSourceChanged;

        /// <summary>The visible columns in VisibleIndex order.</summary>
        public GridColumnReadOnlyCollection VisibleColumns
        {
            get { return new GridColumnReadOnlyCollection(Columns.Where(c => c.Visible).OrderBy(c => c.VisibleIndex).ThenBy(c => Columns.IndexOf(c))); }
        }

        public GridColumn FocusedColumn { get; set; }

        /// <summary>The rows shown, in view order: a row handle is an index into this list.</summary>
        internal List<object> Rows { get { return _rows; } }

        public int RowCount { get { return _rows.Count; } }
        public int DataRowCount { get { return _rows.Count; } }

        public string ActiveFilterString
        {
            get { return _activeFilterString; }
            set
            {
                _activeFilterString = value ?? string.Empty;
                RefreshData();
                ColumnFilterChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        public bool ActiveFilterEnabled
        {
            get { return _activeFilterEnabled; }
            set { _activeFilterEnabled = value; RefreshData(); }
        }

        public string FindFilterText
        {
            get { return _findText; }
            set { _findText = value ?? string.Empty; RefreshData(); }
        }

        public void ClearColumnsFilter()
        {
            ActiveFilterString = string.Empty;
        }

        public bool IsValidRowHandle(int rowHandle) { return rowHandle >= 0 && rowHandle < _rows.Count; }
        public bool IsDataRow(int rowHandle) { return IsValidRowHandle(rowHandle); }
        /// <summary>
        /// IsGroupRow, IsNewItemRow and IsFilterRow always give false in this stub, which builds no
        /// group rows, new item row or auto-filter row. DevExpress gives true for the special
        /// negative handles of such rows.
        /// </summary>
        public bool IsGroupRow(int rowHandle) { return false; }
        public bool IsNewItemRow(int rowHandle) { return false; }
        public bool IsFilterRow(int rowHandle) { return false; }

        public object GetRow(int rowHandle)
        {
            return IsValidRowHandle(rowHandle) ? _rows[rowHandle] : null;
        }

        public object GetFocusedRow()
        {
            return GetRow(FocusedRowHandle);
        }

        public System.Data.DataRow GetDataRow(int rowHandle)
        {
            System.Data.DataRowView view = GetRow(rowHandle) as System.Data.DataRowView;
            return view == null ? null : view.Row;
        }

        public System.Data.DataRow GetFocusedDataRow()
        {
            return GetDataRow(FocusedRowHandle);
        }

        /// <summary>The position of a row's object in the data source.</summary>
        public int GetDataSourceRowIndex(int rowHandle)
        {
            object row = GetRow(rowHandle);
            return row == null ? -1 : _source.IndexOf(row);
        }

        public int GetRowHandle(int dataSourceIndex)
        {
            return dataSourceIndex >= 0 && dataSourceIndex < _source.Count ? _rows.IndexOf(_source[dataSourceIndex]) : GridControl.InvalidRowHandle;
        }

        public object GetRowCellValue(int rowHandle, string fieldName)
        {
            GridColumn column = Columns.ColumnByFieldName(fieldName);
            if (column != null)
                return GetRowCellValue(rowHandle, column);
            return ListHelper.GetValue(GetRow(rowHandle), fieldName);
        }

        public object GetRowCellValue(int rowHandle, GridColumn column)
        {
            object row = GetRow(rowHandle);
            if (row == null || column == null)
                return null;
            if (column.UnboundType != UnboundColumnType.Bound)
            {
                CustomColumnDataEventArgs e = new CustomColumnDataEventArgs(column, _source.IndexOf(row), row, null, true);
                CustomUnboundColumnData?.Invoke(this, e);
                return e.Value;
            }
            return ListHelper.GetValue(row, column.FieldName);
        }

        public object GetFocusedRowCellValue(string fieldName) { return GetRowCellValue(FocusedRowHandle, fieldName); }
        public object GetFocusedRowCellValue(GridColumn column) { return GetRowCellValue(FocusedRowHandle, column); }

        public void SetRowCellValue(int rowHandle, string fieldName, object value)
        {
            GridColumn column = Columns.ColumnByFieldName(fieldName);
            if (column != null)
                SetRowCellValue(rowHandle, column, value);
            else
                ListHelper.SetValue(GetRow(rowHandle), fieldName, value);
        }

        public void SetRowCellValue(int rowHandle, GridColumn column, object value)
        {
            object row = GetRow(rowHandle);
            if (row == null || column == null)
                return;
            if (column.UnboundType != UnboundColumnType.Bound)
                CustomUnboundColumnData?.Invoke(this, new CustomColumnDataEventArgs(column, _source.IndexOf(row), row, value, false));
            else
                ListHelper.SetValue(row, column.FieldName, value);
            CellValueChanged?.Invoke(this, new CellValueChangedEventArgs(rowHandle, column, value));
            InvalidateRows();
        }

        public void SetFocusedRowCellValue(string fieldName, object value) { SetRowCellValue(FocusedRowHandle, fieldName, value); }

        public string GetRowCellDisplayText(int rowHandle, string fieldName)
        {
            GridColumn column = Columns.ColumnByFieldName(fieldName);
            return column != null ? GetRowCellDisplayText(rowHandle, column) : Convert.ToString(ListHelper.GetValue(GetRow(rowHandle), fieldName));
        }

        public string GetRowCellDisplayText(int rowHandle, GridColumn column)
        {
            object value = GetRowCellValue(rowHandle, column);
            string text = column.ColumnEdit != null ? column.ColumnEdit.GetDisplayText(value) : column.DisplayFormat.GetDisplayText(value);
            if (CustomColumnDisplayText != null)
            {
                CustomColumnDisplayTextEventArgs e = new CustomColumnDisplayTextEventArgs { Column = column, Value = value, DisplayText = text, ListSourceRowIndex = GetDataSourceRowIndex(rowHandle) };
                CustomColumnDisplayText(this, e);
                text = e.DisplayText;
            }
            return text;
        }

        /// <summary>The handle of the first row whose field equals the value, or InvalidRowHandle.</summary>
        public int LocateByValue(string fieldName, object value)
        {
            for (int i = 0; i < _rows.Count; i++)
                if (Equals(GetRowCellValue(i, fieldName), value))
                    return i;
            return GridControl.InvalidRowHandle;
        }

        public int LocateByValue(int startRowHandle, GridColumn column, object value)
        {
            for (int i = Math.Max(0, startRowHandle); i < _rows.Count; i++)
                if (Equals(GetRowCellValue(i, column), value))
                    return i;
            return GridControl.InvalidRowHandle;
        }

        public virtual int FocusedRowHandle
        {
            get { return GridControl == null ? GridControl.InvalidRowHandle : GridControl.FocusedIndex(); }
            set { if (GridControl != null) GridControl.FocusIndex(value); }
        }

        public void MoveFirst() { FocusedRowHandle = 0; }
        public void MoveLast() { FocusedRowHandle = _rows.Count - 1; }
        public void MoveNext() { if (FocusedRowHandle < _rows.Count - 1) FocusedRowHandle++; }
        public void MovePrev() { if (FocusedRowHandle > 0) FocusedRowHandle--; }

        internal void RaiseFocusedRowChanged(int previous, int current)
        {
            FocusedRowChanged?.Invoke(this, new FocusedRowChangedEventArgs(previous, current));
            OnFocusedRowChanged(previous, current);
        }

        protected virtual void OnFocusedRowChanged(int previous, int current) { }

        /// <summary>Re-reads the data source, applies filter and sort, and shows the rows.</summary>
        public override void RefreshData()
        {
            object focused = GetFocusedRow();
            _source = GridControl == null ? new List<object>() : ListHelper.GetItems(GridControl.DataSource is BindingSource ? GridControl.DataSource : GridControl.ResolvedDataSource()).ToList();
            IEnumerable<object> rows = _source;
            if (_activeFilterEnabled && !string.IsNullOrWhiteSpace(_activeFilterString))
            {
                List<Func<object, bool>> tests = ParseFilter(_activeFilterString);
                rows = rows.Where(r => tests.All(t => t(r)));
            }
            if (!string.IsNullOrWhiteSpace(_findText))
            {
                string find = _findText.Trim();
                List<GridColumn> visible = VisibleColumns.ToList();
                // The trimmed find text is matched as one case-insensitive substring against each
                // visible column's raw value converted to text. DevExpress splits the find text
                // into words and matches them against cell display text.
                rows = rows.Where(r => visible.Any(c => Convert.ToString(ValueOf(r, c)).IndexOf(find, StringComparison.CurrentCultureIgnoreCase) >= 0));
            }
            List<GridColumn> sorted = Columns.Where(c => c.SortOrder != ColumnSortOrder.None).OrderBy(c => SortInfo.FindIndex(s => s.Column == c) < 0 ? int.MaxValue : SortInfo.FindIndex(s => s.Column == c)).ToList();
            if (sorted.Count > 0)
            {
                IOrderedEnumerable<object> ordered = null;
                foreach (GridColumn column in sorted)
                {
                    GridColumn c = column;
                    Func<object, object> key = r => ValueOf(r, c);
                    if (ordered == null)
                        ordered = c.SortOrder == ColumnSortOrder.Ascending ? rows.OrderBy(key, ValueComparer.Instance) : rows.OrderByDescending(key, ValueComparer.Instance);
                    else
                        ordered = c.SortOrder == ColumnSortOrder.Ascending ? ordered.ThenBy(key, ValueComparer.Instance) : ordered.ThenByDescending(key, ValueComparer.Instance);
                }
                rows = ordered;
            }
            _rows = rows.ToList();
            OnRowsChanged();
            if (GridControl != null)
            {
                GridControl.ShowRows(this);
                int index = focused == null ? -1 : _rows.IndexOf(focused);
                if (index >= 0)
                    GridControl.FocusIndex(index);
            }
            DataSourceChanged?.Invoke(this, EventArgs.Empty);
        }

        protected virtual void OnRowsChanged() { }

        private object ValueOf(object row, GridColumn column)
        {
            if (column.UnboundType != UnboundColumnType.Bound)
            {
                CustomColumnDataEventArgs e = new CustomColumnDataEventArgs(column, _source.IndexOf(row), row, null, true);
                CustomUnboundColumnData?.Invoke(this, e);
                return e.Value;
            }
            return ListHelper.GetValue(row, column.FieldName);
        }

        /// <summary>Reads filters of the form [Field] = value (or &lt;&gt;), joined by And.</summary>
        private List<Func<object, bool>> ParseFilter(string filter)
        {
            List<Func<object, bool>> tests = new List<Func<object, bool>>();
            foreach (string part in Regex.Split(filter, @"\s+and\s+", RegexOptions.IgnoreCase))
            {
                // Only terms of the form [Field] = value, <> value or != value, joined by And, are
                // understood. Any other term is skipped without error, so it filters nothing.
                // DevExpress parses its full criteria language, including Or, comparison operators
                // and functions.
                Match match = Regex.Match(part.Trim().Trim('(', ')'), @"^\[(?<field>[^\]]+)\]\s*(?<op>=|<>|!=)\s*(?<value>.+)$");
                if (!match.Success)
                    continue;
                string field = match.Groups["field"].Value;
                bool negate = match.Groups["op"].Value != "=";
                string text = match.Groups["value"].Value.Trim();
                GridColumn column = Columns.ColumnByFieldName(field);
                tests.Add(r =>
                {
                    object value = column != null ? ValueOf(r, column) : ListHelper.GetValue(r, field);
                    bool equal = ValueMatches(value, text);
                    return negate ? !equal : equal;
                });
            }
            return tests;
        }

        private static bool ValueMatches(object value, string text)
        {
            if (text.StartsWith("'") && text.EndsWith("'") && text.Length >= 2)
                return string.Equals(Convert.ToString(value), text.Substring(1, text.Length - 2).Replace("''", "'"), StringComparison.CurrentCultureIgnoreCase);
            if (string.Equals(text, "true", StringComparison.OrdinalIgnoreCase) || string.Equals(text, "false", StringComparison.OrdinalIgnoreCase))
                return value is bool && (bool)value == bool.Parse(text);
            return string.Equals(Convert.ToString(value, System.Globalization.CultureInfo.InvariantCulture), text, StringComparison.CurrentCultureIgnoreCase);
        }

        private bool _initializing;

        public override void BeginInit() { _initializing = true; }

        public override void EndInit()
        {
            _initializing = false;
            ColumnsChanged();
        }

        /// <summary>
        /// Puts a column at a visible position and renumbers the others behind it (while the
        /// designer initializes the view, positions are taken as given).
        /// </summary>
        internal void MoveVisibleColumn(GridColumn column, int index)
        {
            if (_initializing)
                return;
            List<GridColumn> visible = Columns.Where(c => c.Visible && c != column).OrderBy(c => c.VisibleIndex).ThenBy(c => Columns.IndexOf(c)).ToList();
            visible.Insert(Math.Min(index, visible.Count), column);
            for (int i = 0; i < visible.Count; i++)
                visible[i].SetVisibleIndex(i);
        }

        internal void ColumnsChanged()
        {
            if (_initializing)
                return;
            if (GridControl != null)
                GridControl.ShowRows(this);
        }

        internal void InvalidateRows()
        {
            if (GridControl != null)
                GridControl.InvalidateGrid();
        }

        private class ValueComparer : IComparer<object>
        {
            public static readonly ValueComparer Instance = new ValueComparer();

            public int Compare(object x, object y)
            {
                if (x == null) return y == null ? 0 : -1;
                if (y == null) return 1;
                IComparable comparable = x as IComparable;
                if (comparable != null && x.GetType() == y.GetType())
                    return comparable.CompareTo(y);
                return string.Compare(x.ToString(), y.ToString(), StringComparison.CurrentCulture);
            }
        }
    }
}

namespace DevExpress.XtraGrid.Views.Grid
{
    using DevExpress.XtraGrid.Views.Base;

    public enum GridMultiSelectMode { RowSelect, CellSelect, CheckBoxRowSelect }
    public enum DrawFocusRectStyle { None, CellFocus, RowFocus, RowFullFocus }
    public enum ScrollVisibility { Never, Always, Auto }
    public enum NewItemRowPosition { None, Top, Bottom }
    public enum GridMenuType { User, Summary, Column, Group, Row }
    public enum ShowFilterPanelMode { Default, ShowAlways, Never }

    public partial class GridOptionsBehavior
    {
        public bool Editable { get; set; } = true;
        public bool ReadOnly { get; set; }
        public bool AllowIncrementalSearch { get; set; }
        public bool AutoPopulateColumns { get; set; } = true;
        public bool AutoExpandAllGroups { get; set; }
        public bool KeepFocusedRowOnUpdate { get; set; } = true;
        public bool FocusLeaveOnTab { get; set; }
        public bool SmartVertScrollBar { get; set; } = true;
    }

    public partial class GridOptionsView
    {
        public bool ShowGroupPanel { get; set; } = true;
        public bool ShowIndicator { get; set; } = true;
        public bool ShowColumnHeaders { get; set; } = true;
        public bool ShowFooter { get; set; }
        public bool ShowDetailButtons { get; set; } = true;
        public bool ShowGroupExpandCollapseButtons { get; set; } = true;
        public bool ShowAutoFilterRow { get; set; }
        public bool ColumnAutoWidth { get; set; } = true;
        public bool EnableAppearanceEvenRow { get; set; }
        public bool EnableAppearanceOddRow { get; set; }
        public bool RowAutoHeight { get; set; }
        public DefaultBoolean ShowHorizontalLines { get; set; } = DefaultBoolean.Default;
        public DefaultBoolean ShowVerticalLines { get; set; } = DefaultBoolean.Default;
        public NewItemRowPosition NewItemRowPosition { get; set; }
        public ShowFilterPanelMode ShowFilterPanelMode { get; set; }
        public bool ShowGroupedColumns { get; set; }
    }

    public partial class GridOptionsSelection
    {
        public bool MultiSelect { get; set; }
        public GridMultiSelectMode MultiSelectMode { get; set; }
        public bool EnableAppearanceFocusedCell { get; set; } = true;
        public bool EnableAppearanceFocusedRow { get; set; } = true;
        public bool EnableAppearanceHideSelection { get; set; } = true;
        public bool UseIndicatorForSelection { get; set; } = true;
        public DefaultBoolean ShowCheckBoxSelectorInPrintExport { get; set; }
        public DefaultBoolean ShowCheckBoxSelectorInColumnHeader { get; set; }
        public bool InvertSelection { get; set; }
        public int CheckBoxSelectorColumnWidth { get; set; } = 24;
    }

    public partial class GridOptionsPrint
    {
        public bool PrintSelectedRowsOnly { get; set; }
        public bool PrintHeader { get; set; } = true;
        public bool PrintFooter { get; set; } = true;
        public bool PrintHorzLines { get; set; } = true;
        public bool PrintVertLines { get; set; } = true;
        public bool AutoWidth { get; set; } = true;
        public bool ExpandAllDetails { get; set; }
        public bool PrintDetails { get; set; }
        public bool EnableAppearanceEvenRow { get; set; }
        public bool EnableAppearanceOddRow { get; set; }
        public bool UsePrintStyles { get; set; } = true;
        public bool PrintGroupFooter { get; set; } = true;
        public bool PrintFilterInfo { get; set; }
    }

    public partial class GridOptionsFilter
    {
        public bool AllowFilterEditor { get; set; } = true;
        public bool AllowColumnMRUFilterList { get; set; } = true;
        public bool AllowMRUFilterList { get; set; } = true;
        public bool AllowFilterIncrementalSearch { get; set; } = true;
        public DefaultBoolean ShowAllTableValuesInFilterPopup { get; set; }
    }

    public partial class GridOptionsCustomization
    {
        public bool AllowFilter { get; set; } = true;
        public bool AllowGroup { get; set; } = true;
        public bool AllowSort { get; set; } = true;
        public bool AllowColumnMoving { get; set; } = true;
        public bool AllowColumnResizing { get; set; } = true;
        public bool AllowQuickHideColumns { get; set; } = true;
        public bool AllowRowSizing { get; set; }
    }

    public partial class GridOptionsMenu
    {
        public bool EnableColumnMenu { get; set; } = true;
        public bool EnableGroupPanelMenu { get; set; } = true;
        public bool EnableFooterMenu { get; set; } = true;
        public bool ShowAutoFilterRowItem { get; set; } = true;
        public bool ShowGroupSortSummaryItems { get; set; } = true;
    }

    public partial class OptionsColumnLayout
    {
        public bool RemoveOldColumns { get; set; } = true;
        public bool AddNewColumns { get; set; } = true;
        public bool StoreAppearance { get; set; }
        public bool StoreLayout { get; set; } = true;
    }

    public partial class GridOptionsLayout
    {
        public OptionsColumnLayout Columns { get; } = new OptionsColumnLayout();
        public bool StoreAllOptions { get; set; }
        public bool StoreAppearance { get; set; }
        public bool StoreDataSettings { get; set; } = true;
        public bool StoreVisualOptions { get; set; } = true;
    }

    public partial class GridOptionsFind
    {
        public bool AlwaysVisible { get; set; }
        public bool AllowFindPanel { get; set; } = true;
        public bool ShowCloseButton { get; set; } = true;
        public bool ShowFindButton { get; set; } = true;
        public bool ShowClearButton { get; set; } = true;
        public int FindDelay { get; set; } = 1000;
        public string FindNullPrompt { get; set; }
    }

    public partial class GridViewAppearances
    {
        public AppearanceObject Row { get; } = new AppearanceObject();
        public AppearanceObject OddRow { get; } = new AppearanceObject();
        public AppearanceObject EvenRow { get; } = new AppearanceObject();
        public AppearanceObject FocusedRow { get; } = new AppearanceObject();
        public AppearanceObject FocusedCell { get; } = new AppearanceObject();
        public AppearanceObject SelectedRow { get; } = new AppearanceObject();
        public AppearanceObject HideSelectionRow { get; } = new AppearanceObject();
        public AppearanceObject HeaderPanel { get; } = new AppearanceObject();
        public AppearanceObject GroupRow { get; } = new AppearanceObject();
        public AppearanceObject GroupPanel { get; } = new AppearanceObject();
        public AppearanceObject FooterPanel { get; } = new AppearanceObject();
        public AppearanceObject Empty { get; } = new AppearanceObject();
        public AppearanceObject HorzLine { get; } = new AppearanceObject();
        public AppearanceObject VertLine { get; } = new AppearanceObject();
        public AppearanceObject Preview { get; } = new AppearanceObject();
        public AppearanceObject TopNewRow { get; } = new AppearanceObject();
        public AppearanceObject ViewCaption { get; } = new AppearanceObject();
    }

    public class RowCellStyleEventArgs : EventArgs
    {
        public RowCellStyleEventArgs(int rowHandle, GridColumn column, AppearanceObject appearance)
        {
            RowHandle = rowHandle;
            Column = column;
            Appearance = appearance;
        }

        public int RowHandle { get; private set; }
        public GridColumn Column { get; private set; }
        public AppearanceObject Appearance { get; private set; }
        public object CellValue { get; internal set; }
    }

    public delegate void RowCellStyleEventHandler(object sender, RowCellStyleEventArgs e);

    public class RowStyleEventArgs : EventArgs
    {
        public RowStyleEventArgs(int rowHandle, AppearanceObject appearance)
        {
            RowHandle = rowHandle;
            Appearance = appearance;
        }

        public int RowHandle { get; private set; }
        public AppearanceObject Appearance { get; private set; }
        public bool HighPriority { get; set; }
    }

    public delegate void RowStyleEventHandler(object sender, RowStyleEventArgs e);

    public partial class GridViewMenu : DXPopupMenu
    {
        public GridViewMenu(GridView view)
        {
            View = view;
        }

        public GridView View { get; private set; }
    }

    public class PopupMenuShowingEventArgs : EventArgs
    {
        public PopupMenuShowingEventArgs(GridMenuType menuType, GridViewMenu menu, GridHitInfo hitInfo, Point point)
        {
            MenuType = menuType;
            Menu = menu;
            HitInfo = hitInfo;
            Point = point;
        }

        public GridMenuType MenuType { get; private set; }
        public GridViewMenu Menu { get; set; }
        public GridHitInfo HitInfo { get; private set; }
        public Point Point { get; private set; }
        public bool Allow { get; set; } = true;
    }

    public delegate void PopupMenuShowingEventHandler(object sender, PopupMenuShowingEventArgs e);

    public class RowClickEventArgs : MouseEventArgs
    {
        public RowClickEventArgs(MouseEventArgs e, int rowHandle) : base(e.Button, e.Clicks, e.X, e.Y, e.Delta)
        {
            RowHandle = rowHandle;
        }

        public int RowHandle { get; private set; }
        public bool Handled { get; set; }
    }

    public delegate void RowClickEventHandler(object sender, RowClickEventArgs e);

    public class RowCellClickEventArgs : MouseEventArgs
    {
        public RowCellClickEventArgs(MouseEventArgs e, int rowHandle, GridColumn column) : base(e.Button, e.Clicks, e.X, e.Y, e.Delta)
        {
            RowHandle = rowHandle;
            Column = column;
        }

        public int RowHandle { get; private set; }
        public GridColumn Column { get; private set; }
        public bool Handled { get; set; }
    }

    public delegate void RowCellClickEventHandler(object sender, RowCellClickEventArgs e);

    /// <summary>The table view: selection, hit testing, the find panel and the style events.</summary>
    public partial class GridView : ColumnView
    {
        private readonly List<object> _selected = new List<object>();

        public GridView()
        {
            OptionsBehavior = new GridOptionsBehavior();
            OptionsView = new GridOptionsView();
            OptionsSelection = new GridOptionsSelection();
            OptionsPrint = new GridOptionsPrint();
            OptionsFilter = new GridOptionsFilter();
            OptionsCustomization = new GridOptionsCustomization();
            OptionsMenu = new GridOptionsMenu();
            OptionsLayout = new GridOptionsLayout();
            OptionsFind = new GridOptionsFind();
            Appearance = new GridViewAppearances();
            AppearancePrint = new GridViewAppearances();
        }

        public GridView(GridControl gridControl) : this()
        {
            GridControl = gridControl;
        }

        public GridOptionsBehavior OptionsBehavior { get; private set; }
        public GridOptionsView OptionsView { get; private set; }
        public GridOptionsSelection OptionsSelection { get; private set; }
        public GridOptionsPrint OptionsPrint { get; private set; }
        public GridOptionsFilter OptionsFilter { get; private set; }
        public GridOptionsCustomization OptionsCustomization { get; private set; }
        public GridOptionsMenu OptionsMenu { get; private set; }
        public GridOptionsLayout OptionsLayout { get; private set; }
        public GridOptionsFind OptionsFind { get; private set; }
        public GridViewAppearances Appearance { get; private set; }
        public GridViewAppearances AppearancePrint { get; private set; }
        public DrawFocusRectStyle FocusRectStyle { get; set; }
        public ScrollVisibility HorzScrollVisibility { get; set; }
        public ScrollVisibility VertScrollVisibility { get; set; }
        public int RowHeight { get; set; } = -1;
        /// <summary>Setting it groups by the first sort columns (as many as given) and ungroups the rest.</summary>
        public int GroupCount
        {
            get { return Columns.Count(c => c.GroupIndex >= 0); }
            set
            {
                for (int i = 0; i < SortInfo.Count; i++)
                    SortInfo[i].Column.GroupIndex = i < value ? i : -1;
            }
        }
        public string ViewCaption { get; set; }

        public event RowCellStyleEventHandler RowCellStyle;
        public event RowStyleEventHandler RowStyle;
        public event PopupMenuShowingEventHandler PopupMenuShowing;
        public event EventHandler DoubleClick;
        public event EventHandler Click;
        public event RowClickEventHandler RowClick;
        public event RowCellClickEventHandler RowCellClick;
        public event KeyEventHandler KeyDown;
        public event MouseEventHandler MouseDown;
        public event MouseEventHandler MouseUp;
        public event EventHandler SelectionChanged;
        public event DevExpress.XtraGrid.Views.Base.RowObjectCustomDrawEventHandler CustomDrawFooter;
        public event EventHandler Layout;

        /// <summary>Whether rows are chosen with a check box column (the selection is the checked rows).</summary>
        internal bool CheckBoxSelection
        {
            get { return OptionsSelection.MultiSelect && OptionsSelection.MultiSelectMode == GridMultiSelectMode.CheckBoxRowSelect; }
        }

        internal bool IsItemSelected(object row) { return _selected.Contains(row); }

        public int SelectedRowsCount { get { return GetSelectedRows().Length; } }

        /// <summary>The handles of the selected rows; without multi-select, the focused row.</summary>
        public int[] GetSelectedRows()
        {
            if (!OptionsSelection.MultiSelect)
                return IsValidRowHandle(FocusedRowHandle) ? new[] { FocusedRowHandle } : new int[0];
            return Enumerable.Range(0, RowCount).Where(i => _selected.Contains(Rows[i])).ToArray();
        }

        public bool IsRowSelected(int rowHandle)
        {
            if (!OptionsSelection.MultiSelect)
                return rowHandle == FocusedRowHandle && IsValidRowHandle(rowHandle);
            object row = GetRow(rowHandle);
            return row != null && _selected.Contains(row);
        }

        public void SelectRow(int rowHandle)
        {
            object row = GetRow(rowHandle);
            if (row == null)
                return;
            if (!OptionsSelection.MultiSelect)
            {
                FocusedRowHandle = rowHandle;
                return;
            }
            if (!_selected.Contains(row))
            {
                _selected.Add(row);
                SelectionUpdated();
            }
        }

        public void UnselectRow(int rowHandle)
        {
            object row = GetRow(rowHandle);
            if (row != null && _selected.Remove(row))
                SelectionUpdated();
        }

        public void SelectRange(int startRowHandle, int endRowHandle)
        {
            for (int i = Math.Min(startRowHandle, endRowHandle); i <= Math.Max(startRowHandle, endRowHandle); i++)
            {
                object row = GetRow(i);
                if (row != null && !_selected.Contains(row)) _selected.Add(row);
            }
            SelectionUpdated();
        }

        public void SelectAll()
        {
            _selected.Clear();
            _selected.AddRange(Rows);
            SelectionUpdated();
        }

        public void ClearSelection()
        {
            _selected.Clear();
            SelectionUpdated();
        }

        public void InvertRowSelection(int rowHandle)
        {
            if (IsRowSelected(rowHandle)) UnselectRow(rowHandle); else SelectRow(rowHandle);
        }

        /// <summary>Called by the grid control when the user selected rows in the table.</summary>
        internal void SetSelectionFromGrid(IEnumerable<int> rowHandles)
        {
            if (!OptionsSelection.MultiSelect || CheckBoxSelection)
                return;
            _selected.Clear();
            _selected.AddRange(rowHandles.Select(GetRow).Where(r => r != null));
            SelectionChanged?.Invoke(this, EventArgs.Empty);
        }

        private void SelectionUpdated()
        {
            if (GridControl != null)
                GridControl.ShowSelection(this);
            SelectionChanged?.Invoke(this, EventArgs.Empty);
        }

        protected override void OnRowsChanged()
        {
            _selected.RemoveAll(r => !Rows.Contains(r));
        }

        public override bool IsEditing { get { return GridControl != null && GridControl.IsEditingCell(); } }

        public override bool PostEditor()
        {
            if (GridControl != null) GridControl.CommitEdit();
            return true;
        }

        public override void CloseEditor() { PostEditor(); }

        public GridHitInfo CalcHitInfo(int x, int y) { return CalcHitInfo(new Point(x, y)); }

        public GridHitInfo CalcHitInfo(Point point)
        {
            return GridControl == null ? new GridHitInfo() : GridControl.HitTest(this, point);
        }

        public void ShowFindPanel()
        {
            if (GridControl != null) GridControl.ShowFindPanel(true);
        }

        public void HideFindPanel()
        {
            if (GridControl != null) GridControl.ShowFindPanel(false);
            FindFilterText = string.Empty;
        }

        public bool IsFindPanelVisible { get { return GridControl != null && GridControl.FindPanelVisible; } }

        /// <summary>
        /// ExpandAllGroups and CollapseAllGroups are empty in this stub, which builds no group
        /// rows. In DevExpress they expand or collapse every group row.
        /// </summary>
        public void ExpandAllGroups() { }
        public void CollapseAllGroups() { }
        public void BestFitColumns() { if (GridControl != null) GridControl.BestFit(); }
        public void ClearSorting() { foreach (GridColumn c in Columns) c.SortOrder = ColumnSortOrder.None; SortInfo.Clear(); }
        /// <summary>
        /// ShowCustomization is empty in this stub. DevExpress opens the Customization Form, where
        /// hidden columns can be dragged back into the view.
        /// </summary>
        public void ShowCustomization() { }
        public void PopulateColumns() { if (GridControl != null) GridControl.PopulateColumns(this); }
        public void ClearGrouping() { foreach (GridColumn c in Columns) c.GroupIndex = -1; }
        /// <summary>
        /// This stub moves focus to the row. DevExpress only scrolls the row into view and leaves
        /// focus where it was.
        /// </summary>
        public void MakeRowVisible(int rowHandle) { FocusedRowHandle = rowHandle; }
        public void RefreshRow(int rowHandle) { InvalidateRows(); }
        public void InvalidateRow(int rowHandle) { InvalidateRows(); }
        public void DeleteRow(int rowHandle)
        {
            object row = GetRow(rowHandle);
            // This stub removes the row only when DataSource is an IList or a BindingSource. With
            // any other source, such as a DataTable, nothing is deleted. DevExpress deletes
            // through its data controller, which for a DataTable removes the underlying DataRow.
            System.Collections.IList list = GridControl == null ? null : (GridControl.DataSource as System.Collections.IList ?? GridControl.DataSource as BindingSource);
            if (row != null && list != null) { list.Remove(row); RefreshData(); }
        }

        public void DeleteSelectedRows()
        {
            foreach (int handle in GetSelectedRows().OrderByDescending(h => h))
                DeleteRow(handle);
        }

        internal void RaiseRowCellStyle(RowCellStyleEventArgs e) { RowCellStyle?.Invoke(this, e); }
        internal void RaiseRowStyle(RowStyleEventArgs e) { RowStyle?.Invoke(this, e); }
        internal bool HasStyleHandlers { get { return RowCellStyle != null || RowStyle != null; } }
        internal void RaisePopupMenuShowing(PopupMenuShowingEventArgs e) { PopupMenuShowing?.Invoke(this, e); }
        internal void RaiseDoubleClick(EventArgs e) { DoubleClick?.Invoke(this, e); }
        internal void RaiseClick(EventArgs e) { Click?.Invoke(this, e); }
        internal void RaiseRowClick(RowClickEventArgs e) { RowClick?.Invoke(this, e); }
        internal void RaiseRowCellClick(RowCellClickEventArgs e) { RowCellClick?.Invoke(this, e); }
        internal void RaiseKeyDown(KeyEventArgs e) { KeyDown?.Invoke(this, e); }
        internal void RaiseMouseDown(MouseEventArgs e) { MouseDown?.Invoke(this, e); }
        internal void RaiseMouseUp(MouseEventArgs e) { MouseUp?.Invoke(this, e); }
    }
}

namespace DevExpress.XtraGrid.Views.Grid.ViewInfo
{
    public enum GridHitTest { None, Row, RowCell, Column, ColumnEdge, RowIndicator, EmptyRow, CheckBoxSelector, GroupPanel, Footer }

    public partial class GridHitInfo
    {
        public int RowHandle { get; internal set; } = GridControl.InvalidRowHandle;
        public GridColumn Column { get; internal set; }
        public GridHitTest HitTest { get; internal set; }
        public bool InRow { get { return HitTest == GridHitTest.Row || HitTest == GridHitTest.RowCell || HitTest == GridHitTest.RowIndicator || HitTest == GridHitTest.CheckBoxSelector; } }
        public bool InRowCell { get { return HitTest == GridHitTest.RowCell; } }
        public bool InColumn { get { return HitTest == GridHitTest.Column; } }
        public bool InColumnPanel { get { return HitTest == GridHitTest.Column; } }
        public bool InDataRow { get { return InRow && RowHandle >= 0; } }
        /// <summary>
        /// InGroupRow, InGroupPanel and InFooter always give false in this stub, whatever HitTest
        /// holds, even GroupPanel or Footer. DevExpress sets them when the point falls on a group
        /// row, the group panel or the footer.
        /// </summary>
        public bool InGroupRow { get { return false; } }
        public bool InGroupPanel { get { return false; } }
        public bool InFooter { get { return false; } }
        public bool IsValid { get { return HitTest != GridHitTest.None; } }
        public Point HitPoint { get; internal set; }
    }
}
