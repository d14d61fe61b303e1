/*
 * Declares reading one User record by its identifier.
 */
using System;
using Entities;

namespace Proxies.ThickDataServiceProxy
{
    public partial interface IThickDataService
    {
        User GetUser(Guid userUID);
    }
}
