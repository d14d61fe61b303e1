using Entities;
using Entities.Constants;
using SoldeLin.Tasks.Classes;
using SoldeLin.Tasks.Controls;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace SoldeLin.Tasks.Forms
{
    public partial class VerificationForm : CustomControls.EVLAFENForm
    {
        #region Data Bindings
        /// <summary>
        /// Setting this rebinds the repeater and refreshes whether "Accept All" is shown.
        /// </summary>
        public List<TasksView> Tasks
        {
            get
            {
                return (dataRepeaterContainer1.DataSource as List<TasksView>);
            }
            set
            {
                dataRepeaterContainer1.DataSource = value;
                ToggleVisible();
            }
        }
        #endregion

        #region Constructors
        public VerificationForm()
        {
            InitializeComponent();

            // The designer leaves ItemType null and ItemHeight 0, so each row's type and 45-pixel
            // height are set here.
            dataRepeaterContainer1.ItemType = typeof(VerificationRepeaterItem);
            dataRepeaterContainer1.ItemHeight = 45;
        }
        #endregion

        #region Event Handlers
        private void ToggleVisible()
        {
            // "Accept All" is shown only while at least one task still has status "U".
            okCancelControl1.OkButtonVisible = this.Tasks.Any(t => t.VerificationStatus == "U");
        }

        /// <summary>
        /// Applies the action, drops that row, and closes the form once no rows remain.
        /// </summary>
        private void VerifyTask(object sender, ResourceVerificationActions action)
        {
            TaskManager.VerifyTask((sender as VerificationRepeaterItem).Task, action);

            dataRepeaterContainer1.Items.Remove(sender as VerificationRepeaterItem);

            if (dataRepeaterContainer1.Items.Count == 0)
                this.Close();

            ToggleVisible();
        }

        private void dataRepeaterContainer1_OnItemSubmit(object sender, EventArgs e)
        {
            VerificationRepeaterItem item = sender as VerificationRepeaterItem;
            // A declined item is submitted as Declined, anything else as Accepted.
            if (item != null)
                VerifyTask(sender, item.IsDeclined() ? ResourceVerificationActions.Declined : ResourceVerificationActions.Accepted);
        }

        private void dataRepeaterContainer1_OnItemCancel(object sender, EventArgs e)
        {
            VerificationRepeaterItem item = sender as VerificationRepeaterItem;
            // Removing a declined item uses DeclineDelete, otherwise Delete.
            if (item != null)
                VerifyTask(sender, item.IsDeclined() ? ResourceVerificationActions.DeclineDelete : ResourceVerificationActions.Delete);
        }

        private void okCancelControl1_CancelClick(object sender, EventArgs e)
        {
            this.Close();
        }

        private void okCancelControl1_OkClick(object sender, EventArgs e)
        {
            if (MessageBox.Show("This will verify all tasks. Do you wish to continue?", "Verify Task Confirmation",
            MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                // Only rows with status "U" are accepted. Other rows stay as they are.
                foreach (var r in dataRepeaterContainer1.Items)
                    if (((r as VerificationRepeaterItem).DataSource as TasksView).VerificationStatus == "U")
                        VerifyTask(r, ResourceVerificationActions.Accepted);
            }
        }
        #endregion
    }
}
