using System;
using ReportEntities.ReportViews;

namespace Proxies.ReportingServiceProxy
{
    /// <summary>
    /// The created-customers list's row of one customer.
    /// </summary>
    public partial interface IReportingService
    {
        CreatedCustomersView GetCreatedCustomersView(Guid customerUID);
    }
}
