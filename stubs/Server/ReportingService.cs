// Stand-in for the missing server: the reporting service: report and dashboard definitions, over the SQLite file.
using Proxies.ReportingServiceProxy;

namespace Server
{
    public partial class ReportingService : IReportingService
    {
        private readonly Db Db;

        public ReportingService(string dataFile)
        {
            Db = new Db(dataFile);
        }
    }
}
