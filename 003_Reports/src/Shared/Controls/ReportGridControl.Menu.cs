namespace Reports.Shared.Controls
{
    using DevExpress.XtraGrid.Views.Grid;

    public partial class ReportGridControl
    {
        /// <summary>
        /// Notes whether the menu opening is the column header menu.
        /// </summary>
        private void gridView_PopupMenuShowing(object sender, PopupMenuShowingEventArgs e)
        {
            ColumnMenuShowing = e.MenuType == GridMenuType.Column;
        }
    }
}
