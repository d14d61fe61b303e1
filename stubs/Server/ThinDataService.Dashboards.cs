// Stand-in for the missing server: the dashboards' thin calls (live-update rows, memos, offline conversations, credits, pending statuses, merge actions' schedules).
using System;
using System.Collections.Generic;
using System.Linq;
using Entities;
using Entities.Actions;
using Entities.Appointments;
using Entities.Claims;
using Entities.Conversation;

namespace Server
{
    public partial class ThinDataService
    {
        public bool DoesUserHaveUnreadMemo(Guid userUID) =>
            Convert.ToInt64(Db.Scalar("SELECT COUNT(*) FROM DashboardMemo WHERE UserUID = @p0 AND IsRead = 0", userUID)) > 0;

        public List<Memo> GetUserMemos(Guid userUID) =>
            Db.Query<Memo>("SELECT UID, Subject, SentDate, IsRead FROM DashboardMemo WHERE UserUID = @p0 ORDER BY SentDate DESC", userUID);

        public List<AppointmentsView> GetAppointmentSummary(DateTime start, DateTime end, Guid userUID) =>
            Db.Query<AppointmentsView>("SELECT a.UID, a.Description, a.Location, a.StartDateTime, a.EndDateTime, au.UserUID FROM Appointment a JOIN AppointmentUser au ON au.AppointmentUID = a.UID WHERE au.UserUID = @p0 AND a.StartDateTime <= @p2 AND a.EndDateTime >= @p1 ORDER BY a.StartDateTime", userUID, start, end);

        public ClaimsView GetClaimsView(Guid claimUID) =>
            Db.QueryOne<ClaimsView>("SELECT * FROM ClaimsView WHERE UID = @p0", claimUID);

        /// <summary>The task, by its own UID or its note thread's (the UID task messages carry).</summary>
        public TasksView GetTaskView(Guid taskUID) =>
            Db.QueryOne<TasksView>("SELECT v.*, v.AssignedToUID AS UserUID, v.Completed AS IsCompleted, e.CustomerType FROM TasksView v LEFT JOIN Entity e ON e.UID = v.EntityUID WHERE @p0 IN (v.UID, v.NoteHeaderUID)", taskUID);

        /// <summary>The conversations that came to the user while away and are not read yet.</summary>
        public List<OfflineMessage> GetConversations(Guid userUID) =>
            Db.Query<OfflineMessage>("SELECT * FROM DashboardOfflineMessagesView WHERE UserUID = @p0 AND IsRead = 0 ORDER BY Date DESC", userUID);

        public List<ConversationMessage> GetConversationMessages(Guid conversationUID) =>
            Db.Query<ConversationMessage>("SELECT m.UID, m.ConversationUID, m.UserUID, u.DisplayName, m.Date, m.Message FROM OfflineConversationMessage m LEFT JOIN [User] u ON u.UID = m.UserUID WHERE m.ConversationUID = @p0 ORDER BY m.Date", conversationUID);

        public void UpdateOfflineConversation(Guid conversationUID) =>
            Db.Execute("UPDATE OfflineConversation SET IsRead = 1 WHERE UID = @p0", conversationUID);

        public List<CustomerWithCredits> GetCustomersWithCredits() =>
            Db.Query<CustomerWithCredits>("SELECT * FROM DashboardCustomersWithCreditsView ORDER BY DisplayName");

        public void RemoveAllPendingStatuses() =>
            Db.Execute("UPDATE PolicyTransaction SET Pending = 0 WHERE Pending = 1");

        public void RemovePendingStatusesFromList(List<Guid> transactionUIDs)
        {
            foreach (Guid uid in transactionUIDs)
                Db.Execute("UPDATE PolicyTransaction SET Pending = 0 WHERE UID = @p0", uid);
        }

        public ActionSchedule GetActionSchedule(Guid actionScheduleUID) =>
            Db.QueryOne<ActionSchedule>("SELECT * FROM ActionSchedule WHERE UID = @p0", actionScheduleUID);

        /// <summary>Links the note the action produced (the e-mail or text sent) to the merge action.</summary>
        public void UpdateActionForMergeAction(Guid mergeActionUID, Guid noteUID) =>
            Db.Execute("INSERT OR IGNORE INTO MergeActionNote (MergeActionUID, NoteUID) VALUES (@p0, @p1)", mergeActionUID, noteUID);
    }
}
