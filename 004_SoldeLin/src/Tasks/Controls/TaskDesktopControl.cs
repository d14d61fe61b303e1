using System;
using System.Windows.Forms;
using CustomControls;
using SoldeLin.Core.Shared;
using SoldeLin.Tasks.Forms;

namespace SoldeLin.Tasks.Controls
{
    /// <summary>
    /// The tasks desktop: the task filter and its list, and the tasks waiting for verification.
    /// </summary>
    public class TaskDesktopControl : BaseDesktopControl
    {
        public TaskDesktopControl()
        {
            TaskFilter = new TaskFilterControl { Dock = DockStyle.Fill };
            var verifyButton = new Button { Text = "Verify Tasks...", Dock = DockStyle.Bottom };
            verifyButton.Click += VerifyClick;
            Controls.Add(TaskFilter);
            Controls.Add(verifyButton);
            // The filter fills what the desktop's bars leave (its editors lay under the top bar).
            TaskFilter.BringToFront();
        }

        public TaskFilterControl TaskFilter { get; private set; }

        private void VerifyClick(object sender, EventArgs e)
        {
            UpdateManager.UpdateFilteredTasks();
            if (UpdateManager.UnverifiedTasks == null || UpdateManager.UnverifiedTasks.Count == 0)
            {
                MessageBox.Show("No tasks are waiting for verification.", "Verify Tasks");
                return;
            }

            using (var form = new VerificationForm { Tasks = UpdateManager.UnverifiedTasks })
            {
                form.ShowDialog();
            }
        }
    }
}
