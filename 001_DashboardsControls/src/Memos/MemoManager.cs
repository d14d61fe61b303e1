using Dashboards.Classes;
using Dashboards.Controls.Base;
using Proxies;
using SystemShared;

namespace Dashboards.Controls.Memos
{
    /// <summary>
    /// The memos tile, refreshed first of all: it tells whether the user has a memo not yet read.
    /// </summary>
    public class MemoManager : BaseDashboardManager
    {
        public MemoManager(MemoMaximizedControl maximizedControl, MemoPreviewControl previewControl)
        {
            AddMaximizedControl(maximizedControl);
            PreviewControl = previewControl;
            PreviewControl.MadeVisible += VisibilityChanged;
            PreviewControl.DoubleClicked += HandlePreviewDoubleClick;
        }

        public override void RefreshData(bool displayData, bool manual = false)
        {
            if (!PreviewControl.Visibility)
                return;

            DisplayData = displayData;
            bool unread = ProxyManager.ThinDataServiceProxy.DoesUserHaveUnreadMemo(SystemGlobals.User.UID);
            PreviewControl.UpdateControl(unread ? "New" : string.Empty);

            if (DocumentRefreshed != null)
                DocumentRefreshed(PreviewControl.Code, unread);
        }
    }
}
