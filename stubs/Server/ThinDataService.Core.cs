// Stand-in for the missing server: the calls of the program's shared ground (Core): agencies, stamps and tasks.
using System;
using System.Collections.Generic;
using Entities;

namespace Server
{
    public partial class ThinDataService
    {
        public List<Agency> GetAgencies(bool activeOnly) => Db.Query<Agency>("SELECT * FROM Agency WHERE Active = 1 OR @p0 = 0 ORDER BY DisplayName", activeOnly);

        public List<Stamp> GetStampsBySection(string sectionCode) => Db.Query<Stamp>("SELECT * FROM Stamp WHERE Section = @p0", sectionCode);

        public void SaveStamp(Stamp stamp) => Db.Save("Stamp", stamp);

        /// <summary>
        /// Null filters leave their column free; completed tasks only come with includeCompleted.
        /// </summary>
        public List<TasksView> GetFilteredTasks(DateTime? startDate, DateTime? endDate, Guid? userUID, bool includeCompleted, string taskContains) =>
            Db.Query<TasksView>("SELECT * FROM TasksView WHERE (@p0 IS NULL OR DueDate >= @p0) AND (@p1 IS NULL OR DueDate <= @p1) AND (@p2 IS NULL OR AssignedToUID = @p2)" +
                " AND (@p3 = 1 OR Completed = 0) AND (@p4 IS NULL OR Description LIKE '%' || @p4 || '%') ORDER BY DueDate",
                startDate, endDate, userUID, includeCompleted, string.IsNullOrEmpty(taskContains) ? null : taskContains);

        public List<TasksView> GetUnverifiedTasks(Guid userUID) => Db.Query<TasksView>("SELECT * FROM TasksView WHERE AssignedToUID = @p0 AND Verified = 0", userUID);

        /// <summary>
        /// The flat tables the server's triggers flag for rebuilding are SQL views here, always
        /// current: nothing is left to process.
        /// </summary>
        public void ProcessFlaggedByTriggers()
        {
        }
    }
}
