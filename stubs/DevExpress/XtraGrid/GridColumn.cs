// Stand-in for DevExpress: grid columns (DevExpress.XtraGrid.Columns).
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Base;

namespace DevExpress.XtraGrid.Columns
{
    public enum ColumnFilterMode { Value, DisplayText }

    public partial class OptionsColumn
    {
        public bool AllowEdit { get; set; } = true;
        public bool ReadOnly { get; set; }
        public bool AllowFocus { get; set; } = true;
        public DevExpress.Utils.DefaultBoolean AllowSort { get; set; } = DevExpress.Utils.DefaultBoolean.Default;
        public bool AllowGroup { get; set; } = true;
        public bool AllowMove { get; set; } = true;
        public bool AllowSize { get; set; } = true;
        public bool ShowCaption { get; set; } = true;
        public bool FixedWidth { get; set; }
        public bool ShowInCustomizationForm { get; set; } = true;
    }

    public partial class GridColumn : Component
    {
        private bool _visible;
        private int _visibleIndex = -1;
        private string _caption = string.Empty;
        private int _width = 75;

        public GridColumn()
        {
            OptionsColumn = new OptionsColumn();
            DisplayFormat = new FormatInfo();
            AppearanceCell = new AppearanceObject();
            AppearanceHeader = new AppearanceObject();
        }

        public ColumnView View { get; internal set; }
        public string Name { get; set; }
        public string FieldName { get; set; } = string.Empty;
        public OptionsColumn OptionsColumn { get; private set; }
        public FormatInfo DisplayFormat { get; private set; }
        public AppearanceObject AppearanceCell { get; private set; }
        public AppearanceObject AppearanceHeader { get; private set; }
        public RepositoryItem ColumnEdit { get; set; }
        public ColumnSortOrder SortOrder { get; set; }
        public int SortIndex { get; set; } = -1;
        public int GroupIndex { get; set; } = -1;
        public UnboundColumnType UnboundType { get; set; }
        public string UnboundExpression { get; set; }
        public ColumnFilterMode FilterMode { get; set; }
        public int MinWidth { get; set; }
        public int MaxWidth { get; set; }
        public object Tag { get; set; }
        public string ToolTip { get; set; }
        public int AbsoluteIndex { get { return View == null ? -1 : View.Columns.IndexOf(this); } }

        public string Caption
        {
            get { return _caption; }
            set { _caption = value ?? string.Empty; Changed(); }
        }

        /// <summary>The header text: the caption, or the field name split into words.</summary>
        public string GetCaption()
        {
            if (!string.IsNullOrEmpty(_caption))
                return _caption;
            return System.Text.RegularExpressions.Regex.Replace(FieldName ?? string.Empty, "(?<=[a-z])(?=[A-Z])", " ");
        }

        public bool Visible
        {
            get { return _visible; }
            set
            {
                if (_visible == value)
                    return;
                _visible = value;
                if (value && _visibleIndex < 0 && View != null)
                    _visibleIndex = View.VisibleColumns.Count;
                if (!value)
                    _visibleIndex = -1;
                Changed();
            }
        }

        public int VisibleIndex
        {
            get { return _visible ? _visibleIndex : -1; }
            set
            {
                _visibleIndex = value;
                _visible = value >= 0;
                if (View != null && value >= 0)
                    View.MoveVisibleColumn(this, value);
                Changed();
            }
        }

        public int Width { get { return _width; } set { _width = value; Changed(); } }

        /// <summary>
        /// This stub's BestFit does nothing, while in DevExpress it resizes the column to fit its
        /// contents.
        /// </summary>
        public void BestFit() { }

        internal void SetVisibleIndex(int index) { _visibleIndex = index; }

        private void Changed()
        {
            if (View != null)
                View.ColumnsChanged();
        }
    }

    public partial class GridColumnCollection : IEnumerable<GridColumn>
    {
        private readonly List<GridColumn> _columns = new List<GridColumn>();
        private readonly ColumnView _view;

        internal GridColumnCollection(ColumnView view)
        {
            _view = view;
        }

        public int Count { get { return _columns.Count; } }
        public GridColumn this[int index] { get { return _columns[index]; } }

        /// <summary>The column with this field name (or, failing that, this name); null when none.</summary>
        public GridColumn this[string fieldName]
        {
            get { return ColumnByFieldName(fieldName) ?? _columns.FirstOrDefault(c => c.Name == fieldName); }
        }

        public GridColumn ColumnByFieldName(string fieldName)
        {
            return _columns.FirstOrDefault(c => c.FieldName == fieldName);
        }

        public GridColumn ColumnByName(string name)
        {
            return _columns.FirstOrDefault(c => c.Name == name);
        }

        public void Add(GridColumn column)
        {
            column.View = _view;
            _columns.Add(column);
            _view.ColumnsChanged();
        }

        public GridColumn AddField(string fieldName)
        {
            GridColumn column = new GridColumn { FieldName = fieldName, Name = "col" + fieldName };
            Add(column);
            return column;
        }

        public GridColumn AddVisible(string fieldName)
        {
            GridColumn column = AddField(fieldName);
            column.Visible = true;
            return column;
        }

        public GridColumn AddVisible(string fieldName, string caption)
        {
            GridColumn column = AddVisible(fieldName);
            column.Caption = caption;
            return column;
        }

        public void AddRange(GridColumn[] columns)
        {
            foreach (GridColumn column in columns)
            {
                column.View = _view;
                _columns.Add(column);
            }
            _view.ColumnsChanged();
        }

        public void Insert(int index, GridColumn column)
        {
            column.View = _view;
            _columns.Insert(index, column);
            _view.ColumnsChanged();
        }

        public void Remove(GridColumn column)
        {
            _columns.Remove(column);
            _view.ColumnsChanged();
        }

        public void Clear()
        {
            _columns.Clear();
            _view.ColumnsChanged();
        }

        public int IndexOf(GridColumn column) { return _columns.IndexOf(column); }

        public IEnumerator<GridColumn> GetEnumerator() { return _columns.ToList().GetEnumerator(); }
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }

    public partial class GridColumnSortInfo
    {
        public GridColumnSortInfo(GridColumn column, ColumnSortOrder sortOrder)
        {
            Column = column;
            SortOrder = sortOrder;
        }

        public GridColumn Column { get; private set; }
        public ColumnSortOrder SortOrder { get; private set; }
    }

    public partial class GridColumnSortInfoCollection : List<GridColumnSortInfo>
    {
        private readonly ColumnView _view;

        internal GridColumnSortInfoCollection(ColumnView view)
        {
            _view = view;
        }

        public void AddRange(GridColumnSortInfo[] infos)
        {
            base.AddRange(infos);
            foreach (GridColumnSortInfo info in infos)
                info.Column.SortOrder = info.SortOrder;
            _view.RefreshData();
        }

        public new void Clear()
        {
            base.Clear();
            _view.RefreshData();
        }

        public void ClearAndAddRange(GridColumnSortInfo[] infos)
        {
            base.Clear();
            AddRange(infos);
        }
    }

    public class GridColumnReadOnlyCollection : List<GridColumn>
    {
        public GridColumnReadOnlyCollection(IEnumerable<GridColumn> columns) : base(columns) { }
    }
}
