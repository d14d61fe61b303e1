using System;

namespace Proxies.ThinDataServiceProxy
{
    /// <summary>
    /// The activity log: what a user did to a record (printed, sent, exported...).
    /// </summary>
    public partial interface IThinDataService
    {
        void AddActivity(Guid entityUID, Guid userUID, string sectionCode, string activityCode, Guid? recordUID, Guid? parentUID = null, string displayName = null);
    }
}
