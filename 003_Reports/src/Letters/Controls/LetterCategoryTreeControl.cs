/*
 * Shows letter categories as a tree bound through bindingSource, nesting each row under its
 * ParentUID. SetCurrentCategory moves focus to a category, and every focus change is passed on as
 * ItemSelected. Selected then reads the category the binding source points at.
 */
using System;
using System.Windows.Forms;

using ReportEntities.Reports;

namespace Reports.Letters.Controls
{
    public partial class LetterCategoryTreeControl : CustomControls.BaseDataContainerControl
    {
        public LetterCategoryTreeControl()
        {
            InitializeComponent();
        }

        public LetterCategory Selected()
        {
            return bindingSource.Current as LetterCategory;
        }

        public void SetCurrentCategory(Guid? categoryUID)
        {
            // Forcing initialization builds the nodes from the data source, so the search below
            // can find them before the tree is shown.
            treeList1.ForceInitialize();
            this.treeList1.Refresh();
            
            treeList1.CollapseAll();
            
            // With no id, focus goes to the node whose DisplayName is "General".
            if(categoryUID.HasValue)
                treeList1.FocusedNode = treeList1.FindNodeByFieldValue("UID", categoryUID);
            else
                treeList1.FocusedNode = treeList1.FindNodeByFieldValue("DisplayName", "General");
        }

        public event EventHandler ItemSelected;
        private void treeList1_FocusedNodeChanged(object sender, DevExpress.XtraTreeList.FocusedNodeChangedEventArgs e)
        {
            if (ItemSelected != null)
                ItemSelected(sender, new EventArgs());
        }
    }
}
