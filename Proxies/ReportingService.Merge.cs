using System;
using System.Collections.Generic;
using Entities.Merge;

namespace Proxies.ReportingServiceProxy
{
    /// <summary>
    /// Merge templates, the letters merged from them and the actions (queued e-mails) a merge makes.
    /// </summary>
    public partial interface IReportingService
    {
        List<MergeTemplateView> GetMergeTemplateViews();
        MergeTemplateView GetMergeTemplateView(Guid templateUID);
        string GetRtfContentFromTemplate(Guid templateUID);
        byte[] GetWordDocFromTemplate(Guid templateUID);
        void SaveMergeTemplate(MergeTemplate template);
        void SaveMergedLetter(MergedLetter letter, bool update);
        MergedLetter GetMergedLetter(Guid letterUID);
        List<MergedLetterView> GetMergedLetterViews(Guid entityUID);
        void DeleteMergedLetter(Guid letterUID);
        void SaveMergeAction(MergeAction mergeAction, Guid userUID, bool sent);
    }
}
