// Stand-in for the missing server: a user with the user's rights profile, agencies and file center folders.
using System;
using Entities;

namespace Server
{
    public partial class ThickDataService
    {
        public User GetUser(Guid userUID)
        {
            User user = Db.QueryOne<User>("SELECT * FROM [User] WHERE UID = @p0", userUID);
            if (user == null)
                return null;
            user.Profile = Db.QueryOne<Profile>("SELECT * FROM Profile WHERE UserUID = @p0", userUID);
            user.Profile.FileCenterRights = Db.QueryOne<FileCenterRights>("SELECT * FROM FileCenterRights WHERE UserUID = @p0", userUID) ?? new FileCenterRights();
            user.Profile.AccountingRights = Db.QueryOne<Entities.AccountingRights>("SELECT * FROM AccountingRights WHERE UserUID = @p0", userUID) ?? new Entities.AccountingRights();
            user.Profile.AgencyRecordRights = Db.QueryOne<AgencyRecordRights>("SELECT * FROM AgencyRecordRights WHERE UserUID = @p0", userUID) ?? new AgencyRecordRights();
            user.Profile.ReportRights = Db.QueryOne<ReportRights>("SELECT * FROM ReportRights WHERE UserUID = @p0", userUID) ?? new ReportRights();
            user.Profile.AcordRights = Db.QueryOne<AcordRights>("SELECT * FROM AcordRights WHERE UserUID = @p0", userUID) ?? new AcordRights();
            user.Profile.PolicyRights = Db.QueryOne<PolicyRights>("SELECT * FROM PolicyRights WHERE UserUID = @p0", userUID) ?? new PolicyRights();
            foreach (Agency agency in Db.Query<Agency>("SELECT a.* FROM Agency a JOIN UserAgency ua ON ua.AgencyUID = a.UID WHERE ua.UserUID = @p0", userUID))
                user.Agencies.Add(agency);
            user.UserFolders = Db.Query<UserFolder>("SELECT * FROM UserFolder WHERE UserUID = @p0", userUID);
            foreach (Entities.Quotes.UserRater userRater in Db.Query<Entities.Quotes.UserRater>("SELECT * FROM UserRater WHERE UserUID = @p0", userUID))
            {
                userRater.Rater = Db.QueryOne<Entities.Quotes.Rater>("SELECT * FROM Rater WHERE Code = @p0", userRater.RaterCode);
                user.UserRaters.Add(userRater);
            }
            LoadEmailSettings(user);
            return user;
        }
    }
}
