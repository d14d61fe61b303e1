using System.Collections.Generic;
using Common;
using Entities.PolicyAlerts;

namespace Proxies.ReportingServiceProxy
{
    /// <summary>
    /// The alert list of the alerts dashboard.
    /// </summary>
    public partial interface IReportingService
    {
        List<AlertHeadersView> GetAlertHeadersViews(bool includeRead, List<DashboardFilter> filters);
    }
}
