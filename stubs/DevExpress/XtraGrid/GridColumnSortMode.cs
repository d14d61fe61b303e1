// Stands in for DevExpress: how a grid column sorts (by value, by display text).
namespace DevExpress.XtraGrid
{
    public enum ColumnSortMode { Default, Value, DisplayText, Custom }
}

namespace DevExpress.XtraGrid.Columns
{
    public partial class GridColumn
    {
        public ColumnSortMode SortMode { get; set; }
    }
}
