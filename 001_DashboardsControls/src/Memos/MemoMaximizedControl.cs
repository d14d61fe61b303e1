/*
 * Fetches the current user's memos from the thin data service and binds them to a memo grid that
 * fills the view. RefreshData() loads by SystemGlobals.User.UID and passes the result to
 * RefreshData(object), which stores and binds it.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Dashboards.Controls.Base;
using Entities;
using Proxies;
using SystemShared;

namespace Dashboards.Controls.Memos
{
    /// <summary>The full view of the memos tile: the memos sent to the user, newest first.</summary>
    public class MemoMaximizedControl : BaseMaximizedControl
    {
        private readonly MemoGridControl _grid;

        public MemoMaximizedControl()
        {
            _grid = new MemoGridControl { Dock = DockStyle.Fill, Name = "gridControl" };
            Controls.Add(_grid);
            // Index 0 brings the grid to the front of the z-order, so it docks last and fills the
            // space left by other docked controls.
            Controls.SetChildIndex(_grid, 0);
            GridControl = _grid;
            Code = "MEMOS";
        }

        public List<Memo> Memos { get; private set; }

        public override void RefreshData()
        {
            RefreshData(ProxyManager.ThinDataServiceProxy.GetUserMemos(SystemGlobals.User.UID));
        }

        public override void RefreshData(object data)
        {
            base.RefreshData(data);
            _grid.DataSource = Memos = data as List<Memo>;
        }

        public override void LoadControls()
        {
            if (IsSetup)
                return;

            // This view sets no defaults and loads no saved ones; it only builds its controls and
            // marks itself set up.
            LoadControls(false, false, false);
            IsSetup = true;
        }

        public override void SetDefaults()
        {
        }
    }
}
