/*
 * Declares the calls of the older letter system: listing letters by an optional category, and
 * loading, creating, saving and deleting one letter. For a letter run, it also maps entity UIDs to
 * contact UIDs and fetches extended fields by SQL.
 */
using System;
using System.Collections.Generic;
using ReportEntities.Reports;
using ReportEntities.ReportViews;

namespace Proxies.ReportingServiceProxy
{
    /// <summary>
    /// Letters of the older letter system and the extended letter fields.
    /// </summary>
    public partial interface IReportingService
    {
        List<LettersView> ReturnLetterViews(Guid? categoryUID);
        Letter ReturnLetter(Guid letterUID);
        Letter CreateNewLetter();
        void SaveLetter(Letter letter, bool asNew, Guid userUID);
        void DeleteLetter(Guid letterUID);
        List<Guid> ReturnContactGuidListForLetters(List<Guid> entityUIDList);
        List<AuxiliaryPrimaryContactReportView> GetExtendedLetterInformation(string sql);
    }
}
