/*
 * Declares notes with their list views and tags, plus related calls. These cover a primary
 * contact's e-mail, the main entity, a user by role, the texting limit, integration accounts, and
 * completing and verifying tasks. They also cover link items, phone lookup, call history and
 * entity merging.
 */
using System;
using System.Collections.Generic;
using Entities;
using Entities.Admin.Classes;

namespace Proxies.ThinDataServiceProxy
{
    /// <summary>
    /// The calls of notes, tasks, e-mail, the call center and the entity pop-outs.
    /// </summary>
    public partial interface IThinDataService
    {
        NoteHeader NewNote(Guid entityUID);
        NoteHeader GetNoteHeader(Guid uid);
        void SaveNote(NoteHeader noteHeader, Guid userUID);
        List<NoteHeadersView> GetNoteHeadersViews(Guid entityUID);
        List<Tag> GetNoteTags();
        string GetPrimaryContactEmail(Guid entityUID);
        MainEntity GetMainEntity(Guid entityUID);
        Guid? GetEntityUserUID(Guid entityUID, string role);
        /// <summary>
        /// Takes a maximum count and returns a bool, so the check and the update happen in one
        /// call.
        /// </summary>
        bool CheckAndUpdateTextingLimit(int textMax);
        void SaveIntegrationAccount(IntegrationAccount integrationAccount, bool isUserAccount);
        void CompleteTask(Guid noteHeaderUID, Guid userUID);
        /// <summary>
        /// The action is passed as a plain int, not an enum.
        /// </summary>
        void VerifyTask(Guid taskUID, Guid userUID, int action);
        List<Item> GetNoteLinkItems(Guid entityUID, string section);
        List<MainEntity> FindEntitiesByPhone(string phoneNumber);
        List<NoteHeadersView> GetCallHistory(DateTime? startDate, DateTime? endDate, Guid? entityUID, Guid? userUID);
        /// <summary>
        /// Takes source and destination entity identifiers and returns a Guid.
        /// </summary>
        Guid MergeEntities(Guid sourceUID, Guid destinationUID);
    }
}
