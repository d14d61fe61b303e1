/*
 * Manages the link groups of one customer. A tree shows each group with its linked customers, a
 * toolbar creates, edits and deletes groups or links, and a side search panel adds customers to
 * the selected group. Toolbar clicks and child-control events all funnel into ToggleControlStates,
 * which sets which buttons are enabled and shows or hides the group-name and search panels. Each
 * data change goes through ProxyManager.ThinDataServiceProxy and is followed by LoadGroupTree,
 * after which focus and expansion are restored by UID lookups in the reloaded list.
 */
using CustomControls;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;
using Entities;
using SoldeLin.Customers.Controls;
using IMSGlyphs;
using Proxies;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace SoldeLin.Customers.Forms
{
    public partial class LinkCustomerForm : FMCForm
    {
        private Guid CustomerUID;
        /// <summary>
        /// One-shot flag read by GroupSelected: when set, the next counted selection event clears
        /// it instead of recomputing the toolbar state.
        /// </summary>
        private bool LeaveLinkSelectionOpen;
        /// <summary>
        /// Counts GroupSelected calls; its state logic only runs when the count is exactly 1 on
        /// entry.
        /// </summary>
        private int focusedNodeCount;
        private bool newGroup;
        
        /// <summary>
        /// The designer lays out 604 client pixels with the search column starting at x=352, so the
        /// collapsed width leaves only the tree column in view.
        /// </summary>
        private const int _CollapsedWidth = 450;
        private const int _ExpandedWidth = 620;

        /// <summary>
        /// Each value maps to a set of enabled toolbar buttons and, for some values, a panel
        /// visibility change; GroupSelected and LinkSelected leave panel visibility untouched.
        /// </summary>
        private enum EnabledState
        {
            GroupSelected,
            EmptyDataSource,
            EditingGroup,
            AddingLink,
            LinkAdded,
            GroupEdited,
            LinkSelected
        }

        public LinkCustomerForm(Guid customerUID)
        {
            CustomerUID = customerUID;
            Text = "[Customer Linking]";

            // Width is set after InitializeComponent because the designer sets a 604-pixel client
            // size that would otherwise win.
            InitializeComponent();
            this.Width = _CollapsedWidth;

            CustomControls.Constants.AppearanceFonts.SetUpToolBarFonts(bar1, false);

            // Subscribed before the first load so that a save in the name editor always triggers a
            // reload of the tree.
            linkGroupEditControl1.GroupModified += linkGroupEditControl_GridRefresh;
            LoadGroupTree();
            // LoadGroupTree collapses every node, so the tree is expanded again here for the
            // initial view.
            groupTreeListControl1.ExpandAllGroups();

            // Selected() is only called when rows exist; for a group row ParentUID is null and
            // Guid.Empty is passed.
            if(groupTreeListControl1.bindingSource.Count > 0)
            {
                groupTreeListControl1.SetFocusedNode(groupTreeListControl1.Selected().ParentUID.GetValueOrDefault());
            }
            SetupGlyphs();
        }
        private void SetupGlyphs()
        {
            this.newBarButtonItem.ImageOptions.Image = GlyphManager.New;
            this.editBarButtonItem.ImageOptions.Image = GlyphManager.Edit;
            this.deleteBarButtonItem.ImageOptions.Image = GlyphManager.Delete;
            this.linkBarButtonItem.ImageOptions.Image = GlyphManager.Add;
            this.expandBarButtonItem.ImageOptions.Image = GlyphManager.Expand;
        }
        /// <summary>
        /// Clearing DataSource first forces the tree to rebind even if the proxy returns an equal
        /// list. An empty result puts the form in EmptyDataSource, where only New stays enabled.
        /// </summary>
        private void LoadGroupTree()
        {
            groupTreeListControl1.DataSource = null;
            groupTreeListControl1.DataSource = ProxyManager.ThinDataServiceProxy.GetLinkGroupDisplays(CustomerUID);
            groupTreeListControl1.Refresh();
            groupTreeListControl1.CollapsesAllGroups();
            if (groupTreeListControl1.bindingSource.Count <= 0)
            {
                ToggleControlStates(EnabledState.EmptyDataSource);
            }
        }
        /// <summary>
        /// A root row (no ParentUID) always gets GroupSelected. The first call only counts. On a
        /// later call with the count at 1, the toolbar is recomputed unless LeaveLinkSelectionOpen
        /// is set; in that case the flag is cleared instead and the count moves past 1.
        /// </summary>
        private void GroupSelected(object sender, EventArgs e)
        {
            if (!groupTreeListControl1.Selected().ParentUID.HasValue)
            {
                ToggleControlStates(EnabledState.GroupSelected);
            }
            if (focusedNodeCount == 1)
            {
                if (!LeaveLinkSelectionOpen)
                {
                    focusedNodeCount = 0;
                    if (!groupTreeListControl1.Selected().ParentUID.HasValue) { ToggleControlStates(EnabledState.GroupSelected); }
                    else { ToggleControlStates(EnabledState.LinkSelected); }
                }
                else { LeaveLinkSelectionOpen = false; }                
            }
            focusedNodeCount++;
        }
        private void EntitySelected(object sender, EventArgs e)
        {
            ToggleControlStates(EnabledState.LinkSelected);
        }
        /// <summary>
        /// Raised by the name editor's cancel. Both target states hide the name panel, and
        /// EmptyDataSource keeps Edit, Delete and Link disabled when there is nothing to act on.
        /// </summary>
        private void CancelClick(object sender, EventArgs e)
        {
            ToggleControlStates((groupTreeListControl1.bindingSource.Count <= 0) ? EnabledState.EmptyDataSource : EnabledState.GroupEdited);
        }
        /// <summary>
        /// The caption is the only record of the toggle state, so it is flipped without
        /// re-collapsing once the user has collapsed every node by hand.
        /// </summary>
        private void NodeCollapsed(object sender, EventArgs e)
        {
            if (groupTreeListControl1.AllCollapsed)
            {
                if (expandBarButtonItem.Caption == "Collapse All")
                {
                    ChangeExpandButton(false);
                }
            }
        }
        private void NodeExpanded(object sender, EventArgs e)
        {
            if (groupTreeListControl1.AllExpanded)
            {
                if (expandBarButtonItem.Caption == "Expand All")
                {
                    ChangeExpandButton(false);
                }
            }
        }
        /// <summary>
        /// Each call swaps the caption between "Expand All" and "Collapse All". With
        /// performOperation true (button click) the tree is expanded or collapsed too. With false
        /// (node events) only the caption is synced; any other caption is left unchanged.
        /// </summary>
        private void ChangeExpandButton(bool performOperation)
        {
            if (expandBarButtonItem.Caption == "Expand All")
            {
                if (performOperation) { groupTreeListControl1.ExpandAllGroups(); }
                expandBarButtonItem.Caption = "Collapse All";
            }
            else if (expandBarButtonItem.Caption == "Collapse All")
            {
                if (performOperation) { groupTreeListControl1.CollapsesAllGroups(); }
                expandBarButtonItem.Caption = "Expand All";
            }
        }
        /// <summary>
        /// Maps a link row to its group's item UID. It finds the row whose node UID equals the
        /// link's ParentUID and returns Guid.Empty when none matches. It relies on the tree's
        /// DataSource being a List&lt;LinkGroupDisplay&gt;.
        /// </summary>
        private Guid GetGroupUidFromEntity(LinkGroupDisplay display)
        {
            return (groupTreeListControl1.DataSource as List<LinkGroupDisplay>).Where(g => g.UID == display.ParentUID).Select(g => g.ItemUID).FirstOrDefault();
        }
        /// <summary>
        /// Reverse mapping from a group's item UID to its tree node UID, used after a reload to
        /// find the node again; returns Guid.Empty when no row matches.
        /// </summary>
        private Guid GetGroupUidFromGroup(Guid groupItemUID)
        {
            return (groupTreeListControl1.DataSource as List<LinkGroupDisplay>).Where(g => g.ItemUID == groupItemUID).Select(g => g.UID).FirstOrDefault();
        }
        /// <summary>
        /// A link exists when some row sits under the given group node and carries the customer's
        /// item UID.
        /// </summary>
        private bool DoesLinkExist(Guid groupNodeUID, Guid customerItemUID)
        {
            return ((groupTreeListControl1.DataSource as List<LinkGroupDisplay>).Where(l => l.ParentUID == groupNodeUID && l.ItemUID == customerItemUID).FirstOrDefault() != null);
        }
        /// <summary>
        /// The first switch sets button enablement. The second sets panel visibility, so
        /// EditingGroup and AddingLink lock the whole toolbar while their panel is open.
        /// </summary>
        private void ToggleControlStates(EnabledState state)
        {
            switch (state)
            {
                case EnabledState.EditingGroup:
                case EnabledState.AddingLink:
                    newBarButtonItem.Enabled = false;
                    editBarButtonItem.Enabled = false;
                    deleteBarButtonItem.Enabled = false;
                    linkBarButtonItem.Enabled = false;
                    expandBarButtonItem.Enabled = false;
                    break;

                case EnabledState.EmptyDataSource:
                    newBarButtonItem.Enabled = true;
                    editBarButtonItem.Enabled = false;
                    deleteBarButtonItem.Enabled = false;
                    linkBarButtonItem.Enabled = false;
                    expandBarButtonItem.Enabled = false;
                    break;

                case EnabledState.GroupSelected:
                case EnabledState.GroupEdited:
                    newBarButtonItem.Enabled = true;
                    editBarButtonItem.Enabled = true;
                    deleteBarButtonItem.Enabled = true;
                    linkBarButtonItem.Enabled = true;
                    expandBarButtonItem.Enabled = true;
                    break;

                case EnabledState.LinkAdded:
                case EnabledState.LinkSelected:
                    newBarButtonItem.Enabled = false;
                    editBarButtonItem.Enabled = false;
                    deleteBarButtonItem.Enabled = true;
                    linkBarButtonItem.Enabled = true;
                    expandBarButtonItem.Enabled = true;
                    break;
            }

            switch (state)
            {
                case EnabledState.AddingLink:
                    clientLayoutControlGroup.Visibility = LayoutVisibility.Always;
                    break;

                case EnabledState.EditingGroup:
                    nameLayoutControlGroup.Visibility = LayoutVisibility.Always;
                    break;

                case EnabledState.EmptyDataSource:
                case EnabledState.GroupEdited:
                    nameLayoutControlGroup.Visibility = LayoutVisibility.Never;
                    break;

                case EnabledState.LinkAdded:
                    clientLayoutControlGroup.Visibility = LayoutVisibility.Never;
                    break;
            }
        }
        /// <summary>
        /// Both paths end in EditingGroup, which keeps the toolbar locked until the editor raises
        /// GroupModified or OnCancelClick.
        /// </summary>
        private void OpenNameControl(bool edit)
        {
            newGroup = true;

            if (edit) 
            { 
                linkGroupEditControl1.LoadLinkGroup(groupTreeListControl1.SelectedUID());
            }
            else
            {
                linkGroupEditControl1.NewLinkGroup(CustomerUID);
            }
            ToggleControlStates(EnabledState.EditingGroup);
        }
        private void newBarButtonItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            OpenNameControl(false);
        }
        private void editBarButtonItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            OpenNameControl(true);
        }
        private void linkBarButtonItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Shows the search column and widens the form so that the column fits.
            ToggleControlStates(EnabledState.AddingLink);
            this.Width = _ExpandedWidth;
        }
        private void okButton_Click(object sender, EventArgs e)
        {
            Guid groupUID = groupTreeListControl1.SelectedUID();
            Guid customerUID = customerSearchControl1.SelectedUID();

            Guid groupItemUID = Guid.Empty;
            Guid groupNodeUID = Guid.Empty;

            // A root row is the group itself. For a link row the target group is its parent, whose
            // item UID is resolved through the current list before any reload.
            if (!groupTreeListControl1.Selected().ParentUID.HasValue)
            {
                groupItemUID = groupTreeListControl1.Selected().ItemUID;
                groupNodeUID = groupTreeListControl1.Selected().UID;
            }
            else
            {
                groupItemUID = GetGroupUidFromEntity(groupTreeListControl1.Selected());
                groupNodeUID = groupTreeListControl1.Selected().ParentUID.GetValueOrDefault();
            }
            
            Guid customerItemUID = customerSearchControl1.SelectedUID();
            
            LeaveLinkSelectionOpen = true;
            
            // Adding the same customer twice to a group is skipped, but the group is still focused
            // below.
            if (!DoesLinkExist(groupNodeUID, customerItemUID))
            {
                ProxyManager.ThinDataServiceProxy.NewLink(groupItemUID, customerItemUID);
                LoadGroupTree();
                // Set again after LoadGroupTree so that the selection events raised by the reload
                // and the refocus do not reset the toolbar while the search panel stays open.
                this.LeaveLinkSelectionOpen = true;
                groupTreeListControl1.ExpandGroup(null);
            }
            
            groupTreeListControl1.SetFocusedNode(groupItemUID);
        }
        /// <summary>
        /// Called after the name editor saves. The editor's LinkGroup UID is an item UID, so it is
        /// mapped to the reloaded tree's node UID before the group is expanded and focused.
        /// </summary>
        public void linkGroupEditControl_GridRefresh(object sender, EventArgs e)
        {
            ToggleControlStates(EnabledState.GroupEdited);
            LeaveLinkSelectionOpen = true;
            newGroup = false;
            LoadGroupTree();
            groupTreeListControl1.ExpandGroup(GetGroupUidFromGroup((linkGroupEditControl1.DataSource as LinkGroup).UID));
            groupTreeListControl1.SetFocusedNode(GetGroupUidFromGroup((linkGroupEditControl1.DataSource as LinkGroup).UID));
        }        
        private void deleteBarButtonItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            LinkGroupDisplay selectedEntity = groupTreeListControl1.Selected();
            Guid parentUid = Guid.Empty;
            if (MessageBox.Show("Are you sure you want to remove " + selectedEntity.Displayname + " ?", "Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
            {
                // A root row deletes the whole group. A link row deletes only the link between its
                // parent group and the customer.
                if (!selectedEntity.ParentUID.HasValue)
                {
                    ProxyManager.ThinDataServiceProxy.DeleteLinkGroup(selectedEntity.ItemUID);
                }
                else
                {
                    ProxyManager.ThinDataServiceProxy.DeleteLink(GetGroupUidFromEntity(selectedEntity), selectedEntity.ItemUID);
                    // The parent's item UID is taken before LoadGroupTree replaces the list; after
                    // the reload it is mapped back to a node UID so the group stays expanded and
                    // focused.
                    parentUid = GetGroupUidFromEntity(selectedEntity);
                }
                LoadGroupTree();
                if (parentUid != Guid.Empty)
                {
                    Guid Uid = GetGroupUidFromGroup(parentUid);
                    groupTreeListControl1.ExpandGroup(Uid);
                    groupTreeListControl1.SetFocusedNode(Uid);
                }
            }
        }
        private void clientLayoutControlGroup_Hidden(object sender, EventArgs e)
        {
        }
        private void customerSearchControl1_CurrentChanged(object sender, EventArgs e)
        {
            // Only enables the OK/Cancel control; a null selection leaves it as it is.
            if (customerSearchControl1.Selected() != null)
            {
                okCancelControl1.Enabled = true;
            }
        }
        private void expandBarButtonItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            ChangeExpandButton(true);
        }
        /// <summary>
        /// The Close button hides the search column and restores the narrow width. Calling
        /// GroupSelected then re-enables the full toolbar if a group row is focused.
        /// </summary>
        private void cancelButton_Click(object sender, EventArgs e)
        {
            ToggleControlStates(EnabledState.LinkAdded);
            this.Width = _CollapsedWidth;
            GroupSelected(sender, e);
        }
    }
}
