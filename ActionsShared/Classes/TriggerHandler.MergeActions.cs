using System;
using System.Linq;
using Entities;
using Entities.Actions;
using Proxies;

namespace ActionsShared.Classes
{
    public static partial class TriggerHandler
    {
        /// <summary>
        /// A new e-mail note for the customer from a merge action's schedule: its To, subject and
        /// body, ready for the user to send. Null when there is no schedule.
        /// </summary>
        public static NoteHeader CreateEmail(ActionSchedule actionSchedule, Guid entityUID, Guid recordUID, Guid userUID)
        {
            NoteHeader header = NewActionNote(actionSchedule, entityUID, userUID, "EML");
            if (header == null)
                return null;

            Note note = header.Notes.First();
            note.ToggleEmailAssigned();
            note.Email.SendTo = actionSchedule.SendTo;
            note.Email.Subject = actionSchedule.Subject;
            return header;
        }

        /// <summary>
        /// A new text-message note for the customer from a merge action's schedule. Null when
        /// there is no schedule.
        /// </summary>
        public static NoteHeader CreateText(ActionSchedule actionSchedule, Guid entityUID, Guid recordUID, string recordType, Guid userUID)
        {
            return NewActionNote(actionSchedule, entityUID, userUID, "SMS");
        }

        private static NoteHeader NewActionNote(ActionSchedule actionSchedule, Guid entityUID, Guid userUID, string noteType)
        {
            if (actionSchedule == null)
                return null;

            NoteHeader header = ProxyManager.ThinDataServiceProxy.NewNote(entityUID);
            header.Description = actionSchedule.Subject ?? actionSchedule.Description;
            header.EntryUserUID = userUID;
            Note note = header.Notes.First();
            note.NoteType = noteType;
            note.Text = actionSchedule.Body;
            note.EntryUserUID = userUID;
            return header;
        }
    }
}
