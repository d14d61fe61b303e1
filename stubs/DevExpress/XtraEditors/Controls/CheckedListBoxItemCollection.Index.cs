// Stand-in for DevExpress: the position indexer of a checked list's items, beside the indexer by value (an int finds by position).
namespace DevExpress.XtraEditors.Controls
{
    public partial class CheckedListBoxItemCollection
    {
        public new CheckedListBoxItem this[int index]
        {
            get { return base[index]; }
            set { base[index] = value; }
        }
    }
}
