/*
 * Sets the tile code to USRGP before running the base SetupControl with false.
 */
using Dashboards.Controls.Base;

namespace Dashboards.Controls.IMS_User_Group
{
    /// <summary>The USRGP tile.</summary>
    public class UserGroupPreviewControl : BasePreviewControl
    {
        public UserGroupPreviewControl()
        {
            Code = "USRGP";
            SetupControl(false);
        }
    }
}
