using Dashboards.Controls.Base;

namespace Dashboards.Classes
{
    /// <summary>
    /// What a pop-out window and the tile area need of a tile's manager.
    /// </summary>
    public interface IDashboardManager
    {
        Constants.DocumentStateChangedDelegate DocumentRefreshing { get; set; }

        Constants.DocumentUpdateCaptionDelegate DocumentRefreshed { get; set; }

        void RefreshData(bool displayData, bool manual = false);

        void RemoveMaximizedControlFromPopOut(BaseMaximizedControl control);
    }
}
