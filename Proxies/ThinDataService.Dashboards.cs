/*
 * Declares the dashboard reads: memo checks, appointment summaries over a start and end range for
 * a user, single claim and task view rows, offline conversations and their messages, and customers
 * with credits. It also declares clearing pending statuses and updating merge actions.
 */
using System;
using System.Collections.Generic;
using Entities;
using Entities.Actions;
using Entities.Appointments;
using Entities.Claims;
using Entities.Conversation;

namespace Proxies.ThinDataServiceProxy
{
    /// <summary>
    /// The dashboards' calls: single rows for live updates, memos, conversations, credits,
    /// pending statuses and the merge actions' schedules.
    /// </summary>
    public partial interface IThinDataService
    {
        bool DoesUserHaveUnreadMemo(Guid userUID);
        List<Memo> GetUserMemos(Guid userUID);
        List<AppointmentsView> GetAppointmentSummary(DateTime start, DateTime end, Guid userUID);
        ClaimsView GetClaimsView(Guid claimUID);
        TasksView GetTaskView(Guid taskUID);
        List<OfflineMessage> GetConversations(Guid userUID);
        List<ConversationMessage> GetConversationMessages(Guid conversationUID);
        void UpdateOfflineConversation(Guid conversationUID);
        List<CustomerWithCredits> GetCustomersWithCredits();
        /// <summary>
        /// Pending statuses can be cleared all at once, or only for a given list of transaction
        /// identifiers by the next call.
        /// </summary>
        void RemoveAllPendingStatuses();
        void RemovePendingStatusesFromList(List<Guid> transactionUIDs);
        ActionSchedule GetActionSchedule(Guid actionScheduleUID);
        /// <summary>
        /// Ties a merge action to a note identifier.
        /// </summary>
        void UpdateActionForMergeAction(Guid mergeActionUID, Guid noteUID);
    }
}
