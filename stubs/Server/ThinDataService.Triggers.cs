// Stand-in for the missing server: a fired trigger is logged and creates the tasks that the agency's trigger actions name.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Server
{
    public partial class ThinDataService
    {
        /// <summary>
        /// Logs the trigger, then adds one task per action of the trigger code (and sub-code, when the action names one) for the entity,
        /// assigned to the action's user or else to the user who fired it, due the action's number of days from today.
        /// </summary>
        public void FireTrigger(Guid entityUID, Dictionary<string, Guid> records, Guid userUID, string triggerCode, string subCode)
        {
            Db.Execute("INSERT INTO TriggerLog (UID, EntityUID, TriggerCode, SubCode, RecordType, RecordUID, UserUID, FiredDate) VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7)",
                Guid.NewGuid(), entityUID, triggerCode, subCode, records?.Keys.FirstOrDefault(), records?.Values.FirstOrDefault(), userUID, DateTime.Now);
            Db.Execute("INSERT INTO Task (UID, EntityUID, EntityType, AgencyUID, AssignedToUID, DueDate, Description, Completed, Verified) " +
                "SELECT lower(hex(randomblob(4)) || '-' || hex(randomblob(2)) || '-4' || substr(hex(randomblob(2)), 2) || '-a' || substr(hex(randomblob(2)), 2) || '-' || hex(randomblob(6))), " +
                "@p0, CASE WHEN e.EntityType = 'Agency Record' THEN 'R' ELSE 'C' END, e.AgencyUID, COALESCE(a.AssignToUID, @p1), date('now', '+' || a.DueInDays || ' days') || ' 00:00:00.000', a.TaskDescription, 0, 1 " +
                "FROM TriggerAction a LEFT JOIN Entity e ON e.UID = @p0 WHERE a.TriggerCode = @p2 AND (a.SubCode IS NULL OR a.SubCode = @p3)",
                entityUID, userUID, triggerCode, subCode);
        }
    }
}
