// Stand-in for the missing sign-in service: no password; it takes the user that App.config names.
using System;
using System.Linq;
using Entities;
using Proxies;

namespace SoldeLin
{
    public static class SignIn
    {
        public static User SignInUser(string displayName)
        {
            UsersView view = ProxyManager.ThinDataServiceProxy.GetUsers(true).FirstOrDefault(u => u.DisplayName == displayName);
            if (view == null)
                throw new InvalidOperationException("No active user named " + displayName + ".");
            return ProxyManager.ThickDataServiceProxy.GetUser(view.UID);
        }
    }
}
