// Stand-in for the missing server: the created-customers list's row of one customer.
using System;
using ReportEntities.ReportViews;

namespace Server
{
    public partial class ReportingService
    {
        public CreatedCustomersView GetCreatedCustomersView(Guid customerUID) =>
            Db.QueryOne<CreatedCustomersView>("SELECT * FROM CreatedCustomersView WHERE EntityUID = @p0", customerUID);
    }
}
