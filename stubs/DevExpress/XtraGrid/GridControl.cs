// Stand-in for DevExpress: GridControl, a Windows Forms DataGridView (in virtual mode) that shows its MainView's rows,
// with a find panel, and that prints and exports them as a plain table.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

namespace DevExpress.XtraGrid
{
    public partial class ViewCollection : List<BaseView>
    {
        private readonly GridControl _owner;

        internal ViewCollection(GridControl owner)
        {
            _owner = owner;
        }

        public void AddRange(BaseView[] views)
        {
            foreach (BaseView view in views)
            {
                if (!Contains(view)) Add(view);
                view.GridControl = _owner;
            }
        }
    }

    public partial class GridControl : UserControl, ISupportInitialize
    {
        public const int InvalidRowHandle = int.MinValue;
        public const int NewItemRowHandle = int.MinValue + 1;
        public const int AutoFilterRowHandle = int.MinValue + 2;

        private const string SelectorColumnName = "__checkSelector";

        private readonly DataGridView _grid;
        private readonly Panel _findPanel;
        private readonly TextBox _findBox;
        private object _dataSource;
        private BaseView _mainView;
        private bool _initializing;
        private bool _showing;
        private int _lastFocused = InvalidRowHandle;
        private BindingSource _watched;

        public GridControl()
        {
            ViewCollection = new ViewCollection(this);
            RepositoryItems = new RepositoryItemCollection();
            _grid = new RepaintingDataGridView
            {
                Dock = DockStyle.Fill,
                VirtualMode = true,
                AutoGenerateColumns = false,
                AllowUserToAddRows = false,
                AllowUserToDeleteRows = false,
                AllowUserToResizeRows = false,
                SelectionMode = DataGridViewSelectionMode.FullRowSelect,
                BackgroundColor = SystemColors.Window,
                BorderStyle = System.Windows.Forms.BorderStyle.None,
                RowHeadersWidth = 24,
                EditMode = DataGridViewEditMode.EditOnEnter
            };
            _grid.CellValueNeeded += Grid_CellValueNeeded;
            _grid.CellValuePushed += Grid_CellValuePushed;
            _grid.CellFormatting += Grid_CellFormatting;
            _grid.CurrentCellChanged += (s, e) => FocusChanged();
            _grid.SelectionChanged += (s, e) => { if (!_showing && View != null) View.SetSelectionFromGrid(_grid.SelectedRows.Cast<DataGridViewRow>().Select(r => r.Index)); };
            _grid.CellContentClick += Grid_CellContentClick;
            _grid.CellMouseClick += Grid_CellMouseClick;
            // A double-click's second click raises RowClick too, as in DevExpress; on its press, since the
            // grid's DoubleClick that follows may change the rows under the mouse.
            _grid.CellMouseDown += (s, e) => { if (e.Clicks == 2) Grid_CellMouseClick(s, e); };
            _grid.MouseClick += (s, e) => OnMouseClick(e);
            _grid.MouseDown += (s, e) => { OnMouseDown(e); View?.RaiseMouseDown(e); };
            _grid.MouseUp += Grid_MouseUp;
            _grid.DoubleClick += (s, e) => { OnDoubleClick(e); View?.RaiseDoubleClick(e); };
            _grid.Click += (s, e) => { OnClick(e); View?.RaiseClick(e); };
            _grid.KeyDown += (s, e) => { OnKeyDown(e); View?.RaiseKeyDown(e); };
            _grid.DataError += (s, e) => e.ThrowException = false;
            _findBox = new TextBox { Dock = DockStyle.Fill };
            _findBox.TextChanged += (s, e) => { if (View != null) View.FindFilterText = _findBox.Text; };
            Button close = new Button { Text = "x", Dock = DockStyle.Right, Width = 24, FlatStyle = FlatStyle.Flat };
            close.Click += (s, e) => { if (View != null) View.HideFindPanel(); };
            _findPanel = new Panel { Dock = DockStyle.Top, Height = 24, Visible = false, Padding = new Padding(2) };
            _findPanel.Controls.Add(_findBox);
            _findPanel.Controls.Add(close);
            Controls.Add(_grid);
            Controls.Add(_findPanel);
            Size = new Size(400, 200);
        }

        public ViewCollection ViewCollection { get; private set; }
        public RepositoryItemCollection RepositoryItems { get; private set; }
        public string DataMember { get; set; }
        /// <summary>
        /// This stub only stores the value and shows no navigator, while DevExpress shows its
        /// embedded data navigator at the grid's bottom when this is true.
        /// </summary>
        public bool UseEmbeddedNavigator { get; set; }
        public DevExpress.LookAndFeel.UserLookAndFeel LookAndFeel { get; } = new DevExpress.LookAndFeel.UserLookAndFeel();
        public bool ShowOnlyPredefinedDetails { get; set; }

        /// <summary>The table that shows the rows.</summary>
        [Browsable(false)]
        public DataGridView Table { get { return _grid; } }

        /// <summary>
        /// Mono's grid throws while painting a cell of a column that a refresh has just taken away;
        /// that paint is dropped and the next one shows the new columns.
        /// </summary>
        private class RepaintingDataGridView : DataGridView
        {
            protected override void OnPaint(PaintEventArgs e)
            {
                try
                {
                    base.OnPaint(e);
                }
                catch (InvalidOperationException)
                {
                    Invalidate();
                }
            }
        }

        public BaseView MainView
        {
            get { return _mainView; }
            set
            {
                _mainView = value;
                if (value != null)
                {
                    if (!ViewCollection.Contains(value)) ViewCollection.Add(value);
                    if (value.GridControl != this) value.GridControl = this;
                }
                RefreshDataSource();
            }
        }

        public BaseView DefaultView { get { return _mainView; } }
        /// <summary>
        /// Setting FocusedView in this stub replaces MainView. In DevExpress it moves focus to that
        /// view and leaves MainView as it was.
        /// </summary>
        public BaseView FocusedView { get { return _mainView; } set { MainView = value; } }

        private GridView View { get { return _mainView as GridView; } }

        public object DataSource
        {
            get { return _dataSource; }
            set
            {
                if (_watched != null) _watched.ListChanged -= Watched_ListChanged;
                _dataSource = value;
                _watched = value as BindingSource;
                if (_watched != null) _watched.ListChanged += Watched_ListChanged;
                RefreshDataSource();
            }
        }

        private void Watched_ListChanged(object sender, ListChangedEventArgs e)
        {
            if (e.ListChangedType != ListChangedType.ItemChanged)
                RefreshDataSource();
            else
                InvalidateGrid();
        }

        internal object ResolvedDataSource()
        {
            if (_dataSource is System.Data.DataSet && !string.IsNullOrEmpty(DataMember))
                return ((System.Data.DataSet)_dataSource).Tables[DataMember];
            return _dataSource;
        }

        public void BeginInit() { _initializing = true; }

        public void EndInit()
        {
            _initializing = false;
            RefreshDataSource();
        }

        /// <summary>
        /// BeginUpdate here shares the flag of BeginInit and keeps no count. A single EndUpdate
        /// therefore ends any number of BeginUpdate calls and also re-reads the data source.
        /// DevExpress counts nested BeginUpdate calls and only locks repainting.
        /// </summary>
        public void BeginUpdate() { _initializing = true; }
        public void EndUpdate() { EndInit(); }
        public void ForceInitialize() { RefreshDataSource(); }

        /// <summary>Re-reads the rows of the data source into the main view (a default grid view when none is set).</summary>
        public void RefreshDataSource()
        {
            if (_initializing)
                return;
            if (_mainView == null)
            {
                if (_dataSource != null)
                    MainView = new GridView(this);
                return;
            }
            ColumnView view = _mainView as ColumnView;
            if (view != null && view.Columns.Count == 0 && _dataSource != null)
                PopulateColumns(view);
            _mainView.RefreshData();
        }

        /// <summary>One visible column per public property of the rows.</summary>
        internal void PopulateColumns(ColumnView view)
        {
            PropertyDescriptorCollection properties = null;
            ITypedList typed = _dataSource as ITypedList;
            if (typed != null)
                properties = typed.GetItemProperties(null);
            else
            {
                object first = DevExpress.XtraEditors.ListHelper.GetItems(_dataSource).FirstOrDefault();
                if (first != null) properties = TypeDescriptor.GetProperties(first);
            }
            if (properties == null)
                return;
            int index = 0;
            foreach (PropertyDescriptor property in properties)
            {
                if (!property.IsBrowsable || view.Columns.ColumnByFieldName(property.Name) != null)
                    continue;
                GridColumn column = new GridColumn { FieldName = property.Name, Name = "col" + property.Name };
                view.Columns.Add(column);
                column.VisibleIndex = index++;
            }
        }

        internal void ShowRows(ColumnView view)
        {
            if (view != _mainView || _initializing)
                return;
            // A refresh from another thread (a save's update thread, the message service's) is shown
            // on the grid's own thread: under Mono two threads drawing at once break the native heap.
            if (InvokeRequired)
            {
                BeginInvoke(new MethodInvoker(() => ShowRows(view)));
                return;
            }
            GridView grid = view as GridView;
            _showing = true;
            try
            {
                List<GridColumn> columns = view.VisibleColumns.ToList();
                bool selector = grid != null && grid.CheckBoxSelection;
                _grid.CancelEdit();
                _grid.RowCount = 0;
                _grid.Columns.Clear();
                if (selector)
                {
                    _grid.Columns.Add(new DataGridViewCheckBoxColumn { Name = SelectorColumnName, HeaderText = string.Empty, Width = 24, ReadOnly = true, SortMode = DataGridViewColumnSortMode.NotSortable });
                }
                foreach (GridColumn column in columns)
                {
                    bool isBool = column.UnboundType == UnboundColumnType.Boolean || column.ColumnEdit is RepositoryItemCheckEdit || PropertyTypeOf(view, column) == typeof(bool);
                    DataGridViewColumn shown = isBool ? (DataGridViewColumn)new DataGridViewCheckBoxColumn() : new DataGridViewTextBoxColumn();
                    shown.Name = column.Name ?? column.FieldName;
                    shown.HeaderText = column.GetCaption();
                    shown.Tag = column;
                    shown.Width = column.Width;
                    shown.SortMode = DataGridViewColumnSortMode.Programmatic;
                    shown.ReadOnly = grid == null || !grid.OptionsBehavior.Editable || grid.OptionsBehavior.ReadOnly || !column.OptionsColumn.AllowEdit || column.OptionsColumn.ReadOnly;
                    _grid.Columns.Add(shown);
                }
                bool editable = grid != null && grid.OptionsBehavior.Editable && !grid.OptionsBehavior.ReadOnly;
                _grid.ReadOnly = !editable && !selector;
                _grid.AutoSizeColumnsMode = grid == null || grid.OptionsView.ColumnAutoWidth ? DataGridViewAutoSizeColumnsMode.Fill : DataGridViewAutoSizeColumnsMode.None;
                if (selector && _grid.Columns.Count > 0)
                {
                    _grid.Columns[0].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                    _grid.Columns[0].Width = 24;
                }
                _grid.RowHeadersVisible = grid == null || grid.OptionsView.ShowIndicator;
                _grid.ColumnHeadersVisible = grid == null || grid.OptionsView.ShowColumnHeaders;
                _grid.MultiSelect = grid != null && grid.OptionsSelection.MultiSelect && !selector;
                if (grid != null && grid.OptionsView.EnableAppearanceOddRow && !grid.Appearance.OddRow.BackColor.IsEmpty)
                    _grid.AlternatingRowsDefaultCellStyle.BackColor = grid.Appearance.OddRow.BackColor;
                // With every column hidden the grid shows no rows, as DevExpress does (a DataGridView takes no rows without columns).
                _grid.RowCount = _grid.Columns.Count == 0 ? 0 : view.RowCount;
                _grid.ClearSelection();
            }
            finally { _showing = false; }
            ShowSelection(grid);
            FocusChanged();
        }

        private static Type PropertyTypeOf(ColumnView view, GridColumn column)
        {
            object row = view.GetRow(0);
            if (row == null || column.UnboundType != UnboundColumnType.Bound)
                return null;
            PropertyDescriptor property = TypeDescriptor.GetProperties(row).Find(column.FieldName, true);
            return property == null ? null : property.PropertyType;
        }

        internal void ShowSelection(GridView view)
        {
            if (view == null || view != _mainView)
                return;
            if (view.CheckBoxSelection)
            {
                _grid.Invalidate();
                return;
            }
            if (!view.OptionsSelection.MultiSelect)
                return;
            _showing = true;
            try
            {
                foreach (DataGridViewRow row in _grid.Rows)
                    row.Selected = view.IsItemSelected(view.GetRow(row.Index));
            }
            finally { _showing = false; }
        }

        internal void InvalidateGrid()
        {
            _grid.Invalidate();
        }

        internal int FocusedIndex()
        {
            DataGridViewCell cell = _grid.CurrentCell;
            if (cell == null || cell.RowIndex < 0 || _mainView == null || cell.RowIndex >= ((ColumnView)_mainView).RowCount)
                return InvalidRowHandle;
            return cell.RowIndex;
        }

        internal void FocusIndex(int index)
        {
            if (index < 0 || index >= _grid.RowCount || _grid.Columns.Count == 0)
                return;
            int column = _grid.CurrentCell != null ? _grid.CurrentCell.ColumnIndex : _grid.Columns.Count > 1 && _grid.Columns[0].Name == SelectorColumnName ? 1 : 0;
            try { _grid.CurrentCell = _grid.Rows[index].Cells[column]; }
            catch (InvalidOperationException) { }
            FocusChanged();
        }

        /// <summary>Raises FocusedRowChanged and moves a bound BindingSource to the focused row.</summary>
        private void FocusChanged()
        {
            ColumnView view = _mainView as ColumnView;
            if (view == null)
                return;
            int current = FocusedIndex();
            if (current == _lastFocused)
                return;
            int previous = _lastFocused;
            _lastFocused = current;
            if (_watched != null)
            {
                object row = view.GetRow(current);
                int position = row == null ? -1 : _watched.IndexOf(row);
                if (position >= 0 && position != _watched.Position && _watched.Position < _watched.Count)
                    _watched.Position = position;
            }
            view.RaiseFocusedRowChanged(previous, current);
        }

        private GridColumn ColumnAt(int index)
        {
            return index >= 0 && index < _grid.Columns.Count ? _grid.Columns[index].Tag as GridColumn : null;
        }

        private void Grid_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            ColumnView view = _mainView as ColumnView;
            if (view == null)
                return;
            if (_grid.Columns[e.ColumnIndex].Name == SelectorColumnName)
            {
                e.Value = View != null && View.IsRowSelected(e.RowIndex);
                return;
            }
            GridColumn column = ColumnAt(e.ColumnIndex);
            if (column == null)
                return;
            object value = view.GetRowCellValue(e.RowIndex, column);
            e.Value = _grid.Columns[e.ColumnIndex] is DataGridViewCheckBoxColumn ? (object)(value is bool && (bool)value) : view.GetRowCellDisplayText(e.RowIndex, column);
        }

        private void Grid_CellValuePushed(object sender, DataGridViewCellValueEventArgs e)
        {
            ColumnView view = _mainView as ColumnView;
            GridColumn column = ColumnAt(e.ColumnIndex);
            // A cell left as it was entered writes nothing back; a look-up column's text is pushed as the key of the item that shows it.
            if (view == null || column == null || Equals(e.Value, view.GetRowCellDisplayText(e.RowIndex, column)))
                return;
            object value = e.Value;
            RepositoryItemLookUpEdit lookUp = column.ColumnEdit as RepositoryItemLookUpEdit;
            if (lookUp != null)
            {
                value = DevExpress.XtraEditors.ListHelper.GetItems(lookUp.DataSource).Select(i => DevExpress.XtraEditors.ListHelper.GetValue(i, lookUp.ValueMember))
                    .FirstOrDefault(key => lookUp.GetDisplayText(key) == Convert.ToString(e.Value));
                if (value == null)
                    return;
            }
            object row = view.GetRow(e.RowIndex);
            PropertyDescriptor property = row == null ? null : TypeDescriptor.GetProperties(row).Find(column.FieldName, true);
            if (property != null && value != null && !property.PropertyType.IsInstanceOfType(value))
            {
                try
                {
                    Type target = Nullable.GetUnderlyingType(property.PropertyType) ?? property.PropertyType;
                    value = string.IsNullOrEmpty(Convert.ToString(value)) && Nullable.GetUnderlyingType(property.PropertyType) != null ? null : Convert.ChangeType(value, target);
                }
                catch (Exception ex) when (ex is FormatException || ex is InvalidCastException || ex is OverflowException)
                {
                    return;
                }
            }
            view.SetRowCellValue(e.RowIndex, column, value);
        }

        private void Grid_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0 || e.ColumnIndex < 0)
                return;
            if (_grid.Columns[e.ColumnIndex].Name == SelectorColumnName && View != null)
            {
                View.InvertRowSelection(e.RowIndex);
                return;
            }
            if (_grid.Columns[e.ColumnIndex] is DataGridViewCheckBoxColumn && !_grid.Columns[e.ColumnIndex].ReadOnly)
            {
                ColumnView view = (ColumnView)_mainView;
                GridColumn column = ColumnAt(e.ColumnIndex);
                object value = view.GetRowCellValue(e.RowIndex, column);
                _grid.CancelEdit();
                view.SetRowCellValue(e.RowIndex, column, !(value is bool && (bool)value));
            }
        }

        private void Grid_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (View == null || e.RowIndex < 0)
                return;
            MouseEventArgs mouse = new MouseEventArgs(e.Button, e.Clicks, e.X, e.Y, e.Delta);
            View.RaiseRowClick(new RowClickEventArgs(mouse, e.RowIndex));
            if (e.ColumnIndex >= 0)
                View.RaiseRowCellClick(new RowCellClickEventArgs(mouse, e.RowIndex, ColumnAt(e.ColumnIndex)));
        }

        private void Grid_MouseUp(object sender, MouseEventArgs e)
        {
            OnMouseUp(e);
            if (View == null)
                return;
            View.RaiseMouseUp(e);
            if (e.Button != MouseButtons.Right)
                return;
            GridHitInfo hit = HitTest(View, e.Location);
            if (hit.InRow)
                FocusIndex(hit.RowHandle);
            GridViewMenu menu = new GridViewMenu(View);
            PopupMenuShowingEventArgs args = new PopupMenuShowingEventArgs(hit.InColumn ? GridMenuType.Column : hit.InRow ? GridMenuType.Row : GridMenuType.User, menu, hit, e.Location);
            View.RaisePopupMenuShowing(args);
            if (args.Allow && args.Menu != null && args.Menu.Items.Count > 0)
                args.Menu.ShowPopup(_grid, e.Location);
        }

        private void Grid_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            GridView view = View;
            if (view == null || e.RowIndex < 0)
                return;
            AppearanceObject row = view.Appearance.Row;
            ApplyAppearance(row, e.CellStyle);
            if (view.OptionsView.EnableAppearanceEvenRow && e.RowIndex % 2 == 0) ApplyAppearance(view.Appearance.EvenRow, e.CellStyle);
            if (view.OptionsView.EnableAppearanceOddRow && e.RowIndex % 2 == 1) ApplyAppearance(view.Appearance.OddRow, e.CellStyle);
            if (!view.HasStyleHandlers)
                return;
            // The handlers start from the cell's font, as they derive fonts from it (bold, struck out).
            AppearanceObject appearance = new AppearanceObject { Font = e.CellStyle.Font ?? _grid.Font };
            view.RaiseRowStyle(new RowStyleEventArgs(e.RowIndex, appearance));
            GridColumn column = ColumnAt(e.ColumnIndex);
            if (column != null)
                view.RaiseRowCellStyle(new RowCellStyleEventArgs(e.RowIndex, column, appearance) { CellValue = view.GetRowCellValue(e.RowIndex, column) });
            ApplyAppearance(appearance, e.CellStyle);
        }

        private static void ApplyAppearance(AppearanceObject appearance, DataGridViewCellStyle style)
        {
            if (!appearance.BackColor.IsEmpty) style.BackColor = appearance.BackColor;
            if (!appearance.ForeColor.IsEmpty) style.ForeColor = appearance.ForeColor;
            if (appearance.Font != null) style.Font = appearance.Font;
        }

        internal GridHitInfo HitTest(GridView view, Point point)
        {
            DataGridView.HitTestInfo info = _grid.HitTest(point.X, point.Y);
            GridHitInfo hit = new GridHitInfo { HitPoint = point };
            switch (info.Type)
            {
                case DataGridViewHitTestType.Cell:
                    hit.RowHandle = info.RowIndex;
                    hit.Column = ColumnAt(info.ColumnIndex);
                    hit.HitTest = _grid.Columns[info.ColumnIndex].Name == SelectorColumnName ? GridHitTest.CheckBoxSelector : GridHitTest.RowCell;
                    break;
                case DataGridViewHitTestType.RowHeader:
                    hit.RowHandle = info.RowIndex;
                    hit.HitTest = GridHitTest.RowIndicator;
                    break;
                case DataGridViewHitTestType.ColumnHeader:
                    hit.Column = ColumnAt(info.ColumnIndex);
                    hit.HitTest = GridHitTest.Column;
                    break;
                default:
                    hit.HitTest = GridHitTest.EmptyRow;
                    break;
            }
            return hit;
        }

        internal bool FindPanelVisible { get { return _findPanel.Visible; } }

        internal void ShowFindPanel(bool show)
        {
            _findPanel.Visible = show;
            if (show)
                _findBox.Focus();
            else
                _findBox.Text = string.Empty;
        }

        internal bool IsEditingCell() { return _grid.IsCurrentCellInEditMode; }

        internal void CommitEdit()
        {
            if (_grid.IsCurrentCellInEditMode)
                _grid.EndEdit();
        }

        internal void BestFit()
        {
            _grid.AutoResizeColumns(DataGridViewAutoSizeColumnsMode.DisplayedCells);
        }

        public override void Refresh()
        {
            _grid.Invalidate();
            base.Refresh();
        }

        #region Printing and export

        /// <summary>The header and the display text of the rows to print or export.</summary>
        internal List<string[]> TableText()
        {
            List<string[]> table = new List<string[]>();
            ColumnView view = _mainView as ColumnView;
            if (view == null)
                return table;
            List<GridColumn> columns = view.VisibleColumns.ToList();
            table.Add(columns.Select(c => c.GetCaption()).ToArray());
            GridView grid = view as GridView;
            IEnumerable<int> rows = grid != null && grid.OptionsPrint.PrintSelectedRowsOnly && grid.OptionsSelection.MultiSelect
                ? grid.GetSelectedRows() : Enumerable.Range(0, view.RowCount);
            foreach (int row in rows)
                table.Add(columns.Select(c => view.GetRowCellDisplayText(row, c) ?? string.Empty).ToArray());
            return table;
        }

        private static string Csv(string value, char separator)
        {
            if (value.IndexOfAny(new[] { separator, '"', '\n', '\r' }) >= 0)
                return "\"" + value.Replace("\"", "\"\"") + "\"";
            return value;
        }

        public void ExportToCsv(string filePath)
        {
            File.WriteAllLines(filePath, TableText().Select(r => string.Join(",", r.Select(v => Csv(v, ',')))), Encoding.UTF8);
        }

        public void ExportToText(string filePath)
        {
            File.WriteAllLines(filePath, TableText().Select(r => string.Join("\t", r)), Encoding.UTF8);
        }

        /// <summary>
        /// This stub writes a plain HTML table of display texts with no appearance or formatting,
        /// unlike DevExpress's styled HTML export.
        /// </summary>
        public void ExportToHtml(string filePath)
        {
            File.WriteAllText(filePath, HtmlTable(), Encoding.UTF8);
        }

        /// <summary>
        /// This stub writes plain HTML under the given name, not a MIME HTML archive as DevExpress
        /// does.
        /// </summary>
        public void ExportToMht(string filePath)
        {
            ExportToHtml(filePath);
        }

        /// <summary>Excel reads an HTML table saved with an .xls or .xlsx name.</summary>
        public void ExportToXls(string filePath)
        {
            // This stub writes an HTML table rather than a real Excel workbook, which DevExpress
            // writes for both .xls and .xlsx.
            File.WriteAllText(filePath, HtmlTable(), Encoding.UTF8);
        }

        public void ExportToXlsx(string filePath)
        {
            ExportToXls(filePath);
        }

        public void ExportToRtf(string filePath)
        {
            using (RichTextBox box = new RichTextBox())
            {
                box.Text = string.Join(Environment.NewLine, TableText().Select(r => string.Join("\t", r)));
                box.SaveFile(filePath, RichTextBoxStreamType.RichText);
            }
        }

        /// <summary>
        /// This stub writes an RTF file under the .docx name, while DevExpress writes a real Word
        /// document.
        /// </summary>
        public void ExportToDocx(string filePath)
        {
            ExportToRtf(filePath);
        }

        /// <summary>
        /// This stub writes text lines separated by three spaces in Helvetica, with no column
        /// layout or styles, unlike DevExpress's laid-out PDF export.
        /// </summary>
        public void ExportToPdf(string filePath)
        {
            File.WriteAllBytes(filePath, SimplePdf.Write(TableText().Select(r => string.Join("   ", r)).ToList()));
        }

        private string HtmlTable()
        {
            List<string[]> table = TableText();
            StringBuilder html = new StringBuilder("<html><head><meta charset=\"utf-8\"></head><body><table border=\"1\">");
            for (int i = 0; i < table.Count; i++)
            {
                string cell = i == 0 ? "th" : "td";
                html.Append("<tr>");
                foreach (string value in table[i])
                    html.Append("<").Append(cell).Append(">").Append(WebUtility.HtmlEncode(value)).Append("</").Append(cell).Append(">");
                html.Append("</tr>");
            }
            return html.Append("</table></body></html>").ToString();
        }

        /// <summary>A print document that draws the table, page by page.</summary>
        public PrintDocument CreatePrintDocument()
        {
            List<string[]> table = TableText();
            int next = 0;
            PrintDocument document = new PrintDocument { DocumentName = Name };
            document.BeginPrint += (s, e) => next = 0;
            document.PrintPage += (s, e) =>
            {
                using (Font font = new Font("Arial", 8f))
                using (Font bold = new Font("Arial", 8f, FontStyle.Bold))
                {
                    Rectangle area = e.MarginBounds;
                    int columns = Math.Max(1, table.Count == 0 ? 1 : table[0].Length);
                    float width = (float)area.Width / columns;
                    float y = area.Top;
                    float lineHeight = font.GetHeight(e.Graphics) + 4;
                    if (table.Count > 0)
                    {
                        for (int c = 0; c < table[0].Length; c++)
                            e.Graphics.DrawString(table[0][c], bold, Brushes.Black, new RectangleF(area.Left + c * width, y, width, lineHeight));
                        y += lineHeight;
                    }
                    if (next == 0) next = 1;
                    while (next < table.Count && y + lineHeight <= area.Bottom)
                    {
                        for (int c = 0; c < table[next].Length; c++)
                            e.Graphics.DrawString(table[next][c], font, Brushes.Black, new RectangleF(area.Left + c * width, y, width, lineHeight));
                        y += lineHeight;
                        next++;
                    }
                    e.HasMorePages = next < table.Count;
                }
            };
            return document;
        }

        public void Print()
        {
            using (PrintDocument document = CreatePrintDocument())
            using (PrintDialog dialog = new PrintDialog { Document = document, UseEXDialog = true })
            {
                if (dialog.ShowDialog(FindForm()) == DialogResult.OK)
                    document.Print();
            }
        }

        public void ShowPrintPreview()
        {
            using (PrintDocument document = CreatePrintDocument())
            using (PrintPreviewDialog dialog = new PrintPreviewDialog { Document = document, Width = 900, Height = 700 })
                dialog.ShowDialog(FindForm());
        }

        /// <summary>
        /// Both methods open the plain Windows Forms print preview dialog in this stub, instead of
        /// DevExpress's preview forms with their ribbon or toolbar.
        /// </summary>
        public void ShowRibbonPrintPreview() { ShowPrintPreview(); }
        public void ShowPrintPreviewUsingExportPrintPreviewForm() { ShowPrintPreview(); }

        #endregion
    }

    /// <summary>Writes lines of text as a plain PDF (Helvetica, one line per row, new page when full).</summary>
    internal static class SimplePdf
    {
        public static byte[] Write(List<string> lines)
        {
            const int linesPerPage = 60;
            List<List<string>> pages = new List<List<string>>();
            for (int i = 0; i < Math.Max(1, lines.Count); i += linesPerPage)
                pages.Add(lines.Skip(i).Take(linesPerPage).ToList());
            List<string> objects = new List<string>();
            objects.Add("<< /Type /Catalog /Pages 2 0 R >>");
            string kids = string.Join(" ", pages.Select((p, i) => (4 + i * 2) + " 0 R"));
            objects.Add("<< /Type /Pages /Kids [" + kids + "] /Count " + pages.Count + " >>");
            objects.Add("<< /Type /Font /Subtype /Type1 /BaseFont /Helvetica >>");
            foreach (List<string> page in pages)
            {
                StringBuilder content = new StringBuilder("BT /F1 8 Tf 36 806 Td 12 TL\n");
                foreach (string line in page)
                    content.Append("(").Append(Escape(line)).Append(") '\n");
                content.Append("ET");
                int contentId = objects.Count + 2;
                objects.Add("<< /Type /Page /Parent 2 0 R /MediaBox [0 0 595 842] /Resources << /Font << /F1 3 0 R >> >> /Contents " + contentId + " 0 R >>");
                objects.Add("<< /Length " + Encoding.ASCII.GetByteCount(content.ToString()) + " >>\nstream\n" + content + "\nendstream");
            }
            StringBuilder pdf = new StringBuilder("%PDF-1.4\n");
            List<int> offsets = new List<int>();
            for (int i = 0; i < objects.Count; i++)
            {
                offsets.Add(Encoding.ASCII.GetByteCount(pdf.ToString()));
                pdf.Append(i + 1).Append(" 0 obj\n").Append(objects[i]).Append("\nendobj\n");
            }
            int xref = Encoding.ASCII.GetByteCount(pdf.ToString());
            pdf.Append("xref\n0 ").Append(objects.Count + 1).Append("\n0000000000 65535 f \n");
            foreach (int offset in offsets)
                pdf.Append(offset.ToString("D10")).Append(" 00000 n \n");
            pdf.Append("trailer\n<< /Size ").Append(objects.Count + 1).Append(" /Root 1 0 R >>\nstartxref\n").Append(xref).Append("\n%%EOF");
            return Encoding.ASCII.GetBytes(pdf.ToString());
        }

        private static string Escape(string text)
        {
            StringBuilder escaped = new StringBuilder();
            foreach (char c in text)
            {
                if (c == '(' || c == ')' || c == '\\') escaped.Append('\\').Append(c);
                else if (c < 32 || c > 126) escaped.Append('?');
                else escaped.Append(c);
            }
            return escaped.ToString();
        }
    }
}
