/*
 * Shows any DataTable in a grid whose columns are rebuilt from the table on each refresh.
 * RefreshData stores the table and sets DataCount and the empty state itself, without calling the
 * base RefreshData, then has the grid rebuild its columns and bind.
 */
using System.Data;
using System.Windows.Forms;
using Dashboards.Controls.Base;
using DevExpress.XtraGrid.Columns;

namespace Dashboards.Controls.Generic
{
    /// <summary>The full view of a tile made from a saved report's query: its rows in a grid.</summary>
    public class GenericMaximizedControl : BaseMaximizedControl
    {
        private readonly GenericGrid _grid;

        public GenericMaximizedControl()
        {
            _grid = new GenericGrid { Dock = DockStyle.Fill, Name = "gridControl" };
            Controls.Add(_grid);
            Controls.SetChildIndex(_grid, 0);
            GridControl = _grid;
            Code = "GENRC";
        }

        public DataTable Table { get; private set; }

        public override void RefreshData(object data)
        {
            Table = data as DataTable;
            DataCount = Table == null ? 0 : Table.Rows.Count;
            // A null table counts as 0 but does not show the empty state; only a table with zero
            // rows does.
            ShowEmptyControl(Table != null && Table.Rows.Count == 0);
            _grid.Show(Table);
        }

        public override void LoadControls()
        {
            if (IsSetup)
                return;

            LoadControls(true, false, false);
            SetDefaults();
            LoadSavedDefaults();
            IsSetup = true;
        }

        public override void SetDefaults()
        {
            SetDefaultDay(0);
        }

        /// <summary>A grid whose columns are those of the query's result.</summary>
        private class GenericGrid : CustomControls.BaseGridControl
        {
            public void Show(DataTable table)
            {
                // Old columns are cleared first so a table of a different shape leaves none
                // behind; a null table leaves the grid with no columns.
                gridView.Columns.Clear();
                if (table != null)
                {
                    foreach (DataColumn column in table.Columns)
                        gridView.Columns.Add(new GridColumn { FieldName = column.ColumnName, Caption = column.Caption, Visible = true, VisibleIndex = gridView.Columns.Count });
                }
                // Binding after the columns exist lets them attach to the table's fields by name.
                DataSource = table;
            }
        }
    }
}
