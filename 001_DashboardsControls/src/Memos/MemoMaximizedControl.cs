using Dashboards.Controls.Base;

namespace Dashboards.Controls.Memos
{
    /// <summary>The full view of the memos tile; memos are read where they are sent.</summary>
    public class MemoMaximizedControl : BaseMaximizedControl
    {
        public MemoMaximizedControl()
        {
            Code = "MEMOS";
        }

        public override void RefreshData()
        {
        }

        public override void LoadControls()
        {
            if (IsSetup)
                return;

            LoadControls(false, false, false);
            IsSetup = true;
        }

        public override void SetDefaults()
        {
        }
    }
}
