// Stand-in for DevExpress: TreeList bound to a BindingSource (focus follows Current), node images, hit test, in-place edit of the first column, hidden nodes.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;

namespace DevExpress.XtraTreeList
{
    public enum DropNodesMode { Default, Standard, Advanced }

    public partial class TreeListOptionsBehavior
    {
        public bool DragNodes { get; set; }
    }

    public class TreeListOptionsDragAndDrop
    {
        public DropNodesMode DropNodesMode { get; set; }
    }

    public class TreeListOptionsNavigation
    {
        public bool AutoFocusNewNode { get; set; }
    }

    public class TreeListAppearanceCollection
    {
        public AppearanceObject Row { get; } = new AppearanceObject();
        public AppearanceObject FocusedCell { get; } = new AppearanceObject();
        public AppearanceObject Empty { get; } = new AppearanceObject();
    }

    public class TreeListHitInfo
    {
        public TreeListNode Node { get; internal set; }
    }

    public class FocusedNodeChangedEventArgs : EventArgs
    {
        public FocusedNodeChangedEventArgs(TreeListNode oldNode, TreeListNode node)
        {
            OldNode = oldNode;
            Node = node;
        }

        public TreeListNode OldNode { get; private set; }
        public TreeListNode Node { get; private set; }
    }

    public class BeforeFocusNodeEventArgs : EventArgs
    {
        public TreeListNode Node { get; internal set; }
        public bool CanFocus { get; set; } = true;
    }

    public class BeforeDragNodeEventArgs : EventArgs
    {
        public TreeListNode Node { get; internal set; }
        public bool CanDrag { get; set; } = true;
    }

    public class GetSelectImageEventArgs : EventArgs
    {
        public TreeListNode Node { get; internal set; }
        public bool FocusedNode { get; internal set; }
        public int NodeImageIndex { get; set; }
    }

    public delegate void FocusedNodeChangedEventHandler(object sender, FocusedNodeChangedEventArgs e);
    public delegate void BeforeFocusNodeEventHandler(object sender, BeforeFocusNodeEventArgs e);
    public delegate void BeforeDragNodeEventHandler(object sender, BeforeDragNodeEventArgs e);
    public delegate void GetSelectImageEventHandler(object sender, GetSelectImageEventArgs e);

    public partial class TreeList
    {
        private readonly HashSet<object> _hiddenRows = new HashSet<object>();
        private BindingSource _bindingSource;
        private TreeListNode _oldFocused;

        public event FocusedNodeChangedEventHandler FocusedNodeChanged;
        public event BeforeFocusNodeEventHandler BeforeFocusNode;
        public event BeforeDragNodeEventHandler BeforeDragNode;
        public event GetSelectImageEventHandler GetSelectImage;

        public TreeListOptionsDragAndDrop OptionsDragAndDrop { get; } = new TreeListOptionsDragAndDrop();
        public TreeListOptionsNavigation OptionsNavigation { get; } = new TreeListOptionsNavigation();
        public TreeListAppearanceCollection Appearance { get; } = new TreeListAppearanceCollection();
        public RepositoryItemCollection RepositoryItems { get; } = new RepositoryItemCollection();
        public new DevExpress.XtraEditors.Controls.BorderStyles BorderStyle { get; set; }
        public int RowHeight { get { return ItemHeight; } set { ItemHeight = Math.Max(1, value); } }
        public object SelectImageList { get { return ImageList; } set { ImageList = value as ImageList; } }

        partial void OnDataSourceChanged()
        {
            if (_bindingSource != null)
            {
                _bindingSource.CurrencyManager.ListChanged -= BindingSourceListChanged;
            }
            _bindingSource = DataSource as BindingSource;
            if (_bindingSource != null)
            {
                // The currency manager's notice comes once its position fits the changed list.
                _bindingSource.CurrencyManager.ListChanged += BindingSourceListChanged;
            }
            Rebuild(null);
        }

        private void BindingSourceListChanged(object sender, ListChangedEventArgs e)
        {
            if (e.ListChangedType == ListChangedType.ItemChanged)
            {
                TreeListNode node = _nodes.FirstOrDefault(n => ReferenceEquals(n.Row, _bindingSource[e.NewIndex]));
                if (node != null && Columns.Count > 0)
                {
                    node.Text = Convert.ToString(ListHelper.GetValue(node.Row, Columns[0].FieldName));
                }
                return;
            }
            object added = e.ListChangedType == ListChangedType.ItemAdded && OptionsNavigation.AutoFocusNewNode ? _bindingSource[e.NewIndex] : null;
            Rebuild(added);
        }

        /// <summary>
        /// Builds the nodes again, leaves out the hidden rows, and focuses the given row (or the
        /// one focused before).
        /// </summary>
        private void Rebuild(object focusRow)
        {
            object focused = focusRow ?? FocusedNode?.Row;
            BeginUpdate();
            ForceInitialize();
            foreach (TreeListNode node in _nodes.Where(n => _hiddenRows.Contains(n.Row)).ToList())
            {
                node.Remove();
            }
            foreach (TreeListNode node in _nodes)
            {
                node.ImageIndex = SelectImageIndex(node, false);
                node.SelectedImageIndex = SelectImageIndex(node, true);
            }
            // Row colours reach the control only here, so a change to Appearance.Row shows after
            // the next rebuild; DevExpress applies appearance changes at once.
            if (!Appearance.Row.BackColor.IsEmpty) BackColor = Appearance.Row.BackColor;
            if (!Appearance.Row.ForeColor.IsEmpty) ForeColor = Appearance.Row.ForeColor;
            LabelEdit = Columns.Count > 0 && Columns[0].OptionsColumn.AllowEdit;
            // Each rebuild expands every node, so collapsed branches open again after any list
            // change; a DevExpress TreeList shows bound nodes collapsed until they are expanded.
            ExpandAll();
            EndUpdate();
            TreeListNode toFocus = _nodes.FirstOrDefault(n => focused != null && ReferenceEquals(n.Row, focused) && n.TreeView != null)
                ?? (Nodes.Count > 0 ? (TreeListNode)Nodes[0] : null);
            if (toFocus != null)
            {
                SelectedNode = toFocus;
            }
        }

        private int SelectImageIndex(TreeListNode node, bool focused)
        {
            GetSelectImageEventArgs args = new GetSelectImageEventArgs { Node = node, FocusedNode = focused };
            GetSelectImage?.Invoke(this, args);
            return args.NodeImageIndex;
        }

        public TreeListNode FindNodeByKeyID(object keyID)
        {
            return FindNodeByFieldValue(KeyFieldName, keyID);
        }

        public TreeListHitInfo CalcHitInfo(Point point)
        {
            return new TreeListHitInfo { Node = GetNodeAt(point) as TreeListNode };
        }

        /// <summary>
        /// With the nodes the focus goes back to the first row, so that a shorter list bound next
        /// finds the source's position inside it.
        /// </summary>
        public void ClearNodes()
        {
            _nodes.Clear();
            Nodes.Clear();
            if (_bindingSource != null && _bindingSource.Count > 0)
            {
                _bindingSource.Position = 0;
            }
        }

        internal void HideNode(TreeListNode node)
        {
            _hiddenRows.Add(node.Row);
            node.Remove();
        }

        protected override void OnBeforeSelect(TreeViewCancelEventArgs e)
        {
            BeforeFocusNodeEventArgs args = new BeforeFocusNodeEventArgs { Node = e.Node as TreeListNode };
            BeforeFocusNode?.Invoke(this, args);
            e.Cancel = !args.CanFocus;
            base.OnBeforeSelect(e);
        }

        /// <summary>
        /// The bound source's Current follows the focused node.
        /// </summary>
        protected override void OnAfterSelect(TreeViewEventArgs e)
        {
            base.OnAfterSelect(e);
            TreeListNode node = e.Node as TreeListNode;
            if (_bindingSource != null && node != null)
            {
                int index = _bindingSource.IndexOf(node.Row);
                try
                {
                    if (index >= 0 && _bindingSource.Position != index)
                    {
                        _bindingSource.Position = index;
                    }
                }
                catch (IndexOutOfRangeException)
                {
                    // While the source is being reset its old position can lie past the new
                    // list; the position follows with the next focus.
                }
            }
            FocusedNodeChanged?.Invoke(this, new FocusedNodeChangedEventArgs(_oldFocused, node));
            _oldFocused = node;
        }

        protected override void OnItemDrag(ItemDragEventArgs e)
        {
            BeforeDragNodeEventArgs args = new BeforeDragNodeEventArgs { Node = e.Item as TreeListNode };
            if (OptionsBehavior.DragNodes)
            {
                // A handler's CanDrag = false is not read in this stub, so the drag goes on; in
                // DevExpress it stops the node from being dragged.
                BeforeDragNode?.Invoke(this, args);
            }
            base.OnItemDrag(e);
        }

        /// <summary>
        /// A renamed node writes its new text into the first column's field.
        /// </summary>
        protected override void OnAfterLabelEdit(NodeLabelEditEventArgs e)
        {
            base.OnAfterLabelEdit(e);
            TreeListNode node = e.Node as TreeListNode;
            if (!e.CancelEdit && e.Label != null && node != null && Columns.Count > 0)
            {
                ListHelper.SetValue(node.Row, Columns[0].FieldName, e.Label);
            }
        }
    }
}

namespace DevExpress.XtraTreeList.Nodes
{
    public partial class TreeListNode
    {
        public TreeListNode ParentNode
        {
            get { return Parent as TreeListNode; }
        }

        /// <summary>
        /// A hidden node leaves the tree until the data is bound again.
        /// </summary>
        public bool Visible
        {
            get { return TreeView != null; }
            set
            {
                // Setting true does nothing in this stub, and the row stays in the hidden set, so
                // each later rebuild drops it again; DevExpress keeps a hidden node in its
                // parent's Nodes and shows it again when Visible is set back to true.
                if (!value && TreeView is TreeList tree)
                {
                    tree.HideNode(this);
                }
            }
        }

        public object GetValue(int absoluteIndex)
        {
            TreeList tree = TreeView as TreeList;
            return tree == null ? null : GetValue(tree.Columns[absoluteIndex]);
        }
    }
}

namespace DevExpress.XtraTreeList.Columns
{
    public partial class TreeListColumn : IDisposable
    {
        public RepositoryItem ColumnEdit { get; set; }
        public int MinWidth { get; set; }
        public int AbsoluteIndex { get; internal set; }

        public void Dispose()
        {
        }
    }

    public partial class TreeListColumnCollection
    {
        public new void Add(TreeListColumn column)
        {
            column.AbsoluteIndex = Count;
            base.Add(column);
        }

        public new void AddRange(IEnumerable<TreeListColumn> columns)
        {
            foreach (TreeListColumn column in columns)
            {
                Add(column);
            }
        }
    }
}
