/*
 * Shows a supplied list of offline conversation messages in a grid that fills the view, and merges
 * single updated messages into it. RefreshData(object) stores and binds the list, and
 * UpdateControl edits the stored list and rebinds through the same method. LoadControls runs once,
 * guarded by IsSetup.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Dashboards.Classes;
using Dashboards.Controls.Base;
using Entities.Conversation;
namespace Dashboards.Controls.Messages
{
    /// <summary>
    /// The full view of the OFFMS tile: conversations that came while the user was away.
    /// </summary>
    public class OfflineMessagesMaximizedControl : BaseMaximizedControl
    {
        private readonly OfflineMessagesGridControl _grid;

        public OfflineMessagesMaximizedControl()
        {
            _grid = new OfflineMessagesGridControl { Dock = DockStyle.Fill, Name = "gridControl" };
            Controls.Add(_grid);
            // Index 0 brings the grid to the front of the z-order, so it docks last and fills the
            // space the other docked controls leave.
            Controls.SetChildIndex(_grid, 0);
            GridControl = _grid;
            Code = "OFFMS";
        }

        public OfflineMessagesGridControl Grid { get { return _grid; } }

        public List<OfflineMessage> Messages { get; private set; }

        public override void RefreshData(object data)
        {
            base.RefreshData(data);
            _grid.DataSource = Messages = data as List<OfflineMessage>;
        }

        public override void UpdateControl(object record)
        {
            var item = record as OfflineMessage;
            if (item == null || Messages == null)
                return;

            // Matching on uid replaces an earlier copy, so each message appears once and the
            // updated one moves to the end; nothing happens before the first list arrives.
            Messages.RemoveAll(a => a.uid == item.uid);
            Messages.Add(item);
            RefreshData(Messages);
        }

        public override void LoadControls()
        {
            if (IsSetup)
                return;

            LoadControls(false, false, false);
            SetDefaults();
            LoadSavedDefaults();
            IsSetup = true;
        }

        public override void SetDefaults()
        {
            SetDefaultDay(0);
        }
    }
}
