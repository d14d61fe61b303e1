using System;
using Entities;

namespace Proxies.ThickDataServiceProxy
{
    /// <summary>
    /// The calls of ACORD forms with their holders and policy links, and the user's settings.
    /// </summary>
    public partial interface IThickDataService
    {
        AcordForm GetAcordForm(Guid acordFormUID, bool includeEdition = true);
        void SaveAcordForm(AcordForm acordForm, Guid userUID, bool logActivity);
        void SaveUser(User user);
    }
}
