// Stand-in for the missing server: the activity log.
using System;

namespace Server
{
    public partial class ThinDataService
    {
        public void AddActivity(Guid entityUID, Guid userUID, string sectionCode, string activityCode, Guid? recordUID, Guid? parentUID = null, string displayName = null) =>
            Db.Execute("INSERT INTO Activity (UID, EntityUID, Section, ActivityCode, UserUID, ActivityDate, RecordUID, ParentUID, DisplayName) VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7, @p8)",
                Guid.NewGuid(), entityUID, sectionCode, activityCode, userUID, DateTime.Now, recordUID, parentUID, displayName);
    }
}
