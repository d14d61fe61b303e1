using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Filtering;

namespace Reports.Classes
{
    /// <summary>
    /// The node model of the report filter control; it keeps the standard tree of groups and
    /// clauses.
    /// </summary>
    public class CustomWinFilterTreeNodeModel : WinFilterTreeNodeModel
    {
        public CustomWinFilterTreeNodeModel(FilterControl control) : base(control)
        {
        }
    }
}
