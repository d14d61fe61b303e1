using System;

namespace Proxies.ThickDataServiceProxy
{
    /// <summary>
    /// The policy look-ups of the commission imports.
    /// </summary>
    public partial interface IThickDataService
    {
        Guid? FindMatchingPolicy(string policyNumber, string line, string companyCode, string machineAddress, Guid? customerUID, bool activeOnly, bool includeHidden);
        Guid? FindMatchingEriePolicy(string policyNumber);
    }
}
