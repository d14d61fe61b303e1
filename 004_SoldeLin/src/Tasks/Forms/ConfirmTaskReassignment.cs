/*
 * Dialog shown when a task has no resources left. The caller reads Action after it closes: OK
 * means delete the task, and Cancel means assign the current user.
 */
using Entities.Constants;
using System;
using System.Windows.Forms;

namespace SoldeLin.Tasks.Forms
{
    public partial class ConfirmTaskReassignment : Form
    {
        public ResourceVerificationActions Action { get; set; }

        public ConfirmTaskReassignment()
        {
            InitializeComponent();
        }

        private void okCancelControl1_OkClick(object sender, EventArgs e)
        {
            Action = ResourceVerificationActions.DeleteTask;
            Close();
        }

        private void okCancelControl1_CancelClick(object sender, EventArgs e)
        {
            Action = ResourceVerificationActions.AssignToSelf;
            Close();
        }
    }
}
