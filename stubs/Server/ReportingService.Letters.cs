// Stand-in for the missing server: letters of the older letter system and the primary contact's letter fields.
using System;
using System.Collections.Generic;
using System.Linq;
using ReportEntities.Reports;
using ReportEntities.ReportViews;

namespace Server
{
    public partial class ReportingService
    {
        public List<LettersView> ReturnLetterViews(Guid? categoryUID) =>
            Db.Query<LettersView>("SELECT * FROM LettersView WHERE @p0 IS NULL OR CategoryUID = @p0 ORDER BY DisplayName", categoryUID);

        public Letter ReturnLetter(Guid letterUID) => Db.QueryOne<Letter>("SELECT * FROM Letter WHERE UID = @p0", letterUID);

        public Letter CreateNewLetter() => new Letter { UID = Guid.NewGuid() };

        /// <summary>Writes the letter; saved as new, it gets a new UID.</summary>
        public void SaveLetter(Letter letter, bool asNew, Guid userUID)
        {
            if (asNew && Db.Scalar("SELECT COUNT(*) FROM Letter WHERE UID = @p0", letter.UID).ToString() != "0")
                letter.UID = Guid.NewGuid();
            Db.Save("Letter", letter);
            Db.Execute("UPDATE Letter SET EntryUserUID = @p0, EntryDate = @p1 WHERE UID = @p2", userUID, DateTime.Now, letter.UID);
        }

        public void DeleteLetter(Guid letterUID) => Db.Execute("DELETE FROM Letter WHERE UID = @p0", letterUID);

        public List<Guid> ReturnContactGuidListForLetters(List<Guid> entityUIDList) =>
            entityUIDList.SelectMany(uid => Db.Query<Contact>("SELECT UID FROM Contact WHERE EntityUID = @p0 ORDER BY UID", uid)).Select(c => c.UID).ToList();

        public List<AuxiliaryPrimaryContactReportView> GetExtendedLetterInformation(string sql) => Db.Query<AuxiliaryPrimaryContactReportView>(sql);

        private class Contact
        {
            public Guid UID { get; set; }
        }
    }
}
