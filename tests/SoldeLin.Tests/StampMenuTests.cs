/*
 * Calls the program's internal Helpers methods by type and method name through
 * TestSession.CallInternal. It checks stamp menu items and stamp RTF, and the agency menu's items
 * and its single checked agency.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraBars;
using Proxies;
using Xunit;

namespace SoldeLin.Tests
{
    public class StampMenuTests
    {
        /// <summary>
        /// This full type name is how CallInternal locates the internal helper class.
        /// </summary>
        private const string Helpers = "SoldeLin.Core.Classes.Helpers";

        public StampMenuTests()
        {
            TestSession.Start();
        }

        [Fact]
        public void A_sections_stamps_become_its_menu_items_and_text_stamps_get_their_RTF_saved()
        {
            var menu = new ToolStripMenuItem();
            // The click handler does nothing; only the item texts of the NOTE section are
            // compared, after sorting.
            TestSession.CallInternal(Helpers, "AddStampMenuItems", menu, "NOTE", (EventHandler)((s, e) => { }));
            Assert.Equal(new[] { "Called customer", "Left voicemail" }, menu.DropDownItems.Cast<ToolStripItem>().Select(i => i.Text).OrderBy(t => t));

            TestSession.CallInternal(Helpers, "ConvertStampToRTF");

            // Single requires exactly one TASK stamp. Its RTF must begin with the RTF header and
            // contain its plain text.
            var stamp = ProxyManager.ThinDataServiceProxy.GetStampsBySection("TASK").Single();
            Assert.StartsWith(@"{\rtf", stamp.RTF);
            Assert.Contains(stamp.Text, stamp.RTF);
        }

        [Fact]
        public void The_agency_menu_lists_each_agency_once_and_checks_one_at_a_time()
        {
            var agencies = ProxyManager.ThinDataServiceProxy.GetAgencies(true);
            var button = new BarSubItem();

            TestSession.CallInternal(Helpers, "CheckAgency", agencies[0].UID, button);
            // The second call must not add the agencies again, so the list holds each agency once
            // followed by "All Agencies".
            TestSession.CallInternal(Helpers, "CheckAgency", null, button);

            Assert.Equal(agencies.Select(a => a.DisplayName).Concat(new[] { "All Agencies" }), button.ItemLinks.Cast<BarItemLink>().Select(l => l.Item.Caption));
            // When "All Agencies" is checked, GetAgencyUID returns null.
            Assert.Null(TestSession.CallInternal(Helpers, "GetAgencyUID", button));
            TestSession.CallInternal(Helpers, "CheckAgency", agencies[0].UID, button);
            Assert.Equal(agencies[0].UID, TestSession.CallInternal(Helpers, "GetAgencyUID", button));
        }
    }
}
