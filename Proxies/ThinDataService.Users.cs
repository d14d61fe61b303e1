/*
 * Declares a user list read, filtered by an active-only flag.
 */
using System.Collections.Generic;
using Entities;

namespace Proxies.ThinDataServiceProxy
{
    public partial interface IThinDataService
    {
        List<UsersView> GetUsers(bool activeOnly);
    }
}
