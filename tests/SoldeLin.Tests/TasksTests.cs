/*
 * Tests task notes: saving, listing in the side panel and on the tasks desktop, completion, and
 * verification by the assigned user. The constructor swaps UpdateManager's static side-bar grid,
 * scheduler grid and action group for fresh controls, and Dispose, which xUnit calls after each
 * test, restores the originals. SaveTask writes a task through the note window. Listed reads rows
 * from a grid's private GridControl in view order. Task descriptions get a GUID suffix so a test
 * finds only its own task.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraLayout;
using Entities;
using Entities.Constants;
using Proxies;
using SoldeLin.Core.Shared;
using SoldeLin.Notes.Forms;
using SoldeLin.Tasks.Controls;
using SoldeLin.Tasks.Forms;
using SystemShared;
using Xunit;
using NoteFormManager = SoldeLin.Notes.Classes.FormManager;

namespace SoldeLin.Tests
{
    public class TasksTests : IDisposable
    {
        /// <summary>
        /// This is a user UID other than the signed-in user's, used to assign, write and decline
        /// tasks.
        /// </summary>
        private static readonly Guid Jane = Guid.Parse("1f0e2d3c-4b5a-4968-8776-a5b4c3d2e102");

        /// <summary>
        /// These hold the controls UpdateManager had before the test so Dispose can put them back.
        /// </summary>
        private readonly TaskFilterControl _sideBar;
        private readonly TaskSummaryGridControl _scheduler;
        private readonly LayoutControlGroup _actionRequired;

        public TasksTests()
        {
            TestSession.Start();
            _sideBar = UpdateManager.TaskOnSideBar;
            _scheduler = UpdateManager.TasksInScheduler;
            _actionRequired = UpdateManager.ActionRequired;
            UpdateManager.TaskOnSideBar = new TaskFilterControl();
            UpdateManager.TasksInScheduler = new TaskSummaryGridControl();
            UpdateManager.ActionRequired = new LayoutControlGroup();
        }

        public void Dispose()
        {
            UpdateManager.TaskOnSideBar = _sideBar;
            UpdateManager.TasksInScheduler = _scheduler;
            UpdateManager.ActionRequired = _actionRequired;
        }

        private static NoteHeader SaveTask(string description, Guid assignedTo, int percentComplete = 0)
        {
            // OpenNote shows the new-task note window, and Write fills in its description and
            // text.
            NoteEditForm form = NotesTests.OpenNote(() => NoteFormManager.NewTask(NotesTests.Robert, null));
            NoteHeader header = NotesTests.Write(form, description, "Task text.");
            header.Task.PrimaryUserUID = assignedTo;
            header.Task.PercentComplete = percentComplete;
            // The private task control is bound to the edited task again before Save.
            Reach.Field<TaskEditControl>(form, "taskEditControl1").DataSource = header.Task;
            form.Presenter.Save();
            return header;
        }

        /// <summary>
        /// The rows the side panel's grid (or another task grid) shows.
        /// </summary>
        private static List<TasksView> Listed(TaskSummaryGridControl grid = null)
        {
            // With no grid given, the side panel's grid is read. Rows come from the view, so
            // filtering applies.
            var view = (DevExpress.XtraGrid.Views.Grid.GridView)Reach.Field<DevExpress.XtraGrid.GridControl>(grid ?? UpdateManager.TaskOnSideBar.TaskGrid, "gridControl").MainView;
            return Enumerable.Range(0, view.RowCount).Select(i => (TasksView)view.GetRow(i)).ToList();
        }

        [Fact]
        public void A_new_task_is_listed_in_the_side_panel_and_the_filter_narrows_the_list()
        {
            // A self-assigned task is listed with verification status "A".
            NoteHeader header = SaveTask("Send renewal offer " + Guid.NewGuid().ToString("N"), SystemGlobals.User.UID);

            UpdateManager.UpdateFilteredTasks();
            Assert.Contains(Listed(), t => t.NoteHeaderUID == header.UID && t.VerificationStatus == "A");

            // A text filter that matches nothing must leave the grid empty after the refresh.
            UpdateManager.TaskOnSideBar.TaskContains = "no task has this text";
            UpdateManager.UpdateFilteredTasks();
            Assert.Empty(Listed());
        }

        [Fact]
        public void The_tasks_menu_shows_the_tasks_desktop_with_the_users_own_tasks()
        {
            NoteHeader mine = SaveTask("Mine " + Guid.NewGuid().ToString("N"), SystemGlobals.User.UID);
            SaveTask("Jane's " + Guid.NewGuid().ToString("N"), Jane);
            Form window = ShowTasksDesktop();
            List<TasksView> listed = Listed(window.Controls.OfType<TaskDesktopControl>().Single().TaskFilter.TaskGrid);
            Assert.Contains(listed, t => t.NoteHeaderUID == mine.UID);
            // Every listed row must be assigned to the signed-in user, so the task for the other
            // user is not shown.
            Assert.All(listed, t => Assert.Equal(SystemGlobals.User.UID, t.AssignedToUID));
            window.Close();
        }

        [Fact]
        public void A_task_completed_from_the_tasks_desktop_leaves_its_list()
        {
            NoteHeader mine = SaveTask("Complete me " + Guid.NewGuid().ToString("N"), SystemGlobals.User.UID);
            Form window = ShowTasksDesktop();
            TaskSummaryGridControl grid = window.Controls.OfType<TaskDesktopControl>().Single().TaskFilter.TaskGrid;
            Assert.Contains(Listed(grid), t => t.NoteHeaderUID == mine.UID);

            NoteEditForm form = NotesTests.OpenNote(() => NoteFormManager.EditNote(mine.UID, UpdateManager.UpdateTaskControls));
            // The status is set through the private combo box, which is itself inside the private
            // task control.
            Reach.Field<ComboBox>(Reach.Field<TaskEditControl>(form, "taskEditControl1"), "_statusComboBox").SelectedValue = "CM";
            form.Presenter.Save();

            // The grid is read again without calling UpdateFilteredTasks. The UpdateTaskControls
            // callback passed to EditNote is what must refresh it.
            Assert.DoesNotContain(Listed(grid), t => t.NoteHeaderUID == mine.UID);
            window.Close();
        }

        private static Form ShowTasksDesktop()
        {
            // The menu texts include the "&" mnemonic marker. Last picks the most recently opened
            // window titled "Tasks".
            var menu = (ToolStripMenuItem)Reach.Field<MenuStrip>(TestSession.MainForm, "mainMenuStrip").Items.Cast<ToolStripItem>().Single(i => i.Text == "&Tasks");
            menu.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == "&Tasks").PerformClick();
            return Application.OpenForms.Cast<Form>().Last(f => f.Text == "Tasks");
        }

        [Fact]
        public void A_task_saved_at_100_percent_is_completed_and_leaves_the_open_list()
        {
            // Saving at 100 percent must mark the task completed.
            NoteHeader header = SaveTask("Done already " + Guid.NewGuid().ToString("N"), SystemGlobals.User.UID, 100);

            UpdateManager.UpdateFilteredTasks();
            Assert.DoesNotContain(Listed(), t => t.NoteHeaderUID == header.UID);
            // Only with IncludeCompleted does the completed task appear, with Completed set.
            UpdateManager.TaskOnSideBar.IncludeCompleted = true;
            UpdateManager.UpdateFilteredTasks();
            Assert.Contains(Listed(), t => t.NoteHeaderUID == header.UID && t.Completed);
        }

        [Fact]
        public void Accepting_a_task_in_the_verification_window_verifies_it()
        {
            NoteHeader fromJane = ProxyManager.ThinDataServiceProxy.NewNote(NotesTests.Robert);
            fromJane.Description = "From Jane " + Guid.NewGuid().ToString("N");
            // The note is made into a task for the signed-in user with an unverified ("U")
            // resource and saved as written by the other user.
            fromJane.ToggleTaskAssigned();
            fromJane.Task.PrimaryUserUID = SystemGlobals.User.UID;
            fromJane.Task.TaskResources.Add(new TaskResource { UID = Guid.NewGuid(), UserUID = SystemGlobals.User.UID, VerificationStatus = "U" });
            ProxyManager.ThinDataServiceProxy.SaveNote(fromJane, Jane);
            UpdateManager.UpdateFilteredTasks();
            TasksView seeded = UpdateManager.UnverifiedTasks.Single(t => t.NoteHeaderUID == fromJane.UID);

            using (var form = new VerificationForm { Tasks = new List<TasksView> { seeded } })
            {
                form.Show();
                var item = (VerificationRepeaterItem)Reach.Field<CustomControls.DataRepeaterContainer>(form, "dataRepeaterContainer1").Items[0];
                // The submit handler is invoked by reflection with the single repeater item, as a
                // click on submit would.
                Reach.Call(form, "dataRepeaterContainer1_OnItemSubmit", item, EventArgs.Empty);
            }

            UpdateManager.UpdateFilteredTasks();
            Assert.DoesNotContain(UpdateManager.UnverifiedTasks, t => t.UID == seeded.UID);
        }

        [Fact]
        public void A_declined_task_comes_back_to_its_writer_who_can_delete_it()
        {
            NoteHeader header = SaveTask("For Jane " + Guid.NewGuid().ToString("N"), Jane);
            Guid taskUID = header.Task.UID;
            // The new task first appears among the assigned user's unverified tasks.
            Assert.Contains(ProxyManager.ThinDataServiceProxy.GetUnverifiedTasks(Jane), t => t.UID == taskUID);

            // After the decline, the task returns to its writer's unverified list with status "D".
            ProxyManager.ThinDataServiceProxy.VerifyTask(taskUID, Jane, (int)ResourceVerificationActions.Declined);
            TasksView returned = ProxyManager.ThinDataServiceProxy.GetUnverifiedTasks(SystemGlobals.User.UID).Single(t => t.UID == taskUID);
            Assert.Equal("D", returned.VerificationStatus);

            using (var form = new VerificationForm { Tasks = new List<TasksView> { returned } })
            using (new DialogCloser(f => f is ConfirmTaskReassignment, f => Reach.Call(f, "okCancelControl1_OkClick", null, null)))
            {
                form.Show();
                var item = (VerificationRepeaterItem)Reach.Field<CustomControls.DataRepeaterContainer>(form, "dataRepeaterContainer1").Items[0];
                Reach.Call(form, "dataRepeaterContainer1_OnItemSubmit", item, EventArgs.Empty);
            }

            // Submitting the declined task deletes it, so the note header no longer has a task.
            Assert.Null(ProxyManager.ThinDataServiceProxy.GetNoteHeader(header.UID).Task);
        }
    }
}
