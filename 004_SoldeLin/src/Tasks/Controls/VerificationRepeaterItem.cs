/*
 * Shows one waiting task in a repeater row: a bold description, a detail line, and Accept, Decline
 * and Remove buttons. The row reads its task from the base DataSource once that is assigned.
 * Decline sets a flag, and IsDeclined combines that flag with the task's stored status "D".
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using CustomControls;
using Entities;

namespace SoldeLin.Tasks.Controls
{
    /// <summary>
    /// One task waiting for the user's answer: Accept submits it, Decline marks it declined and
    /// submits it, Remove cancels it (see VerificationForm).
    /// </summary>
    public class VerificationRepeaterItem : DataRepeaterItem
    {
        private readonly Label _descriptionLabel;
        private readonly Label _detailLabel;
        /// <summary>
        /// True only after this row's Decline was clicked; a task declined earlier shows through
        /// VerificationStatus instead.
        /// </summary>
        private bool _declined;

        public VerificationRepeaterItem()
        {
            // Both labels span x 3 to 333, the 60-wide buttons start at 340, 403 and 466, and the
            // 530 by 45 size fits the last button, which ends at 526.
            _descriptionLabel = new Label { Left = 3, Top = 3, Width = 330, AutoEllipsis = true, Font = new Font(Font, FontStyle.Bold), BackColor = Color.Transparent };
            _detailLabel = new Label { Left = 3, Top = 22, Width = 330, AutoEllipsis = true, BackColor = Color.Transparent };
            var acceptButton = new Button { Text = "Accept", Left = 340, Top = 8, Width = 60 };
            var declineButton = new Button { Text = "Decline", Left = 403, Top = 8, Width = 60 };
            var removeButton = new Button { Text = "Remove", Left = 466, Top = 8, Width = 60 };
            acceptButton.Click += (s, e) => Submit();
            declineButton.Click += (s, e) =>
            {
                // Set before Submit, so IsDeclined already returns true while Submit runs.
                _declined = true;
                Submit();
            };
            removeButton.Click += (s, e) => Cancel();
            Controls.AddRange(new Control[] { _descriptionLabel, _detailLabel, acceptButton, declineButton, removeButton });
            Size = new Size(530, 45);
        }

        public TasksView Task
        {
            // Null when no data source is set or when it is not a TasksView.
            get { return DataSource as TasksView; }
        }

        /// <summary>
        /// Declined by this user now, or a declined task that came back to its owner.
        /// </summary>
        public bool IsDeclined()
        {
            return _declined || (Task != null && Task.VerificationStatus == "D");
        }

        protected override void OnDataSourceAssigned(object sender, EventArgs e)
        {
            // With no TasksView the labels keep their earlier text.
            if (Task != null)
            {
                _descriptionLabel.Text = Task.Description;
                // Gives the entity name, two spaces, "Due:" and the short date, with "
                // (declined)" appended when the stored status is "D".
                _detailLabel.Text = string.Format("{0}  Due: {1:d}{2}", Task.EntityDisplayName, Task.DueDate,
                    Task.VerificationStatus == "D" ? "  (declined)" : string.Empty);
            }
            base.OnDataSourceAssigned(sender, e);
        }
    }
}
