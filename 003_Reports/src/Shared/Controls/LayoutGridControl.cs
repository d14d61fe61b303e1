/*
 * Grid of report layouts listed by display name in ascending order, with lookup by UID. Selected
 * and SelectedUID read the focused row through the base grid, and SetSelectedLayout moves the
 * focus to a given layout's row.
 */
namespace Reports.Shared.Controls
{
    using System;
    using DevExpress.XtraGrid.Views.Grid.ViewInfo;
	using ReportEntities;
    using ReportEntities.Reports;
    using Shared.Classes;

    public partial class LayoutGridControl : CustomControls.BaseGridControl
    {
        #region "Events"
        public event EventHandler OnSelect;
        #endregion

        #region "Constructors"
        public LayoutGridControl()
        {
            InitializeComponent();
        }

        #endregion

        #region "Methods"
        public ReportLayout Selected()
        {
            return Selected<ReportLayout>();
        }

        public override Guid SelectedUID()
        {
            // Returns Guid.Empty for an empty grid instead of reading a row that does not exist.
            return IsEmpty() ? Guid.Empty : Selected().UID;
        }

        public void SetSelectedLayout(Guid? layoutID)
        {
            // A null ID leaves the current focus unchanged.
            if (!layoutID.HasValue) return;

            DisplayMethods.FindRow(gridControl, "UID", layoutID);
	        gridView.FocusedRowHandle = gridView.LocateByValue("UID", layoutID);
        }

        protected override void OnCurrentChanged(object sender, EventArgs e)
        {
            base.OnCurrentChanged(sender, e);
        }
        #endregion
    }
}
