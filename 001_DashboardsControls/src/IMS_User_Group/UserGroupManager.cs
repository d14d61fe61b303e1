/*
 * Dashboard manager for a user-group preview control: the constructor stores the preview and
 * routes its MadeVisible and DoubleClicked events to the base manager's VisibilityChanged and
 * HandlePreviewDoubleClick handlers.
 */
using Dashboards.Controls.Base;
using Dashboards.Classes;

namespace Dashboards.Controls.IMS_User_Group
{
    public class UserGroupManager : BaseDashboardManager
    {
        #region Constructor

        public UserGroupManager(BaseMaximizedControl maximizedControl, UserGroupPreviewControl previewControl)
        {
            PreviewControl = previewControl;
            PreviewControl.MadeVisible += VisibilityChanged;
            PreviewControl.DoubleClicked += HandlePreviewDoubleClick;
        }

        #endregion

        #region Methods

        public override void RefreshData(bool displayData, bool manual = false)
        {
            
        }

        #endregion
    }
}
