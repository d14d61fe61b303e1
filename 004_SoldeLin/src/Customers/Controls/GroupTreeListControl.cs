/*
 * Shows a customer's link groups as a two-level tree, rebuilt from the list of LinkGroupDisplay
 * rows in the binding source each time DataSource is set or Refresh runs. Rows without a ParentUID
 * become top-level group nodes, and rows whose ParentUID equals a group's UID become that group's
 * children. Each node keeps its row in Tag, which the selection and lookup methods read back. Each
 * build, expand and collapse recomputes the AllExpanded and AllCollapsed flags before the matching
 * event is raised.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using CustomControls;
using Entities;

namespace SoldeLin.Customers.Controls
{
    /// <summary>
    /// The link group tree of a customer: each group (a node without ParentUID) with its linked
    /// customers under it. A double-click on a customer pops it out.
    /// </summary>
    public class GroupTreeListControl : BaseContainerControl
    {
        private TreeView treeView;
        public BindingSource bindingSource;
        private System.ComponentModel.IContainer components;

        public event EventHandler OnGroupSelected;
        public event EventHandler OnEntitySelected;
        public event EventHandler OnNodeCollapse;
        public event EventHandler OnNodeExpand;

        public GroupTreeListControl()
        {
            InitializeComponent();
        }

        /// <summary>True once every group node is collapsed.</summary>
        public bool AllCollapsed { get; set; }

        /// <summary>True once every group node is expanded.</summary>
        public bool AllExpanded { get; set; }

        /// <summary>The tree's rows (a List of LinkGroupDisplay); setting it rebuilds the tree.</summary>
        public object DataSource
        {
            // Returns null while the source still holds the type placeholder rather than a list.
            get { return bindingSource.DataSource as List<LinkGroupDisplay>; }
            set
            {
                // A null list is replaced by the row type, so the binding source keeps its schema.
                // The getter then returns null, and BuildTree shows an empty tree.
                bindingSource.DataSource = value ?? (object)typeof(LinkGroupDisplay);
                BuildTree();
            }
        }

        public override void Refresh()
        {
            // Rebuilding discards the current focus and expansion; the first group is focused
            // again and every group starts collapsed.
            BuildTree();
            base.Refresh();
        }

        /// <summary>The row of the focused node, or null when the tree is empty.</summary>
        public LinkGroupDisplay Selected()
        {
            return treeView.SelectedNode == null ? null : treeView.SelectedNode.Tag as LinkGroupDisplay;
        }

        public Guid SelectedUID()
        {
            LinkGroupDisplay selected = Selected();
            // Guid.Empty stands for no selection.
            return selected == null ? Guid.Empty : selected.UID;
        }

        /// <summary>Focuses the node with this UID, if it is in the tree.</summary>
        public void SetFocusedNode(Guid nodeUID)
        {
            TreeNode node = FindNode(nodeUID);
            if (node != null)
            {
                treeView.SelectedNode = node;
            }
        }

        /// <summary>Expands the group node with this UID; with null, the group of the focused node.</summary>
        public void ExpandGroup(Guid? nodeUID)
        {
            TreeNode node = nodeUID.HasValue ? FindNode(nodeUID.Value) : treeView.SelectedNode;
            // A member node is swapped for its group. A group node has no Parent, so it is
            // expanded itself.
            if (node != null && node.Parent != null)
            {
                node = node.Parent;
            }
            if (node != null)
            {
                node.Expand();
            }
        }

        public void ExpandAllGroups()
        {
            treeView.ExpandAll();
            UpdateExpandedState();
        }

        public void CollapsesAllGroups()
        {
            treeView.CollapseAll();
            UpdateExpandedState();
        }

        private TreeNode FindNode(Guid nodeUID)
        {
            // Only the two levels BuildTree makes are searched, each group followed by its
            // members, and the first match wins. Every node built here has a LinkGroupDisplay in
            // Tag, so the cast holds.
            return treeView.Nodes.Cast<TreeNode>().SelectMany(g => new[] { g }.Concat(g.Nodes.Cast<TreeNode>()))
                .FirstOrDefault(n => ((LinkGroupDisplay)n.Tag).UID == nodeUID);
        }

        /// <summary>
        /// Groups become top nodes, members the children of the node whose UID is their ParentUID;
        /// the first group is focused.
        /// </summary>
        private void BuildTree()
        {
            // BeginUpdate and EndUpdate stop the tree from redrawing once per added node.
            treeView.BeginUpdate();
            treeView.Nodes.Clear();
            List<LinkGroupDisplay> rows = DataSource as List<LinkGroupDisplay> ?? new List<LinkGroupDisplay>();
            // Groups keep list order. A member whose ParentUID matches no group is not shown: with
            // rows A (group), B (parent A) and C (parent X), the tree is A with B under it.
            foreach (LinkGroupDisplay group in rows.Where(r => !r.ParentUID.HasValue))
            {
                TreeNode groupNode = treeView.Nodes.Add(group.Displayname);
                groupNode.Tag = group;
                foreach (LinkGroupDisplay member in rows.Where(r => r.ParentUID == group.UID))
                {
                    groupNode.Nodes.Add(new TreeNode(member.Displayname) { Tag = member });
                }
            }
            treeView.EndUpdate();

            if (treeView.Nodes.Count > 0)
            {
                // Setting the selection raises AfterSelect, so each non-empty rebuild fires
                // OnGroupSelected.
                treeView.SelectedNode = treeView.Nodes[0];
            }
            UpdateExpandedState();
        }

        private void UpdateExpandedState()
        {
            List<TreeNode> groups = treeView.Nodes.Cast<TreeNode>().ToList();
            // A group without members counts as expanded, since it hides nothing. An empty tree is
            // never AllExpanded.
            AllExpanded = groups.Count > 0 && groups.All(g => g.IsExpanded || g.Nodes.Count == 0);
            // All over an empty list is true, so an empty tree counts as AllCollapsed.
            AllCollapsed = groups.All(g => !g.IsExpanded);
        }

        private void treeView_AfterSelect(object sender, TreeViewEventArgs e)
        {
            OnGroupSelected?.Invoke(this, EventArgs.Empty);
        }

        private void treeView_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            LinkGroupDisplay row = e.Node.Tag as LinkGroupDisplay;
            // Double-clicking a group node does nothing; only member rows open a pop-out.
            if (row == null || !row.ParentUID.HasValue)
            {
                return;
            }

            OnEntitySelected?.Invoke(this, EventArgs.Empty);
            // The pop-out opens the member's ItemUID, not the row's own UID.
            SoldeLin.Entity.Classes.FormManager.DisplayCustomerPopOut(row.ItemUID);
        }

        private void treeView_AfterCollapse(object sender, TreeViewEventArgs e)
        {
            // The flags are updated before the event, so handlers read the state after the change.
            UpdateExpandedState();
            OnNodeCollapse?.Invoke(this, EventArgs.Empty);
        }

        private void treeView_AfterExpand(object sender, TreeViewEventArgs e)
        {
            UpdateExpandedState();
            OnNodeExpand?.Invoke(this, EventArgs.Empty);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.treeView = new TreeView();
            this.bindingSource = new BindingSource(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // treeView
            // 
            this.treeView.Dock = DockStyle.Fill;
            this.treeView.HideSelection = false;
            this.treeView.Name = "treeView";
            this.treeView.TabIndex = 0;
            this.treeView.AfterSelect += new TreeViewEventHandler(this.treeView_AfterSelect);
            this.treeView.NodeMouseDoubleClick += new TreeNodeMouseClickEventHandler(this.treeView_NodeMouseDoubleClick);
            this.treeView.AfterCollapse += new TreeViewEventHandler(this.treeView_AfterCollapse);
            this.treeView.AfterExpand += new TreeViewEventHandler(this.treeView_AfterExpand);
            // 
            // bindingSource
            // 
            this.bindingSource.DataSource = typeof(LinkGroupDisplay);
            // 
            // GroupTreeListControl
            // 
            this.Controls.Add(this.treeView);
            this.Name = "GroupTreeListControl";
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
