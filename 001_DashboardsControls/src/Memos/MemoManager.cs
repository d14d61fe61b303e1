/*
 * Shows on the memos tile whether the signed-in user has an unread memo, then loads the tile's
 * full views and refreshes them only when they are displayed. The constructor connects the tile's
 * MadeVisible and DoubleClicked events to the base manager's handlers.
 */
using Dashboards.Classes;
using Dashboards.Controls.Base;
using Proxies;
using SystemShared;

namespace Dashboards.Controls.Memos
{
    /// <summary>
    /// The memos tile, refreshed first of all: it tells whether the user has a memo not yet read;
    /// its full view, when shown, lists the user's memos.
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
            // A hidden tile skips the service call entirely; turning it back on raises
            // MadeVisible, which the constructor connected to VisibilityChanged.
            if (!PreviewControl.Visibility)
                return;

            DisplayData = displayData;
            bool unread = ProxyManager.ThinDataServiceProxy.DoesUserHaveUnreadMemo(SystemGlobals.User.UID);
            // The tile shows "New" for an unread memo and an empty text otherwise; UpdateControl
            // moves itself onto the UI thread when called from another one.
            PreviewControl.UpdateControl(unread ? "New" : string.Empty);
            // Full views are loaded on every refresh, displayed or not, but their data is
            // refreshed only for a displayed refresh.
            MaximizedControls.ForEach(c => c.LoadControls());
            if (DisplayData)
                MaximizedControls.ForEach(c => c.RefreshData());

            // Listeners receive the bool unread as the value, not the text shown on the tile.
            if (DocumentRefreshed != null)
                DocumentRefreshed(PreviewControl.Code, unread);
        }

        protected override void PopOutControl(BaseMaximizedControl sender)
        {
            // The pop-out gets a new view, loaded here, instead of the sender that was passed in.
            var popControl = new MemoMaximizedControl();
            popControl.LoadControls();
            base.PopOutControl(popControl);
        }
    }
}
