// Stand-in for the missing server: users.
using System.Collections.Generic;
using Entities;

namespace Server
{
    public partial class ThinDataService
    {
        public List<UsersView> GetUsers(bool activeOnly) => Db.Query<UsersView>("SELECT * FROM UsersView WHERE Active = 1 OR @p0 = 0", activeOnly);
    }
}
