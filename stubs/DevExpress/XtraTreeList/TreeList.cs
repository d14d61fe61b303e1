// Stand-in for DevExpress: TreeList, a tree of the data source's rows linked by key and parent fields.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;

namespace DevExpress.XtraTreeList
{
    public partial class TreeListOptionsBehavior
    {
        public bool EnableFiltering { get; set; }
    }

    public partial class TreeListOptionsView
    {
        public bool ShowColumns { get; set; } = true;
        public bool ShowHorzLines { get; set; } = true;
        public bool ShowIndicator { get; set; } = true;
        public bool ShowVertLines { get; set; } = true;
    }

    public partial class TreeList : TreeView, ISupportInitialize
    {
        private readonly List<TreeListNode> _nodes = new List<TreeListNode>();

        public object DataSource
        {
            get { return _dataSource; }
            set { _dataSource = value; OnDataSourceChanged(); }
        }
        private object _dataSource;

        partial void OnDataSourceChanged();
        public string KeyFieldName { get; set; } = string.Empty;
        public string ParentFieldName { get; set; } = string.Empty;
        public TreeListColumnCollection Columns { get; } = new TreeListColumnCollection();
        public TreeListOptionsBehavior OptionsBehavior { get; } = new TreeListOptionsBehavior();
        public TreeListOptionsView OptionsView { get; } = new TreeListOptionsView();

        public TreeListNode FocusedNode
        {
            get { return SelectedNode as TreeListNode; }
            set { SelectedNode = value; }
        }

        public void BeginInit() { }

        public void EndInit() { }

        /// <summary>
        /// Builds the nodes from the data source: a row goes under the row whose key equals its parent value.
        /// </summary>
        public void ForceInitialize()
        {
            _nodes.Clear();
            Nodes.Clear();
            foreach (object row in ListHelper.GetItems(DataSource))
                _nodes.Add(new TreeListNode(row, Convert.ToString(ListHelper.GetValue(row, Columns.Count > 0 ? Columns[0].FieldName : KeyFieldName))));
            foreach (TreeListNode node in _nodes)
            {
                object parent = ListHelper.GetValue(node.Row, ParentFieldName);
                TreeListNode parentNode = parent == null ? null : _nodes.FirstOrDefault(n => n != node && Equals(ListHelper.GetValue(n.Row, KeyFieldName), parent));
                (parentNode == null ? Nodes : parentNode.Nodes).Add(node);
            }
        }

        public TreeListNode FindNodeByFieldValue(string fieldName, object value)
        {
            return _nodes.FirstOrDefault(n => Equals(ListHelper.GetValue(n.Row, fieldName), value));
        }

        public void SetFocusedNode(TreeListNode node)
        {
            FocusedNode = node;
        }

        public TreeListNode GetNodeByVisibleIndex(int index)
        {
            // Indexes follow the data source's row order, not the displayed order. A child counts
            // only while TreeNode.IsVisible finds it in the client area, and every root counts
            // even when scrolled away. DevExpress counts nodes in displayed order under expanded
            // parents, whether or not they are scrolled into view.
            List<TreeListNode> visible = _nodes.Where(n => n.IsVisible || n.Parent == null).ToList();
            return index >= 0 && index < visible.Count ? visible[index] : null;
        }
    }
}

namespace DevExpress.XtraTreeList.Nodes
{
    public partial class TreeListNode : TreeNode
    {
        public TreeListNode(object row, string text) : base(text)
        {
            Row = row;
        }

        public object Row { get; private set; }

        public object GetValue(object column)
        {
            return DevExpress.XtraEditors.ListHelper.GetValue(Row, column as string ?? (column as Columns.TreeListColumn)?.FieldName);
        }
    }
}

namespace DevExpress.XtraTreeList.Columns
{
    public partial class TreeListColumn
    {
        public string FieldName { get; set; }
        public string Caption { get; set; }
        public string Name { get; set; }
        public bool Visible { get; set; } = true;
        public int VisibleIndex { get; set; }
    }

    public partial class TreeListColumnCollection : List<TreeListColumn>
    {
    }
}

namespace DevExpress.XtraEditors.Repository
{
    public partial class RepositoryItemTreeListLookUpEdit : RepositoryItemLookUpEdit
    {
        public DevExpress.XtraTreeList.TreeList TreeList { get; set; }
    }
}

namespace DevExpress.XtraEditors
{
    /// <summary>
    /// A look-up whose list is a TreeList over the same data source.
    /// </summary>
    public partial class TreeListLookUpEdit : LookUpEdit
    {
        public TreeListLookUpEdit() : base(new Repository.RepositoryItemTreeListLookUpEdit()) { }

        public new Repository.RepositoryItemTreeListLookUpEdit Properties { get { return (Repository.RepositoryItemTreeListLookUpEdit)base.Properties; } }
    }
}
