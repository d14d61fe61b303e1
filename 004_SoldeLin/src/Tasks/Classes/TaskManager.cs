using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Entities;
using Entities.Constants;
using Proxies;
using SoldeLin.Core.Shared;
using SoldeLin.Tasks.Forms;
using SystemShared;

namespace SoldeLin.Tasks.Classes
{
    /// <summary>
    /// Completing and verifying tasks; each change is told to the users of the task ("TASK").
    /// </summary>
    public static class TaskManager
    {
        /// <summary>
        /// Marks the task of the note thread complete.
        /// </summary>
        public static void CompleteTask(Guid noteHeaderUID)
        {
            ProxyManager.ThinDataServiceProxy.CompleteTask(noteHeaderUID, SystemGlobals.User.UID);
            Globals.MessageSwitchboard.SendMessage("TASK", noteHeaderUID, SystemGlobals.ApplicationUID, false);
            UpdateManager.UpdateTaskControls(noteHeaderUID);
        }

        /// <summary>
        /// The users the task is assigned to.
        /// </summary>
        public static List<Guid> GetTaskResourceUIDs(Task task)
        {
            if (task == null)
                return new List<Guid>();

            return task.TaskResources.Select(r => r.UserUID).Union(new[] { task.PrimaryUserUID }).Where(u => u != Guid.Empty).ToList();
        }

        /// <summary>
        /// Applies the user's answer to a task waiting for verification. A declined task that came
        /// back to its owner asks whether to delete it or take it back (ConfirmTaskReassignment).
        /// </summary>
        public static void VerifyTask(TasksView task, ResourceVerificationActions action)
        {
            if (action == ResourceVerificationActions.Declined && task.VerificationStatus == "D")
            {
                using (var confirm = new ConfirmTaskReassignment())
                {
                    confirm.ShowDialog();
                    action = confirm.Action;
                }
            }

            ProxyManager.ThinDataServiceProxy.VerifyTask(task.UID, SystemGlobals.User.UID, (int)action);
            Globals.MessageSwitchboard.SendMessage("TASK", task.NoteHeaderUID, SystemGlobals.ApplicationUID, false);
            UpdateManager.UpdateTaskControls(task.NoteHeaderUID);
        }
    }
}
