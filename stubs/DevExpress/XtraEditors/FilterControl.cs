// Stand-in for DevExpress: FilterControl, a tree of conditions on the columns of a data source, edited with a tree view and a small editor row.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data.Filtering;
using DevExpress.Data.Filtering.Helpers;
using DevExpress.Utils.Menu;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Filtering;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public class FilterControl : XtraUserControl
    {
        private object _sourceControl;
        private GroupNode _root;
        private WinFilterTreeNodeModel _model;
        /// <summary>
        /// Edits the tree with a WinForms TreeView and a row of combo boxes; the DevExpress
        /// FilterControl draws its own tree, with clickable field, operation and value elements,
        /// instead.
        /// </summary>
        private readonly TreeView _tree = new TreeView { Dock = DockStyle.Fill, HideSelection = false };
        private readonly ComboBox _group = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 70 };
        private readonly ComboBox _column = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 150 };
        private readonly ComboBox _operation = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 150 };
        private readonly ComboBox _value = new ComboBox { Width = 180 };
        private bool _showing;

        public FilterControl()
        {
            FilterColumns = new FilterColumnCollection();
            _group.Items.AddRange(new object[] { "And", "Or", "NotAnd", "NotOr" });
            var bar = new FlowLayoutPanel { Dock = DockStyle.Bottom, AutoSize = true, WrapContents = true };
            var addClause = new Button { Text = "Add condition", AutoSize = true };
            var addGroup = new Button { Text = "Add group", AutoSize = true };
            var remove = new Button { Text = "Remove", AutoSize = true };
            bar.Controls.AddRange(new Control[] { _group, addClause, addGroup, remove, _column, _operation, _value });
            Controls.Add(_tree);
            Controls.Add(bar);
            addClause.Click += (s, e) => AddClause(SelectedGroup());
            addGroup.Click += (s, e) => AddGroup(SelectedGroup());
            remove.Click += (s, e) => RemoveNode(_tree.SelectedNode?.Tag as Node);
            _tree.AfterSelect += (s, e) => ShowSelected();
            _group.SelectedIndexChanged += (s, e) => { if (!_showing && SelectedGroup() != null) { SelectedGroup().NodeType = (string)_group.SelectedItem; Changed(FilterChangedAction.GroupTypeChange, SelectedGroup()); } };
            _column.SelectedIndexChanged += (s, e) => EditClause(FilterChangedAction.FieldNameChange);
            _operation.SelectedIndexChanged += (s, e) => EditClause(FilterChangedAction.OperationChange);
            _value.TextChanged += (s, e) => EditClause(FilterChangedAction.ValueChanged);
            _root = CreateTree(null);
            ShowTree();
        }

        /// <summary>
        /// Only stored: this stub draws no border from it, unlike DevExpress, where it sets the
        /// control's border style.
        /// </summary>
        public BorderStyles BorderStyle { get; set; }

        public FilterColumnCollection FilterColumns { get; private set; }

        public event PopupMenuShowingEventHandler PopupMenuShowing;

        public event FilterChangedEventHandler FilterChanged;

        /// <summary>The columns come from the item properties of this source (a BindingSource or a list).</summary>
        public object SourceControl
        {
            get { return _sourceControl; }
            set
            {
                _sourceControl = value;
                FilterColumns.Clear();
                if (value != null)
                {
                    foreach (PropertyDescriptor property in ListBindingHelper.GetListItemProperties(value))
                        FilterColumns.Add(new SourceFilterColumn(property.DisplayName, property.Name, property.PropertyType, null,
                            property.PropertyType == typeof(string) ? FilterColumnClauseClass.String : property.PropertyType == typeof(DateTime) || property.PropertyType == typeof(DateTime?) ? FilterColumnClauseClass.DateTime : FilterColumnClauseClass.Generic));
                }
                ShowTree();
            }
        }

        public CriteriaOperator FilterCriteria
        {
            get { return Model.ToCriteria(_root); }
            set
            {
                _root = CreateTree(value);
                ShowTree();
                FilterChanged?.Invoke(this, new FilterChangedEventArgs(FilterChangedAction.RebuildWholeTree, _root));
            }
        }

        public string FilterString
        {
            get { return CriteriaOperator.ToString(FilterCriteria); }
            set { FilterCriteria = CriteriaOperator.Parse(value); }
        }

        /// <summary>The top group of the tree.</summary>
        protected GroupNode RootNode => _root;

        protected virtual WinFilterTreeNodeModel CreateModel() => new WinFilterTreeNodeModel(this);

        private WinFilterTreeNodeModel Model => _model ?? (_model = CreateModel());

        private GroupNode CreateTree(CriteriaOperator criteria)
        {
            GroupNode root = Model.CreateTree(criteria);
            SetOwner(root);
            return root;
        }

        private void SetOwner(Node node)
        {
            node.Owner = this;
            if (node is GroupNode group)
                foreach (Node child in group.SubNodes.Cast<Node>())
                    SetOwner(child);
        }

        /// <summary>Adds a clause on the first column; handlers of FilterChanged may set its operation.</summary>
        public ClauseNode AddClause(GroupNode group)
        {
            group = group ?? _root;
            var clause = new ClauseNode { Operation = ClauseType.Equals };
            if (FilterColumns.Count > 0)
                clause.FirstOperand = new OperandProperty(FilterColumns[0].FieldName);
            group.Add(clause);
            Changed(FilterChangedAction.AddNode, clause);
            return clause;
        }

        public GroupNode AddGroup(GroupNode group)
        {
            group = group ?? _root;
            var child = new GroupNode("And");
            group.Add(child);
            Changed(FilterChangedAction.AddNode, child);
            return child;
        }

        public void RemoveNode(Node node)
        {
            if (node == null || node == _root)
                return;
            node.ParentNode.SubNodes.Remove(node);
            Changed(FilterChangedAction.RemoveNode, node.ParentNode);
        }

        private void Changed(FilterChangedAction action, Node node)
        {
            FilterChanged?.Invoke(this, new FilterChangedEventArgs(action, node));
            ShowTree(node);
        }

        private GroupNode SelectedGroup()
        {
            Node node = _tree.SelectedNode?.Tag as Node;
            return node as GroupNode ?? node?.ParentNode ?? _root;
        }

        private void ShowTree(Node selected = null)
        {
            _tree.BeginUpdate();
            _tree.Nodes.Clear();
            TreeNode top = Fill(_tree.Nodes, _root, selected);
            _tree.ExpandAll();
            _tree.EndUpdate();
            if (_tree.SelectedNode == null)
                _tree.SelectedNode = top;
        }

        private TreeNode Fill(TreeNodeCollection nodes, Node node, Node selected)
        {
            TreeNode item = nodes.Add(node.Text);
            item.Tag = node;
            if (node is GroupNode group)
                foreach (Node child in group.SubNodes.Cast<Node>())
                    Fill(item.Nodes, child, selected);
            if (node == selected)
                _tree.SelectedNode = item;
            return item;
        }

        /// <summary>Shows the selected node in the editor row; the operations offered pass through PopupMenuShowing first.</summary>
        private void ShowSelected()
        {
            _showing = true;
            try
            {
                Node node = _tree.SelectedNode?.Tag as Node;
                ClauseNode clause = node as ClauseNode;
                _group.SelectedItem = SelectedGroup().NodeType;
                _column.Enabled = _operation.Enabled = _value.Enabled = clause != null;
                _column.Items.Clear();
                _operation.Items.Clear();
                _value.Items.Clear();
                _value.Text = string.Empty;
                if (clause == null)
                    return;
                foreach (FilterColumn column in FilterColumns)
                    _column.Items.Add(column.ColumnCaption);
                FilterColumn current = clause.Column;
                if (current == null)
                    return;
                _column.SelectedItem = current.ColumnCaption;
                var menu = new DXPopupMenu();
                foreach (ClauseType type in ClauseTypes.For(current.ColumnType))
                    menu.Items.Add(new DXMenuItem(ClauseTypes.Caption(type)));
                // Raised each time a clause is selected, and only with MenuType Clause; Cancel on
                // the arguments is never read, so a handler cannot stop the list from filling,
                // unlike DevExpress, which raises the event as a menu is about to open and skips
                // the menu when Cancel is set.
                PopupMenuShowing?.Invoke(this, new PopupMenuShowingEventArgs(menu, FilterControlMenuType.Clause, clause));
                foreach (DXMenuItem item in menu.Items)
                    _operation.Items.Add(item.Caption);
                _operation.SelectedItem = ClauseTypes.Caption(clause.Operation);
                if (current.ColumnEditor is RepositoryItemLookUpEdit lookUp)
                    foreach (object row in ListHelper.GetItems(lookUp.DataSource))
                        _value.Items.Add(ListHelper.GetValue(row, lookUp.DisplayMember));
                _value.Text = string.Join("; ", clause.AdditionalOperands.Select(o => current.GetDisplayText((o as OperandValue)?.Value)));
            }
            finally { _showing = false; }
        }

        private void EditClause(FilterChangedAction action)
        {
            ClauseNode clause = _tree.SelectedNode?.Tag as ClauseNode;
            if (_showing || clause == null)
                return;
            if (action == FilterChangedAction.FieldNameChange && _column.SelectedIndex >= 0)
            {
                clause.FirstOperand = new OperandProperty(FilterColumns[_column.SelectedIndex].FieldName);
                clause.AdditionalOperands.Clear();
            }
            if (action == FilterChangedAction.OperationChange && _operation.SelectedItem != null)
                clause.Operation = ClauseTypes.FromCaption((string)_operation.SelectedItem) ?? clause.Operation;
            if (action == FilterChangedAction.ValueChanged || action == FilterChangedAction.OperationChange)
            {
                clause.AdditionalOperands.Clear();
                FilterColumn column = clause.Column;
                int count = ClauseTypes.ValueCount(clause.Operation);
                string[] texts = _value.Text.Split(';').Select(t => t.Trim()).Where(t => t.Length > 0).ToArray();
                foreach (string text in count < 0 ? texts : texts.Take(count))
                    clause.AdditionalOperands.Add(new OperandValue(ValueOf(column, text)));
            }
            FilterChanged?.Invoke(this, new FilterChangedEventArgs(action, clause));
            if (_tree.SelectedNode != null)
                _tree.SelectedNode.Text = clause.Text;
            if (action == FilterChangedAction.FieldNameChange)
                ShowSelected();
        }

        /// <summary>The typed value of a text: the lookup key of a description, or the text converted to the column's type.</summary>
        private static object ValueOf(FilterColumn column, string text)
        {
            if (column == null)
                return text;
            if (column.ColumnEditor is RepositoryItemLookUpEdit lookUp)
                foreach (object row in ListHelper.GetItems(lookUp.DataSource))
                    if (string.Equals(Convert.ToString(ListHelper.GetValue(row, lookUp.DisplayMember)), text, StringComparison.CurrentCultureIgnoreCase))
                        return ListHelper.GetValue(row, lookUp.ValueMember);
            Type type = Nullable.GetUnderlyingType(column.ColumnType) ?? column.ColumnType;
            try
            {
                if (type == typeof(Guid)) return Guid.Parse(text);
                if (type == typeof(string) || type == typeof(object)) return text;
                return Convert.ChangeType(text, type, CultureInfo.CurrentCulture);
            }
            catch (FormatException)
            {
                return null;
            }
        }
    }
}
