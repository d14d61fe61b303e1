// Stand-in for the missing server: merge templates, merged letters and merge actions.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using Entities;
using Entities.Merge;

namespace Server
{
    public partial class ReportingService
    {
        public List<MergeTemplateView> GetMergeTemplateViews() => Db.Query<MergeTemplateView>("SELECT * FROM MergeTemplateView ORDER BY DisplayName");

        public MergeTemplateView GetMergeTemplateView(Guid templateUID) => Db.QueryOne<MergeTemplateView>("SELECT * FROM MergeTemplateView WHERE UID = @p0", templateUID);

        public string GetRtfContentFromTemplate(Guid templateUID) => Db.Scalar("SELECT RTF FROM MergeTemplate WHERE UID = @p0", templateUID) as string;

        public byte[] GetWordDocFromTemplate(Guid templateUID) => Db.Scalar("SELECT WordDocument FROM MergeTemplate WHERE UID = @p0", templateUID) as byte[];

        public void SaveMergeTemplate(MergeTemplate template) => Db.Save("MergeTemplate", template);

        /// <summary>Writes the letter; a new one is dated now.</summary>
        public void SaveMergedLetter(MergedLetter letter, bool update)
        {
            if (!update || letter.DateRan == default(DateTime))
                letter.DateRan = DateTime.Now;
            Db.Save("MergedLetter", letter);
        }

        public MergedLetter GetMergedLetter(Guid letterUID) => Db.QueryOne<MergedLetter>("SELECT * FROM MergedLetter WHERE UID = @p0", letterUID);

        public List<MergedLetterView> GetMergedLetterViews(Guid entityUID) => Db.Query<MergedLetterView>("SELECT * FROM MergedLetterView WHERE EntityUID = @p0", entityUID);

        public void DeleteMergedLetter(Guid letterUID) => Db.Execute("DELETE FROM MergedLetter WHERE UID = @p0", letterUID);

        /// <summary>Queues the action for the user; a merge's e-mail is sent from a schedule of its own: its To, subject and merged text.</summary>
        public void SaveMergeAction(MergeAction mergeAction, Guid userUID, bool sent)
        {
            mergeAction.Sent = mergeAction.Sent || sent;
            if (mergeAction.ScheduleUID == null && mergeAction.MergeActionSection == "EMAIL" && mergeAction.RecordData != null)
            {
                Note note = ((NoteHeader)new DataContractSerializer(typeof(NoteHeader)).ReadObject(new MemoryStream(mergeAction.RecordData))).Notes.First();
                mergeAction.ScheduleUID = Guid.NewGuid();
                Db.Execute("INSERT INTO ActionSchedule (UID, Description, ActionScheduleTypeCode, SendTo, Subject, Body) VALUES (@p0, @p1, 'ONCE', @p2, @p3, @p4)",
                    mergeAction.ScheduleUID, mergeAction.Description, note.Email?.SendTo, note.Email?.Subject, note.Text);
            }
            Db.Save("MergeAction", mergeAction);
            Db.Execute("UPDATE MergeAction SET UserUID = @p0 WHERE UID = @p1", userUID, mergeAction.UID);
        }
    }
}
