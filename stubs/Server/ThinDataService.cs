// Stand-in for the missing server: the thin data service: lists and look-ups, over the SQLite file.
using Proxies.ThinDataServiceProxy;

namespace Server
{
    public partial class ThinDataService : IThinDataService
    {
        private readonly Db Db;

        public ThinDataService(string dataFile)
        {
            Db = new Db(dataFile);
        }
    }
}
