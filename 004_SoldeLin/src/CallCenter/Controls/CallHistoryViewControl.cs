/*
 * Lists call-center notes in a grid with five columns added in code. SetUpControl fetches the
 * history with optional date bounds and an optional entity. A double click opens the selected
 * call's note, or with Ctrl held pops out its entity.
 */
using System;
using System.Windows.Forms;
using CustomControls;
using Entities;
using Proxies;
using SystemShared;

namespace SoldeLin.CallCenter.Controls
{
    /// <summary>
    /// The calls taken (call-center notes), for one entity or all, the user's own or everybody's
    /// (fullHistory). A double click opens the call's note, or (with the Ctrl key) pops out its entity
    /// through PopOutEntity.
    /// </summary>
    public class CallHistoryViewControl : BaseGridControl
    {
        public delegate void DelegatePopOutEntity(Guid entityUID);

        public delegate void DelegatePopOutNote(Guid noteHeaderUID);

        public CallHistoryViewControl()
        {
            GridDoubleClicked += RowDoubleClicked;
            // Each pair holds a field name of the history row and then its column caption.
            foreach (string[] column in new[] { new[] { "EntryStamp", "Date" }, new[] { "EntityDisplayName", "Caller" }, new[] { "Text", "Call" },
                new[] { "Description", "Description" }, new[] { "EnteredBy", "Taken By" } })
            {
                DevExpress.XtraGrid.Columns.GridColumn gridColumn = gridView.Columns.AddField(column[0]);
                gridColumn.Caption = column[1];
                gridColumn.Visible = true;
            }
        }

        public DelegatePopOutEntity PopOutEntity { get; set; }

        public DelegatePopOutNote PopOutNote { get; set; }

        public void SetUpControl(Guid? entityUID, bool fullHistory)
        {
            // Without dates, both bounds go to the service as null.
            SetUpControl(null, null, entityUID, fullHistory);
        }

        public void SetUpControl(DateTime? startDateTime, DateTime? endDateTime, Guid? entityUID, bool fullHistory)
        {
            // With fullHistory false, the query is limited to the signed-in user's UID. With true,
            // null passes no user filter.
            DataSource = ProxyManager.ThinDataServiceProxy.GetCallHistory(startDateTime, endDateTime, entityUID, fullHistory ? (Guid?)null : SystemGlobals.User.UID);
        }

        private void RowDoubleClicked(object sender, EventArgs e)
        {
            // If no row is selected, the click is ignored.
            NoteHeadersView call = Selected<NoteHeadersView>();
            if (call == null)
                return;

            // Ctrl opens the entity only when the row has one and PopOutEntity is set. Otherwise
            // the click falls through to the note, which goes to PopOutNote or, when that is
            // unset, to Notes FormManager.DisplayNote.
            if ((ModifierKeys & Keys.Control) == Keys.Control && call.EntityUID != Guid.Empty && PopOutEntity != null)
            {
                PopOutEntity(call.EntityUID);
            }
            else
            {
                (PopOutNote ?? (uid => Notes.Classes.FormManager.DisplayNote(uid)))(call.UID);
            }
        }
    }
}
