// Stand-in for DevExpress: a grid's views (a plain grid view is made when none is set).
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraGrid
{
    public partial class GridControl
    {
        /// <summary>The views; a grid without a main view gets a grid view with a column per field of its rows.</summary>
        public ViewCollection Views
        {
            get
            {
                if (MainView == null)
                    MainView = new GridView(this);
                return ViewCollection;
            }
        }
    }
}
