// Stand-in for the missing server: the user's e-mail and texting settings.
using System;
using Entities;
using Entities.Admin.Classes;

namespace Server
{
    public partial class ThickDataService
    {
        /// <summary>
        /// The user's mail and text hosts and OAuth accounts (the rest comes with the user's row).
        /// </summary>
        private void LoadEmailSettings(User user)
        {
            user.EmailHost = Db.QueryOne<EmailHost>("SELECT * FROM EmailHost WHERE UID = @p0", user.EmailHostUID);
            user.TextHost = Db.QueryOne<EmailHost>("SELECT * FROM EmailHost WHERE UID = @p0", user.TextHostUID);
            foreach (AccountRow row in Db.Query<AccountRow>("SELECT u.AccountUse, a.UID, a.ApiKey, a.AccessToken, a.RefreshToken, a.AccountId, a.TokenExpires, a.AuthenticationType " +
                "FROM UserIntegrationAccount u JOIN IntegrationAccount a ON a.UID = u.IntegrationAccountUID WHERE u.UserUID = @p0", user.UID))
            {
                var account = new IntegrationAccount { UID = row.UID, ApiKey = row.ApiKey, AccessToken = row.AccessToken, RefreshToken = row.RefreshToken, AccountId = row.AccountId,
                    TokenExpires = row.TokenExpires, AuthenticationType = row.AuthenticationType };
                user.IntegrationAccounts.Add(account);
                if (row.AccountUse == "GmailEmail") user.GmailEmailAccount = account;
                else if (row.AccountUse == "MicrosoftEmail") user.MicrosoftEmailAccount = account;
                else if (row.AccountUse == "GmailText") user.GmailTextAccount = account;
                else if (row.AccountUse == "MicrosoftText") user.MicrosoftTextAccount = account;
            }
        }

        private class AccountRow : IntegrationAccount
        {
            public string AccountUse { get; set; }
        }
    }
}
