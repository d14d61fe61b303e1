/*
 * Sets up the preview-size report actions panel, with code RPRT, through the base class.
 */
namespace Dashboards.Controls.ReportActions
{
    public partial class ReportPreviewControl : Base.BasePreviewControl
    {
        public ReportPreviewControl()
        {
            InitializeComponent();

            Code = "RPRT";

            SetupControl(false);
        }
    }
}
