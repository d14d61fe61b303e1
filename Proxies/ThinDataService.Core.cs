using System;
using System.Collections.Generic;
using Entities;

namespace Proxies.ThinDataServiceProxy
{
    /// <summary>
    /// The calls of the program's shared ground (SoldeLin.Core): agencies, stamps and tasks.
    /// </summary>
    public partial interface IThinDataService
    {
        List<Agency> GetAgencies(bool activeOnly);
        List<Stamp> GetStampsBySection(string sectionCode);
        void SaveStamp(Stamp stamp);
        List<TasksView> GetFilteredTasks(DateTime? startDate, DateTime? endDate, Guid? userUID, bool includeCompleted, string taskContains);
        List<TasksView> GetUnverifiedTasks(Guid userUID);
        void ProcessFlaggedByTriggers();
    }
}
