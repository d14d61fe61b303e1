using System;
using System.Reflection;
using System.Windows.Forms;
using Proxies;
using SystemShared;

namespace SoldeLin.Tests.Reports
{
    /// <summary>
    /// Signs in the seeded administrator against the server replacement and loads the report
    /// lists, as the program's start does before a filter panel is shown.
    /// </summary>
    public static class FilterPanel
    {
        public static readonly Guid AdminUID = Guid.Parse("1f0e2d3c-4b5a-4968-8776-a5b4c3d2e101");
        public static readonly Guid AgencyUID = Guid.Parse("0b6d1a52-7f3e-4c1a-9a4e-5c2d8e1f0a01");
        public static readonly Guid PersonalAutoUID = Guid.Parse("4c3d5e6f-7a8b-4c9d-8e0f-2a3b4c5d6e01");
        public static readonly Guid GreatLakesMutualUID = Guid.Parse("2a1b3c4d-5e6f-4a7b-8c9d-0e1f2a3b4c01");
        public static readonly Guid ErieInsuranceUID = Guid.Parse("2a1b3c4d-5e6f-4a7b-8c9d-0e1f2a3b4c04");
        public static readonly Guid VipTagUID = Guid.Parse("6c5d4e3f-2a1b-4c0d-8e9f-7a6b5c4d3e01");

        public static void SignIn()
        {
            if (SystemGlobals.MainForm == null)
                SystemGlobals.MainForm = new Form();
            SystemGlobals.User = ProxyManager.ThickDataServiceProxy.GetUser(AdminUID);
            SystemTypes.GetSystemTypes();
            SystemTypes.GetReportSystemTypes();
        }

        /// <summary>A private designer field of a control, such as a page or an editor.</summary>
        public static T Field<T>(object owner, string name) where T : class
        {
            return owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner) as T;
        }
    }
}
