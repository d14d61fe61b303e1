using System;
using System.Collections.Generic;
using System.Linq;
using Entities;
using Proxies;

namespace ActionsShared.Classes
{
    /// <summary>
    /// Helpers shared by the actions and the note templates.
    /// </summary>
    public static class CommonMethods
    {
        /// <summary>
        /// Resolves a template's user list, ';'-separated: a user's UID, "USER" for the signed-in
        /// user, or "CSR"/"PRODUCER" for the entity's own CSR or producer. Parts that resolve to no
        /// user are skipped; each user comes once.
        /// </summary>
        public static List<Guid> GetUserUIDs(string userDetails, Guid? entityUID)
        {
            var uids = new List<Guid>();
            if (string.IsNullOrWhiteSpace(userDetails))
                return uids;

            foreach (string part in userDetails.Split(';').Select(p => p.Trim()).Where(p => p.Length > 0))
            {
                Guid uid;
                if (Guid.TryParse(part, out uid))
                {
                    uids.Add(uid);
                }
                else if (part.Equals("USER", StringComparison.OrdinalIgnoreCase))
                {
                    uids.Add(SystemShared.SystemGlobals.User.UID);
                }
                else if (entityUID.HasValue)
                {
                    Guid? entityUser = ProxyManager.ThinDataServiceProxy.GetEntityUserUID(entityUID.Value, part.ToUpperInvariant());
                    if (entityUser.HasValue)
                        uids.Add(entityUser.Value);
                }
            }

            return uids.Distinct().ToList();
        }
    }
}
