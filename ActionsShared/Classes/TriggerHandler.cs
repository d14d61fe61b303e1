using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Proxies;

namespace ActionsShared.Classes
{
    /// <summary>
    /// Fires the agency's triggers: a record event (trigger code such as CUSTC, a new customer)
    /// runs the actions the agency set up for that code, on the records named in the dictionary.
    /// </summary>
    public static partial class TriggerHandler
    {
        /// <summary>
        /// The records a trigger works on, by record type ("CUST", "POL", ...).
        /// </summary>
        public static Dictionary<string, Guid> BuildTriggerDictionary(string recordType, Guid recordUID)
        {
            return new Dictionary<string, Guid> { { recordType, recordUID } };
        }

        /// <summary>
        /// Runs the trigger's actions for the entity; in the background when asked, so the caller
        /// does not wait for them.
        /// </summary>
        public static void FireTrigger(Guid entityUID, Dictionary<string, Guid> records, Guid userUID, string triggerCode, string subCode = null, bool inBackground = false)
        {
            Action fire = () => ProxyManager.ThinDataServiceProxy.FireTrigger(entityUID, records, userUID, triggerCode, subCode);
            if (inBackground)
            {
                Task.Run(fire);
            }
            else
            {
                fire();
            }
        }
    }
}
