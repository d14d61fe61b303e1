// Stand-in for the missing server: the thick data service: whole entities with their children, over the SQLite file.
using Proxies.ThickDataServiceProxy;

namespace Server
{
    public partial class ThickDataService : IThickDataService
    {
        private readonly Db Db;

        public ThickDataService(string dataFile)
        {
            Db = new Db(dataFile);
        }
    }
}
