/*
 * Preview counterpart of the maximized merge-action control, sharing its "MRGAC" code and set up
 * through SetupControl(false).
 */
#region

using System.Windows.Forms;
using Dashboards.Controls.Base;
using Entities;

#endregion

namespace Dashboards.Controls.MergeActions
{
    public partial class MergeActionPreviewControl : BasePreviewControl
    {
        public MergeActionPreviewControl()
        {
            InitializeComponent();
            Code = "MRGAC";
            SetupControl(false);
        }
    }
}
