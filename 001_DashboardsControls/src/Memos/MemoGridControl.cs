/*
 * Lays out a fixed three-column grid for memo rows, bound by field name and ordered by
 * VisibleIndex.
 */
using CustomControls;
using DevExpress.XtraGrid.Columns;

namespace Dashboards.Controls.Memos
{
    /// <summary>The user's memos: subject, when sent, and whether read.</summary>
    public class MemoGridControl : BaseGridControl
    {
        public MemoGridControl()
        {
            gridView.Columns.AddRange(new[]
            {
                new GridColumn { FieldName = "Subject", Caption = "Subject", Visible = true, VisibleIndex = 0 },
                new GridColumn { FieldName = "SentDate", Caption = "Sent", Visible = true, VisibleIndex = 1 },
                new GridColumn { FieldName = "IsRead", Caption = "Read", Visible = true, VisibleIndex = 2 }
            });
            // Turns off editing for the whole view, so the Read column shows its state but can't
            // be changed here.
            gridView.OptionsBehavior.Editable = false;
        }
    }
}
