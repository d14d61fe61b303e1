// Stand-in for the missing server: notes, tasks, e-mail, links, the call center and entity merging.
using System;
using System.Collections.Generic;
using System.Linq;
using Entities;
using Entities.Admin.Classes;
using Entities.CallCenter.Classes;
using Entities.Constants;

namespace Server
{
    public partial class ThinDataService
    {
        /// <summary>
        /// A new thread (not stored until saved) with one empty note.
        /// </summary>
        public NoteHeader NewNote(Guid entityUID)
        {
            var header = new NoteHeader { UID = Guid.NewGuid(), EntityUID = entityUID, Entity = GetMainEntity(entityUID) };
            header.Notes.Add(new Note { UID = Guid.NewGuid(), NoteHeaderUID = header.UID, NoteHeader = header }.MarkAsAdded());
            return header.MarkAsAdded();
        }

        public NoteHeader GetNoteHeader(Guid uid)
        {
            NoteHeader header = Db.QueryOne<NoteHeader>("SELECT UID, EntityUID, Description, CategoryUID, EnteredByUID AS EntryUserUID, EntryStamp, SendToPrimary, SendCCPrimary, " +
                "UserDetails, Hidden FROM NoteHeader WHERE UID = @p0", uid);
            if (header == null)
                return null;

            header.Entity = GetMainEntity(header.EntityUID);
            foreach (Note note in Db.Query<Note>("SELECT * FROM Note WHERE NoteHeaderUID = @p0 ORDER BY EntryStamp DESC", uid))
            {
                note.NoteHeader = header;
                note.Email = Db.QueryOne<Entities.Email>("SELECT * FROM NoteEmail WHERE NoteUID = @p0", note.UID);
                if (note.Email != null)
                    note.Email.Note = note;
                header.Notes.Add(note);
            }

            header.Task = Db.QueryOne<Task>("SELECT UID, AssignedToUID AS PrimaryUserUID, StartDate, DueDate, CompletionDate, PercentComplete, Status, Priority, IsPrivate " +
                "FROM Task WHERE NoteHeaderUID = @p0", uid);
            if (header.Task != null)
            {
                foreach (TaskResource resource in Db.Query<TaskResource>("SELECT * FROM TaskResource WHERE TaskUID = @p0", header.Task.UID))
                    header.Task.TaskResources.Add(resource);
            }

            foreach (Tag tag in Db.Query<Tag>("SELECT t.UID, t.DisplayName FROM NoteTags n JOIN Tag t ON t.UID = n.TagUID WHERE n.NoteHeaderUID = @p0", uid))
                header.Tags.Add(tag);
            foreach (Guid policyUID in Db.Query<LinkRow>("SELECT PolicyUID AS ItemUID FROM PolicyNotes WHERE NoteHeaderUID = @p0", uid).Select(r => r.ItemUID))
                header.Policies.Add(new Policy { UID = policyUID });
            foreach (LinkRow link in Db.Query<LinkRow>("SELECT Section, ItemUID FROM NoteLink WHERE NoteHeaderUID = @p0", uid))
            {
                if (link.Section == "File")
                    header.FileHeaders.Add(new FileHeader { UID = link.ItemUID });
                else if (link.Section == "Acord")
                    header.AcordForms.Add(new AcordForm { UID = link.ItemUID });
                else if (link.Section == "Contact")
                    header.Contacts.Add(new Contact { UID = link.ItemUID });
            }

            header.CallData = Db.QueryOne<CallData>("SELECT UID, EntityUID, CallerName, PhoneNumber, UserUID, CallDate AS DateTime, LineNumber FROM CallLog WHERE NoteHeaderUID = @p0", uid);
            return header;
        }

        /// <summary>
        /// Writes the thread, its notes (a new note gets the user and the time), their e-mails,
        /// its task and the users it goes to, its tags and links, and its call.
        /// </summary>
        public void SaveNote(NoteHeader noteHeader, Guid userUID)
        {
            DateTime now = DateTime.Now;
            foreach (Note note in noteHeader.Notes)
            {
                note.NoteHeaderUID = noteHeader.UID;
                if (note.EntryStamp == DateTime.MinValue)
                {
                    note.EntryStamp = now;
                    note.EntryUserUID = userUID;
                }
            }
            Note first = noteHeader.Notes.OrderByDescending(n => n.EntryStamp).FirstOrDefault();
            Entities.Email mail = first != null && first.HasEmail ? first.Email : null;

            Db.Execute("INSERT OR REPLACE INTO NoteHeader (UID, EntityUID, Description, Text, CategoryUID, EnteredByUID, EntryStamp, IsEmail, Subject, EmailTo, SendToPrimary, " +
                "SendCCPrimary, UserDetails, Hidden) VALUES (@p0, @p1, @p2, @p3, @p4, COALESCE((SELECT EnteredByUID FROM NoteHeader WHERE UID = @p0), @p5), " +
                "COALESCE((SELECT EntryStamp FROM NoteHeader WHERE UID = @p0), @p6), @p7, @p8, @p9, @p10, @p11, @p12, @p13)",
                noteHeader.UID, noteHeader.EntityUID, noteHeader.Description, string.Join("\n", noteHeader.Notes.OrderByDescending(n => n.EntryStamp).Select(n => n.Text)),
                noteHeader.CategoryUID, userUID, now, mail != null, mail?.Subject, mail?.SendTo, noteHeader.SendToPrimary,
                noteHeader.SendCCPrimary, noteHeader.UserDetails, noteHeader.Hidden);

            foreach (Note note in noteHeader.Notes)
            {
                Db.Save("Note", note);
                Db.Execute("DELETE FROM NoteEmail WHERE NoteUID = @p0", note.UID);
                if (note.HasEmail)
                {
                    note.Email.NoteUID = note.UID;
                    Db.Save("NoteEmail", note.Email);
                }
            }

            SaveTask(noteHeader);
            SaveLinks(noteHeader);

            if (noteHeader.CallData != null)
            {
                CallData call = noteHeader.CallData;
                if (call.UID == Guid.Empty)
                    call.UID = Guid.NewGuid();
                Db.Execute("INSERT OR REPLACE INTO CallLog (UID, EntityUID, CallerName, PhoneNumber, UserUID, CallDate, NoteHeaderUID, LineNumber) VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7)",
                    call.UID, call.EntityUID, call.CallerName, call.PhoneNumber, call.UserUID ?? userUID, call.DateTime == DateTime.MinValue ? now : call.DateTime, noteHeader.UID, call.LineNumber);
            }

            if (noteHeader.HasTask)
                noteHeader.Task.AcceptChanges();
            foreach (Note note in noteHeader.Notes)
                note.AcceptChanges();
            noteHeader.AcceptChanges();
        }

        private void SaveTask(NoteHeader noteHeader)
        {
            Task task = noteHeader.Task;
            if (!noteHeader.HasTask)
            {
                Db.Execute("DELETE FROM TaskResource WHERE TaskUID IN (SELECT UID FROM Task WHERE NoteHeaderUID = @p0)", noteHeader.UID);
                Db.Execute("DELETE FROM Task WHERE NoteHeaderUID = @p0", noteHeader.UID);
                return;
            }

            bool completed = task.CompletionDate.HasValue || task.PercentComplete >= 100 || task.Status == "CM";
            bool verified = task.TaskResources.All(r => r.VerificationStatus != "U" && r.VerificationStatus != "D");
            Db.Execute("INSERT OR REPLACE INTO Task (UID, NoteHeaderUID, EntityUID, EntityType, AgencyUID, AssignedToUID, DueDate, Description, Completed, Verified, StartDate, " +
                "CompletionDate, PercentComplete, Status, Priority, IsPrivate) SELECT @p0, @p1, @p2, CASE WHEN e.EntityType = 'Agency Record' THEN 'R' ELSE 'C' END, e.AgencyUID, " +
                "@p3, @p4, @p5, @p6, @p7, @p8, @p9, @p10, @p11, @p12, @p13 FROM (SELECT @p2 AS UID) k LEFT JOIN Entity e ON e.UID = k.UID",
                task.UID, noteHeader.UID, noteHeader.EntityUID, task.PrimaryUserUID, task.DueDate, noteHeader.Description, completed, verified, task.StartDate,
                task.CompletionDate, task.PercentComplete, task.Status, task.Priority, task.IsPrivate);

            Db.Execute("DELETE FROM TaskResource WHERE TaskUID = @p0", task.UID);
            foreach (TaskResource resource in task.TaskResources)
            {
                if (resource.UID == Guid.Empty)
                    resource.UID = Guid.NewGuid();
                resource.TaskUID = task.UID;
                Db.Save("TaskResource", resource);
                resource.AcceptChanges();
            }
        }

        private void SaveLinks(NoteHeader noteHeader)
        {
            Db.Execute("DELETE FROM NoteTags WHERE NoteHeaderUID = @p0", noteHeader.UID);
            foreach (Tag tag in noteHeader.Tags)
                Db.Execute("INSERT OR IGNORE INTO NoteTags (NoteHeaderUID, TagUID) VALUES (@p0, @p1)", noteHeader.UID, tag.UID);

            Db.Execute("DELETE FROM PolicyNotes WHERE NoteHeaderUID = @p0", noteHeader.UID);
            foreach (Policy policy in noteHeader.Policies)
                Db.Execute("INSERT OR IGNORE INTO PolicyNotes (NoteHeaderUID, PolicyUID) VALUES (@p0, @p1)", noteHeader.UID, policy.UID);

            Db.Execute("DELETE FROM NoteLink WHERE NoteHeaderUID = @p0", noteHeader.UID);
            var links = noteHeader.FileHeaders.Select(f => new LinkRow { Section = "File", ItemUID = f.UID })
                .Concat(noteHeader.AcordForms.Select(a => new LinkRow { Section = "Acord", ItemUID = a.UID }))
                .Concat(noteHeader.Contacts.Select(c => new LinkRow { Section = "Contact", ItemUID = c.UID }));
            foreach (LinkRow link in links)
                Db.Execute("INSERT OR IGNORE INTO NoteLink (NoteHeaderUID, Section, ItemUID) VALUES (@p0, @p1, @p2)", noteHeader.UID, link.Section, link.ItemUID);
        }

        private class LinkRow
        {
            public string Section { get; set; }
            public Guid ItemUID { get; set; }
        }

        public List<NoteHeadersView> GetNoteHeadersViews(Guid entityUID) =>
            Db.Query<NoteHeadersView>("SELECT * FROM NoteHeadersView WHERE EntityUID = @p0 ORDER BY EntryStamp DESC", entityUID);

        public List<Tag> GetNoteTags() => Db.Query<Tag>("SELECT UID, DisplayName FROM Tag WHERE Active = 1 AND ShowInNotes = 1 ORDER BY DisplayName");

        /// <summary>
        /// The e-mail of the entity's primary contact.
        /// </summary>
        public string GetPrimaryContactEmail(Guid entityUID) =>
            Db.Scalar("SELECT c.Email FROM Entity e JOIN Contact c ON c.UID = e.PrimaryContactUID WHERE e.UID = @p0",
                entityUID) as string;

        public MainEntity GetMainEntity(Guid entityUID) =>
            Db.QueryOne<MainEntity>("SELECT UID, EntityName AS DisplayName, CASE WHEN EntityType = 'Agency Record' THEN 'R' ELSE 'C' END AS EntityType FROM Entity WHERE UID = @p0", entityUID);

        /// <summary>
        /// The user an entity's role names ("CSR": the entity's CSR); null for any other role.
        /// </summary>
        public Guid? GetEntityUserUID(Guid entityUID, string role)
        {
            if (role != "CSR")
                return null;
            string uid = Db.Scalar("SELECT CSRUID FROM Entity WHERE UID = @p0", entityUID) as string;
            return string.IsNullOrEmpty(uid) ? (Guid?)null : Guid.Parse(uid);
        }

        /// <summary>
        /// Counts a text against this month's limit; past the limit nothing is counted and the
        /// answer is false.
        /// </summary>
        public bool CheckAndUpdateTextingLimit(int textMax)
        {
            string month = DateTime.Today.ToString("yyyy-MM");
            long sent = Convert.ToInt64(Db.Scalar("SELECT COALESCE((SELECT Count FROM TextCount WHERE Month = @p0), 0)", month));
            if (sent >= textMax)
                return false;
            Db.Execute("INSERT OR REPLACE INTO TextCount (Month, Count) VALUES (@p0, @p1)", month, sent + 1);
            return true;
        }

        public void SaveIntegrationAccount(IntegrationAccount integrationAccount, bool isUserAccount) => Db.Save("IntegrationAccount", integrationAccount);

        public void CompleteTask(Guid noteHeaderUID, Guid userUID)
        {
            Db.Execute("UPDATE Task SET Completed = 1, PercentComplete = 100, Status = 'CM', CompletionDate = COALESCE(CompletionDate, @p1) WHERE NoteHeaderUID = @p0", noteHeaderUID, DateTime.Now);
            Guid? entityUID = Db.QueryOne<NoteHeadersView>("SELECT EntityUID FROM NoteHeader WHERE UID = @p0", noteHeaderUID)?.EntityUID;
            if (entityUID.HasValue)
                AddActivity(entityUID.Value, userUID, "TASK", "C", noteHeaderUID, noteHeaderUID);
        }

        /// <summary>
        /// The user's answer to a task: accepted; declined (the task comes back to the user who
        /// wrote it, as declined); dropped from the user's list; deleted; or taken by the user.
        /// </summary>
        public void VerifyTask(Guid taskUID, Guid userUID, int action)
        {
            switch ((ResourceVerificationActions)action)
            {
                case ResourceVerificationActions.Accepted:
                    Db.Execute("UPDATE TaskResource SET VerificationStatus = 'A' WHERE TaskUID = @p0 AND UserUID = @p1", taskUID, userUID);
                    break;
                case ResourceVerificationActions.Declined:
                    Db.Execute("UPDATE TaskResource SET VerificationStatus = 'D' WHERE TaskUID = @p0 AND UserUID = @p1", taskUID, userUID);
                    Db.Execute("INSERT INTO TaskResource (UID, TaskUID, UserUID, VerificationStatus) SELECT @p2, t.UID, h.EnteredByUID, 'D' FROM Task t " +
                        "JOIN NoteHeader h ON h.UID = t.NoteHeaderUID WHERE t.UID = @p0 AND h.EnteredByUID IS NOT NULL AND h.EnteredByUID <> @p1 " +
                        "AND NOT EXISTS (SELECT 1 FROM TaskResource r WHERE r.TaskUID = t.UID AND r.UserUID = h.EnteredByUID)", taskUID, userUID, Guid.NewGuid());
                    break;
                case ResourceVerificationActions.Delete:
                case ResourceVerificationActions.DeclineDelete:
                    Db.Execute("DELETE FROM TaskResource WHERE TaskUID = @p0 AND UserUID = @p1", taskUID, userUID);
                    break;
                case ResourceVerificationActions.DeleteTask:
                    Db.Execute("DELETE FROM TaskResource WHERE TaskUID = @p0", taskUID);
                    Db.Execute("DELETE FROM Task WHERE UID = @p0", taskUID);
                    return;
                case ResourceVerificationActions.AssignToSelf:
                    Db.Execute("DELETE FROM TaskResource WHERE TaskUID = @p0", taskUID);
                    Db.Execute("INSERT INTO TaskResource (UID, TaskUID, UserUID, VerificationStatus) VALUES (@p0, @p1, @p2, 'A')", Guid.NewGuid(), taskUID, userUID);
                    Db.Execute("UPDATE Task SET AssignedToUID = @p1 WHERE UID = @p0", taskUID, userUID);
                    break;
            }
            Db.Execute("UPDATE Task SET Verified = NOT EXISTS (SELECT 1 FROM TaskResource WHERE TaskUID = @p0 AND VerificationStatus IN ('U', 'D')) WHERE UID = @p0", taskUID);
        }

        /// <summary>
        /// The entity's records a note can be linked to (section Policy, File, Acord or Contact):
        /// Description and the record's UID as Value.
        /// </summary>
        public List<Item> GetNoteLinkItems(Guid entityUID, string section)
        {
            switch (section)
            {
                case "Policy":
                    return Db.Query<Item>("SELECT PolicyNumber AS Description, UID AS Value FROM Policy WHERE EntityUID = @p0 ORDER BY PolicyNumber", entityUID);
                case "File":
                    return Db.Query<Item>("SELECT Description, UID AS Value FROM FileHeader WHERE EntityUID = @p0 ORDER BY EntryStamp DESC", entityUID);
                case "Acord":
                    return Db.Query<Item>("SELECT Name AS Description, UID AS Value FROM AcordForm WHERE EntityUID = @p0 ORDER BY EntryStamp DESC", entityUID);
                case "Contact":
                    return Db.Query<Item>("SELECT TRIM(COALESCE(FirstName, '') || ' ' || COALESCE(LastName, '')) AS Description, UID AS Value FROM Contact WHERE EntityUID = @p0 " +
                        "ORDER BY LastName, FirstName", entityUID);
                default:
                    return new List<Item>();
            }
        }

        /// <summary>
        /// The entities with a contact whose phone number has the same digits.
        /// </summary>
        public List<MainEntity> FindEntitiesByPhone(string phoneNumber)
        {
            string digits = Digits(phoneNumber);
            if (digits.Length == 0)
                return new List<MainEntity>();

            return Db.Query<PhoneRow>("SELECT e.UID, e.EntityName AS DisplayName, CASE WHEN e.EntityType = 'Agency Record' THEN 'R' ELSE 'C' END AS EntityType, " +
                    "c.ResidentialPhoneNumber, c.BusinessPhoneNumber, c.MobilePhoneNumber FROM Entity e JOIN Contact c ON c.EntityUID = e.UID")
                .Where(r => new[] { r.ResidentialPhoneNumber, r.BusinessPhoneNumber, r.MobilePhoneNumber }.Any(p => Digits(p) == digits))
                .GroupBy(r => r.UID).Select(g => new MainEntity { UID = g.Key, DisplayName = g.First().DisplayName, EntityType = g.First().EntityType })
                .OrderBy(e => e.DisplayName).ToList();
        }

        private static string Digits(string phoneNumber)
        {
            string digits = new string((phoneNumber ?? string.Empty).Where(char.IsDigit).ToArray());
            return digits.Length == 11 && digits[0] == '1' ? digits.Substring(1) : digits;
        }

        private class PhoneRow
        {
            public Guid UID { get; set; }
            public string DisplayName { get; set; }
            public string EntityType { get; set; }
            public string ResidentialPhoneNumber { get; set; }
            public string BusinessPhoneNumber { get; set; }
            public string MobilePhoneNumber { get; set; }
        }

        public List<NoteHeadersView> GetCallHistory(DateTime? startDate, DateTime? endDate, Guid? entityUID, Guid? userUID) =>
            Db.Query<NoteHeadersView>("SELECT * FROM CallHistoryView WHERE (@p0 IS NULL OR EntryStamp >= @p0) AND (@p1 IS NULL OR EntryStamp <= @p1) " +
                "AND (@p2 IS NULL OR EntityUID = @p2) AND (@p3 IS NULL OR UserUID = @p3) ORDER BY EntryStamp DESC", startDate, endDate, entityUID, userUID);

        /// <summary>
        /// Moves the source entity's notes, tasks, calls, contacts, policies, files, activities,
        /// merged letters, merge actions and tags to the destination, then removes the source.
        /// </summary>
        public Guid MergeEntities(Guid sourceUID, Guid destinationUID)
        {
            foreach (string table in new[] { "NoteHeader", "Task", "CallLog", "Contact", "Policy", "FileHeader", "Activity", "AcordForm", "ExDate", "MergedLetter", "MergeAction" })
                Db.Execute(string.Format("UPDATE [{0}] SET EntityUID = @p1 WHERE EntityUID = @p0", table), sourceUID, destinationUID);
            Db.Execute("INSERT OR IGNORE INTO EntityTags (EntityUID, TagUID) SELECT @p1, TagUID FROM EntityTags WHERE EntityUID = @p0", sourceUID, destinationUID);
            Db.Execute("DELETE FROM EntityTags WHERE EntityUID = @p0", sourceUID);
            Db.Execute("DELETE FROM Entity WHERE UID = @p0", sourceUID);
            return destinationUID;
        }
    }
}
