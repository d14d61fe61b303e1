// Stand-in for DevExpress: the tree list's new-node focus option and a column's sort settings.
namespace DevExpress.XtraTreeList
{
    public partial class TreeListOptionsBehavior
    {
        public bool AutoFocusNewNode { get; set; }
    }
}

namespace DevExpress.XtraTreeList.Columns
{
    public partial class TreeListColumn
    {
        public DevExpress.XtraGrid.ColumnSortMode SortMode { get; set; }
        public System.Windows.Forms.SortOrder SortOrder { get; set; }
    }
}
