using System.Collections.Generic;
using Entities;
using Proxies;
using SoldeLin.Entity.Controls;

namespace SoldeLin.AgencyRecords.Controls
{
    /// <summary>
    /// The agency record search of the side bar: a search text over the agency records found.
    /// </summary>
    public class AgencyRecordSearchControl : EntitySearchControl<AgencyRecordSearchView>
    {
        public AgencyRecordSearchControl() : base("Agency Record")
        {
            Name = "AgencyRecordSearchControl";
        }

        protected override List<AgencyRecordSearchView> Find(string value)
        {
            return ProxyManager.ThinDataServiceProxy.GetAgencyRecordSearchViews(value);
        }
    }
}
