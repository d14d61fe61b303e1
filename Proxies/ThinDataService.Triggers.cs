using System;
using System.Collections.Generic;

namespace Proxies.ThinDataServiceProxy
{
    /// <summary>
    /// Running the actions the agency set up for a trigger code.
    /// </summary>
    public partial interface IThinDataService
    {
        void FireTrigger(Guid entityUID, Dictionary<string, Guid> records, Guid userUID, string triggerCode, string subCode);
    }
}
