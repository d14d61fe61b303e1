/*
 * Dropdown tree of letter categories, nested by ParentUID under UID, whose edit value is the
 * chosen category's UID. SetCurrentCategory focuses a node and copies its UID into the edit value,
 * which raises ItemSelected through EditValueChanged. Selected maps the current edit value back to
 * a category in SystemShared.SystemTypes.LetterCategories.
 */
namespace Reports.Shared.Controls
{
    using System;
    using System.Linq;
    using ReportEntities.Reports;

    public partial class LetterCategoryTreeControl : CustomControls.BaseDataContainerControl
    {
        #region "Events"
        public event EventHandler ItemSelected;
        #endregion

        #region "Constructors"
        public LetterCategoryTreeControl()
        {
            InitializeComponent();
        }
        #endregion

        #region "Methods"
        public LetterCategory Selected()
        {
            // Returns null when the edit value is not a Guid, such as the empty string set at
            // start, or when no category has that UID.
            return SystemShared.SystemTypes.LetterCategories.FirstOrDefault(c =>
            {
                if (!(treeListLookUpEdit1.EditValue is Guid)) return false;
                return c.UID == (Guid)treeListLookUpEdit1.EditValue;
            });
        }

        public void SetCurrentCategory(Guid categoryUID)
        {
            // Builds and refreshes the nodes before searching, then collapses the tree so only the
            // focused node's path is relevant.
            treeListLookUpEdit1.Properties.TreeList.ForceInitialize();
            treeListLookUpEdit1.Properties.TreeList.Refresh();
            treeListLookUpEdit1.Properties.TreeList.CollapseAll();

            // Guid.Empty selects the first visible node instead of searching.
            if (categoryUID != Guid.Empty)
            {
                treeListLookUpEdit1.Properties.TreeList.FocusedNode = treeListLookUpEdit1.Properties.TreeList.FindNodeByFieldValue("UID", categoryUID);
            }
            else
                treeListLookUpEdit1.Properties.TreeList.SetFocusedNode(treeListLookUpEdit1.Properties.TreeList.GetNodeByVisibleIndex(0));
            
            // When no node is focused, the edit value becomes null, so Selected returns null.
            treeListLookUpEdit1.EditValue = treeListLookUpEdit1.Properties.TreeList.FocusedNode?.GetValue(treeListLookUpEdit1.Properties.ValueMember);
        }

        private void treeListLookUpEdit1_EditValueChanged(object sender, EventArgs e)
        {
            // Passes on the inner lookup editor as sender, not this control.
            ItemSelected?.Invoke(sender, new EventArgs());
        }
        #endregion
    }
}
